/*
 * Exercises Util's direct-entry résumé helpers. A local HTTP server that takes a single request
 * captures what UploadFile sends for a PDF on disk, and the folder and file-name helpers are
 * checked against fixed strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ValreVio.Tests
{
    public class DirectTests
    {
        // Request.CreateResumeFile hands Util.UploadFile the résumé's absolute path; the server gets
        // the file with ap_idx and ap_filename in the query.
        [Fact]
        public async Task UploadFilePostsTheResumeGivenByItsAbsolutePath()
        {
            string dir = Directory.CreateTempSubdirectory("valrevio").FullName;
            string path = Path.Combine(dir, "직접입력_Dev_김철수_01012345678_42.pdf");
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 " + TestDb.NewId("resume"));
            File.WriteAllBytes(path, pdf);

            // Binding to port 0 lets the OS pick a free port. The probe is stopped at once so
            // HttpListener can take that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // GetContext blocks until one request arrives, so the task is started before
            // UploadFile and awaited after it. The server answers "OK" and closes the response so
            // the upload call can finish.
            Task<(string idx, string name, byte[] body)> served = Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                var body = new MemoryStream();
                ctx.Request.InputStream.CopyTo(body);
                ctx.Response.OutputStream.Write(Encoding.ASCII.GetBytes("OK"));
                ctx.Response.Close();
                return (ctx.Request.QueryString["ap_idx"], ctx.Request.QueryString["ap_filename"], body.ToArray());
            });

            new Util().UploadFile("http://127.0.0.1:" + port + "/app/resume.php", path, "42");

            var (idx, name, received) = await served;
            Assert.Equal("42", idx);
            // The server sees the index with the file's extension, not the long local file name.
            Assert.Equal("42.pdf", name);
            // The hex strings are compared with Contains because the request body may wrap the
            // file bytes in extra upload framing.
            Assert.Contains(Convert.ToHexString(pdf), Convert.ToHexString(received));
            Directory.Delete(dir, true);
        }

        // The direct-entry résumés live in Resume\Direct under the program folder, under a name
        // cleaned of path characters (a posting title such as "영업/마케팅").
        [Fact]
        public void DirectResumeFolderAndFileName()
        {
            Util util = new Util();
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + @"Resume\Direct\", util.GetFilePath("직접입력"));
            // Only the slash becomes a hyphen, and the rest of the name stays as it was.
            Assert.Equal("직접입력_영업-마케팅_김철수_01012345678_42.pdf", util.CheckFileName("직접입력_영업/마케팅_김철수_01012345678_42.pdf"));
        }
    }
}
