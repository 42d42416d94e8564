// Stand-in for the interview service's web API, a server this project cannot have: the SMS code
// requests (biz_send_message.php), interview invitations (linkInterview), résumé upload and
// read-back (app/resume.php, data/uploads_bizresume/), the re-test extension
// (link_applicant.php) and the sample sheet of the Excel import (data/install/sample_new.xlsx).
// It does the plain work of each and prints what the service would send, so this console stands
// in for the applicant's phone. Start it before the program:
//     dotnet run --project stubs/InterviewService [url]
// It listens on the url (default http://localhost:18080, where App.config's ServiceUrl points;
// Windows lets a user without admin rights listen on localhost). Uploads are kept under data/ in
// its output folder, beside the sample sheet.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using ValreVio.Login;

class Program
{
    static readonly string root = AppContext.BaseDirectory;

    static void Main(string[] args)
    {
        string url = args.Length > 0 ? args[0] : "http://localhost:18080";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(url.TrimEnd('/') + "/");
        listener.Start();
        Console.WriteLine("interview service stand-in on " + url);

        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                Answer(context.Request, context.Response);
            }
            catch (Exception e)
            {
                Console.WriteLine(context.Request.RawUrl + ": " + e.Message);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }

    static void Answer(HttpListenerRequest request, HttpListenerResponse response)
    {
        string path = request.Url.AbsolutePath;

        if (request.HttpMethod == "POST" && path == "/interview/20/biz_send_message.php")
        {
            // the content is sent without URL encoding, so it is read as sent ('+' stays '+')
            string body = new StreamReader(request.InputStream, Encoding.ASCII).ReadToEnd();
            string content = body.Split('&').First(p => p.StartsWith("content=")).Substring("content=".Length);
            string[] message = Decrypt(content).Split("||#");
            Console.WriteLine("SMS to " + message[0] + ": code " + message[1]);
            byte[] answer = Encoding.ASCII.GetBytes("{\"status\":\"200\"}");
            response.ContentType = "application/json";
            response.OutputStream.Write(answer, 0, answer.Length);
        }
        else if (path == "/linkInterview")
        {
            string kakao = request.RawUrl.Substring(request.RawUrl.IndexOf("kakao=") + "kakao=".Length);
            string[] message = Decrypt(kakao).Split("||#");
            Console.WriteLine("interview invitation to applicant " + message[0] + " (host " + message[1] + ")");
        }
        else if (request.HttpMethod == "POST" && path == "/app/resume.php")
        {
            string file = Path.Combine(root, "data", "uploads_bizresume", request.QueryString["ap_filename"]);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, UploadedFile(request));
            Console.WriteLine("résumé of applicant " + request.QueryString["ap_idx"] + " stored: " + file);
        }
        else if (request.HttpMethod == "POST" && path == "/interview/20/link_applicant.php")
        {
            Console.WriteLine("re-test extension: " + new StreamReader(request.InputStream).ReadToEnd());
        }
        else
        {
            string file = Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/'));
            if (path.StartsWith("/data/") && File.Exists(file))
            {
                byte[] data = File.ReadAllBytes(file);
                response.OutputStream.Write(data, 0, data.Length);
            }
            else
            {
                response.StatusCode = 404;
            }
        }
    }

    // an 8-character prefix, then the message that Encryption.EncryptString encrypted with the
    // prefix's SHA-256 and a zero IV
    static string Decrypt(string content)
    {
        string prefix = content.Substring(0, 8);
        byte[] key = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(prefix));
        return new Encryption().DecryptString(content.Substring(8), key, new byte[16]);
    }

    // the one file of the multipart/form-data body that WebClient.UploadFile sends
    static byte[] UploadedFile(HttpListenerRequest request)
    {
        MemoryStream body = new MemoryStream();
        request.InputStream.CopyTo(body);
        byte[] data = body.ToArray();
        byte[] boundary = Encoding.ASCII.GetBytes("\r\n--" + request.ContentType.Split("boundary=")[1].Trim('"'));
        int start = data.AsSpan().IndexOf("\r\n\r\n"u8) + 4;
        int end = start + data.AsSpan(start).IndexOf(boundary);
        return data[start..end];
    }
}
