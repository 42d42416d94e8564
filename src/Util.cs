/*
 * Gathers helpers the WPF client shares: folder paths and file names per source site, SHA-256 and
 * salted AES encodings built on Login.Encryption, random codes, dated log files, logout records in
 * the login_log table, and outgoing HTTP calls. NewEncryption and the two message senders share
 * one shape: a random salt is hashed into an AES key with a zero IV, and the salt is put in front
 * of the Base64 ciphertext so the receiver can rebuild the key. State shared with the rest of the
 * program flows through the static Data members UserID, CompanyID and ServiceUrl.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows;

namespace ValreVio
{
    class Util
    {
        public void CreateDirectory(string originalPath)
        {
            // The @ is only the verbatim identifier prefix and does not change the path. Create
            // also makes any missing parent folders.
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(@originalPath);
            if (!directory.Exists)
            {
                directory.Create();
            }
        }

        /// <summary>
        /// Maps a site label to a folder under the application base directory, ending in a
        /// backslash so a file name can be appended. Matching is a case-sensitive substring search
        /// over the listed spellings, tested in order, so the first matching branch wins. A null or
        /// empty label, or one with no listed spelling such as an all-capitals form, returns an
        /// empty string.
        /// </summary>
        public string GetFilePath(string site)
        {
            string filePath = "";

            if (string.IsNullOrEmpty(site))
            {
                return filePath;
            }

            var directory = AppDomain.CurrentDomain.BaseDirectory;
            if (site.Contains("Jobkorea") || site.Contains("jobkorea") || site.Contains("JobKorea"))
            {
                filePath = directory + @"Resume\Jobkorea\"; 
            }
            else if (site.Contains("Saramin") || site.Contains("saramin"))
            {
                filePath = directory + @"Resume\Saramin\"; 
            }
            else if (site.Contains("Worknet") || site.Contains("worknet"))
            {
                filePath = directory + @"Resume\Worknet\"; 
            }
            else if (site.Contains("Incruit") || site.Contains("incruit"))
            {
                filePath = directory + @"Resume\Incruit\"; 
            }
            else if (site.Contains("Albamon") || site.Contains("albamon"))
            {
                filePath = directory + @"Resume\Albamon\"; 
            }
            else if (site.Contains("Albachun") || site.Contains("albachun"))
            {
                filePath = directory + @"Resume\AlbaChunkuk\"; 
            }
            else if (site.Contains("직접입력"))
            {
                filePath = directory + @"Resume\Direct\"; 
            }
            else if (site.Contains("인재풀"))
            {
                filePath = directory + @"Resume\Elite\"; 
            }

            return filePath;
        }

        /// <summary>
        /// Replaces each of the seven listed characters with '-', so "a/b:c" becomes "a-b-c". Other
        /// characters are left as they are, and a null name throws.
        /// </summary>
        public string CheckFileName(string fileName)
        {
            fileName = fileName.Replace("\\", "-");
            fileName = fileName.Replace("/", "-");
            fileName = fileName.Replace(":", "-");
            fileName = fileName.Replace("*", "-");
            fileName = fileName.Replace("<", "-");
            fileName = fileName.Replace(">", "-");
            fileName = fileName.Replace("|", "-");

            return fileName;
        }

        /// <summary>
        /// Turns the password into its 64-character SHA-256 hex, encrypts that with AES under the
        /// SHA-256 of a random 2-character salt and a zero IV, and prefixes the salt. The 64 ASCII
        /// bytes pad to 80, which Base64 makes 108 characters, so the result is always 110
        /// characters. The salt is one of 36 × 36 = 1296 values chosen per call, so one password
        /// gives varying outputs. To check one, take the first 2 characters as the salt, decrypt
        /// the rest with DecryptString, and compare hex digests.
        /// </summary>
        public string NewEncryption(string pwd)
        {
            pwd = EncryptionSHA256(pwd);

            Login.Encryption aes256 = new Login.Encryption();
            SHA256 mySHA256 = SHA256Managed.Create();
            var salt = GenerateRandomStringPwd(2);
            byte[] iv = new byte[16];
            var base64Pwd = aes256.EncryptString(pwd, mySHA256.ComputeHash(Encoding.ASCII.GetBytes(salt)), iv);

            pwd = salt + base64Pwd;

            return pwd;
        }

        /// <summary>
        /// Gives the same digest as Login.Encryption.EncryptionSHA256: Encoding.Default bytes
        /// written as 64 lowercase hex characters.
        /// </summary>
        public string EncryptionSHA256(string message)
        {
            byte[] bytes = Encoding.Default.GetBytes(message);

            byte[] encryptionHash;
            string returnKey = string.Empty;
            
            using (SHA256 provider = SHA256.Create())
            {
                encryptionHash = provider.ComputeHash(bytes);
            }

            for (int i = 0; i < encryptionHash.Length; ++i)
            {
                returnKey += encryptionHash[i].ToString("x2");
            }
            return returnKey;
        }

        public string GenerateRandomNo()
        {
            // The leading zeros in 0000 do not change the value. GetInt32 excludes its upper
            // bound, so the number falls in 0 to 9998, and D4 pads it to four digits, e.g. 42
            // becomes "0042".
            int _min = 0000;
            int _max = 9999;
            return RandomNumberGenerator.GetInt32(_min, _max).ToString("D4");
        }

        public string GenerateRandomString(int length)
        {
            // Each character is drawn on its own from 26 uppercase letters and 10 digits. Repeat
            // yields the alphabet length times, and Select picks a random index from 0 to 35 in
            // each copy. A length of 0 gives an empty string, and a negative one makes Repeat
            // throw.
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", length).Select(s => s[RandomNumberGenerator.GetInt32(s.Length)]).ToArray());
        }

        public string GenerateRandomStringPwd(int length)
        {
            // The lowercase counterpart, used for NewEncryption's salt.
            return new string(Enumerable.Repeat("abcdefghijklmnopqrstuvwxyz0123456789", length).Select(s => s[RandomNumberGenerator.GetInt32(s.Length)]).ToArray());
        }

        /// <summary>
        /// Returns the Korean display name for a site label. Unlike GetFilePath, it matches only
        /// the capitalised spellings and has no Korean-label branches. Any other label returns an
        /// empty string, and null throws.
        /// </summary>
        public string ConvertSiteName(string site)
        {
            if (site.Contains("Jobkorea"))
            {
                return "잡코리아";
            }
            else if (site.Contains("Saramin"))
            {
                return "사람인";
            }
            else if (site.Contains("Incruit"))
            {
                return "인쿠르트";
            }
            else if (site.Contains("Worknet"))
            {
                return "워크넷";
            }
            else if (site.Contains("Albachun"))
            {
                return "알바천국";
            }
            else if (site.Contains("Albamon"))
            {
                return "알바몬";
            }
            else
            {
                return "";
            }
        }

        public void LogWrite(string log)
        {
            //루트경로
            string directory = AppDomain.CurrentDomain.BaseDirectory + @"Resume\Log";

            // One file per calendar day, named from today's date in yyyyMMdd form, so every call
            // on the same day writes to the same file.
            string dataFileMain = directory + @"\" + "Log_" + DateTime.Today.ToString("yyyyMMdd") + ".log";

            System.IO.DirectoryInfo logDir = new System.IO.DirectoryInfo(@directory);

            System.IO.FileInfo logFile = new System.IO.FileInfo(@dataFileMain);
            try
            {
                if (!logDir.Exists)
                {
                    System.IO.Directory.CreateDirectory(@directory);
                }

                // A missing file is created holding the first line; otherwise the line is
                // appended. Both branches write "[time] log", with DateTime.Now in the current
                // culture's default format.
                if (!logFile.Exists)
                {
                    using (System.IO.StreamWriter swMain = new System.IO.StreamWriter(@dataFileMain))
                    {
                        string strMain = string.Format("[{0}] {1}", DateTime.Now, log);
                        swMain.WriteLine(strMain);
                        swMain.Close();
                    }
                }
                else
                {
                    using (System.IO.StreamWriter swMain = System.IO.File.AppendText(@dataFileMain))
                    {
                        string strMain = string.Format("[{0}] {1}", DateTime.Now, log);
                        swMain.WriteLine(strMain);
                        swMain.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a folder that cannot be created, is written to the console
                // and shown in a message box, then swallowed, so callers never see a logging
                // exception.
                Console.Write(e.Message);
                MessageBox.Show("오류 로그 저장에 실패하였습니다. 고객센터로 문의해주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }
        }

        public void Logout()
        {
            // This must run before Data.UserID is cleared, because SetLogout finds the login_log
            // row by that ID. Clearing it first would search for an empty ID and record nothing.
            SetLogout();

            // 로그아웃 처리
            Data.CompanyID = "";
            Data.UserID = null;

            new Account(false).Show();
        }

        public void LogoutNetworkError()
        {
            // Ends the process at once without SetLogout, so no logout time is recorded and no
            // window-closing handlers run.
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Reports a connection only when a fixed probe page returns exactly the expected text and
        /// a fixed host name resolves with the expected first address. Both calls block until they
        /// finish. Any exception, whether from a missing network, a failed DNS lookup or an empty
        /// address list, is caught and reported as false.
        /// </summary>
        public bool IsInternetConnected()
        {
            try
            {
                WebClient webCheck = new WebClient();
                string result = webCheck.DownloadString("http://www.msftncsi.com/ncsi.txt");

                if (result != "Microsoft NCSI")
                {
                    return false;
                }

                var host = Dns.GetHostEntry("dns.msftncsi.com");

                if (host.AddressList.Count() < 0 || host.AddressList[0].ToString() != "131.107.255.255")
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public void SendInterviewMessage(string encryptValue)
        {
            var randomNo = GenerateRandomNo();

            SHA256 mySHA256 = SHA256Managed.Create();
            // The salt is 8 characters: 2 uppercase letters or digits, 4 digits, then 2 more, in
            // the shape AB0042CD. Its SHA-256 becomes the AES key.
            var salt = GenerateRandomString(2) + GenerateRandomNo() + GenerateRandomString(2);

            var host = "<HOST_ID>";

            // The host marker is joined after a "||#" separator, so the decrypted payload is the
            // value, the separator and the host.
            encryptValue = encryptValue + "||#" + host;

            byte[] iv = new byte[16];
            Login.Encryption aes256 = new ValreVio.Login.Encryption();
            var base64Value = aes256.EncryptString(encryptValue, mySHA256.ComputeHash(Encoding.ASCII.GetBytes(salt)), iv);

            // The receiver must take the first 8 characters as the salt to rebuild the key, then
            // decrypt the rest with a zero IV.
            base64Value = salt + base64Value;


            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                // The request goes through ServiceUrl, so a configured service address replaces
                // the scheme and host. The response body is ignored, and network errors propagate.
                webClient.DownloadString(ServiceUrl("https://interview.tallerex.com/linkInterview?kakao=" + base64Value));
            }
        }

        /// <summary>
        /// Times a job by writing Start and End lines to a file per job and per day. On End it
        /// reads the file's last line, and if that is this job's Start line it also writes the
        /// elapsed time and a separator.
        /// </summary>
        public void LogWriteTime(string job, bool isStart)
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory + @"Resume\Log";

            string searchDate = DateTime.Now.ToString("yyyy-MM-dd");
            string dataFileMain = directory + @"\" + "Time_" + job + "_" + searchDate + ".log";

            string strMain = string.Empty;

            System.IO.DirectoryInfo logDir = new System.IO.DirectoryInfo(@directory);
            try
            {
                if (!logDir.Exists)
                {
                    System.IO.Directory.CreateDirectory(@directory);
                }

                System.IO.FileInfo logFile = new System.IO.FileInfo(@dataFileMain);

                string type = "";
                if (isStart)
                {
                    type = "Start";
                }
                else
                {
                    type = "End";
                }

                // When the file does not exist yet, the line is written with no total, even for an
                // End call.
                if (!logFile.Exists)
                {
                    using (System.IO.StreamWriter swMain = new System.IO.StreamWriter(@dataFileMain))
                    {
                        // Timestamps use yyyy-MM-dd, the culture's AM/PM designator, and a 24-hour
                        // clock with milliseconds.
                        strMain = string.Format("[{0}]{1}={2}", job, type, DateTime.Now.ToString("yyyy-MM-dd tt HH:mm:ss.fff"));
                        swMain.WriteLine(strMain);
                        swMain.Close();
                    }
                }
                else
                {
                    // All lines are read before anything is appended, so the last line is the one
                    // written before this entry.
                    string[] alllines = System.IO.File.ReadAllLines(@dataFileMain);

                    if (isStart)
                    {
                        using (System.IO.StreamWriter swMain = System.IO.File.AppendText(@dataFileMain))
                        {
                            strMain = string.Format("[{0}]{1}={2}", job, type, DateTime.Now.ToString("yyyy-MM-dd tt HH:mm:ss.fff"));
                            swMain.WriteLine(strMain);
                            swMain.Close();
                        }
                    }
                    else
                    {
                        string Beforeline = "";

                        if (!isStart && alllines.Length >= 1)
                        {
                            Beforeline = alllines[alllines.Length - 1];
                            strMain = string.Format("[{0}]{1}=", job, "Start");
                            // Removing the "[job]Start=" prefix leaves only the timestamp. If the
                            // last line belongs to another job, or is an End or separator line,
                            // the text stays unparseable and no total is written.
                            Beforeline = Beforeline.Replace(strMain, "").Trim();
                        }

                        using (System.IO.StreamWriter swMain = System.IO.File.AppendText(@dataFileMain))
                        {
                            DateTime now = DateTime.Now;
                            strMain = string.Format("[{0}]{1}={2}", job, type, now.ToString("yyyy-MM-dd tt HH:mm:ss.fff"));
                            swMain.WriteLine(strMain);

                            if (!isStart && Beforeline != "")
                            {
                                DateTime beforedatetime;
                                if (DateTime.TryParse(Beforeline, out beforedatetime))
                                {
                                    // The elapsed time is printed from TimeSpan components. For
                                    // example, a start at 10:00:00.000 and an end at 10:01:05.250
                                    // give 0시간,1분,5.250초, and whole days are not printed.
                                    TimeSpan span = now - beforedatetime;

                                    int hours = span.Hours;
                                    int minutes = span.Minutes;
                                    int seconds = span.Seconds;
                                    int milliseconds = span.Milliseconds;


                                    strMain = string.Format("[{0}]{1} : {2}시간,{3}분,{4}.{5}초", job, "Total", hours.ToString(), minutes.ToString(), seconds.ToString(), milliseconds.ToString());
                                    swMain.WriteLine(strMain);

                                    strMain = string.Format("-----------------------------------------------------------------");
                                    swMain.WriteLine(strMain);
                                }
                            }

                            swMain.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Failures show a message box and are swallowed.
                MessageBox.Show("오류 로그 저장에 실패하였습니다. 고객센터로 문의해주세요.", "채용천국", MessageBoxButton.OK);
                return;
            }
        }

        public void SendNoticeMessage(string encryptValue, string type)
        {
            var randomNo = GenerateRandomNo();

            SHA256 mySHA256 = SHA256Managed.Create();
            var salt = GenerateRandomString(2) + GenerateRandomNo() + GenerateRandomString(2);

            var host = "<HOST_ID>";

            encryptValue = encryptValue + "||#" + host;

            byte[] iv = new byte[16];
            Login.Encryption aes256 = new ValreVio.Login.Encryption();
            var base64Value = aes256.EncryptString(encryptValue, mySHA256.ComputeHash(Encoding.ASCII.GetBytes(salt)), iv);

            base64Value = salt + base64Value;

            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                // Sends the same salted payload as SendInterviewMessage with the notice type added
                // as a query value. This URL does not pass through ServiceUrl, so it always goes
                // to the fixed host.
                webClient.DownloadString("https://interview.tallerex.com/biz_link.php?Type=" + type + "&bizsms=" + base64Value);
            }
        }

        /// <summary>
        /// Only an empty keyword falls back to the configured default. A null keyword reaches the
        /// ASCII encoder and throws ArgumentNullException.
        /// </summary>
        public string GetEncryptionApplicantIndex(string value, string keyword = "")
        {
            ValreVio.Login.Encryption aes256 = new ValreVio.Login.Encryption();
            if(keyword == "")
            {
                keyword = "<ENCRYPTION_KEYWORD>";
            }
            return aes256.ConvertEncryptStringForApplicantIndex(value, keyword);
        }

        /// <summary>
        /// Always uses the default keyword and the CBC variant, so its result differs from
        /// GetEncryptionApplicantIndex for the same value.
        /// </summary>
        public string GetEncryptionApplicantFinalIndex(string value)
        {
            ValreVio.Login.Encryption aes256 = new ValreVio.Login.Encryption();
            return aes256.ConvertEncryptStringForApplicantFinalIndex(value, "<ENCRYPTION_KEYWORD>");
        }

        /// 인터뷰 서비스 URL: ServiceUrl 설정이 있으면 scheme과 host를 그 값으로 바꾸고 path와 query는 그대로 둔다.
        public static string ServiceUrl(string url)
        {
            if (string.IsNullOrEmpty(Data.ServiceUrl))
                return url;

            // TrimEnd drops trailing slashes so that joining with PathAndQuery, which starts with
            // '/', leaves a single slash. Any fragment is dropped, and a relative url makes new
            // Uri throw UriFormatException.
            return Data.ServiceUrl.TrimEnd('/') + new Uri(url).PathAndQuery;
        }

        /// <summary>
        /// Posts the file as a multipart upload to server, with ap_idx and ap_filename in the query
        /// string; ap_idx 17 gives the name 17.pdf. The response is decoded and discarded, and
        /// errors propagate.
        /// </summary>
        public void UploadFile(string server, string filePath, string ap_idx)
        {
            WebClient myWebClient = new WebClient();
            System.Collections.Specialized.NameValueCollection reqparm = new System.Collections.Specialized.NameValueCollection();
            reqparm.Add("ap_idx", ap_idx);
            reqparm.Add("ap_filename", string.Format("{0}.pdf", ap_idx));

            myWebClient.QueryString = reqparm;

            byte[] responseArray = myWebClient.UploadFile(server, filePath);
            System.Text.Encoding.ASCII.GetString(responseArray);
        }

        /// <summary>
        /// Reads the newest login_log row for Data.UserID, with null treated as empty. If that
        /// row's date parses and falls on today, its logout_date is set to now. No row, an
        /// unparseable date or a login from an earlier day leaves the table unchanged.
        /// </summary>
        public void SetLogout()
        {
            SqlHelper sqlHelper = SqlHelper.GetInstance();
            string search_query = "SELECT idx, date FROM login_log WHERE m_id='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Data.UserID ?? string.Empty) + "'  ORDER BY date  DESC LIMIT 1; ";

            var loginData = sqlHelper.ExecuteDataTable(search_query);

            if (loginData == null || loginData.Rows.Count == 0)
            {
                return;
            }

            string idx = loginData.Rows[0]["idx"].ToString();
            DateTime loginDate;
            if (DateTime.TryParse(loginData.Rows[0]["date"].ToString(), out loginDate))
            {
                if (loginDate.Date == DateTime.Now.Date)
                {
                    string currentDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    search_query = "UPDATE login_log SET logout_date = '" + currentDate + "'  WHERE idx = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(idx) + "' ";
                    sqlHelper.ExecuteNonQuery(search_query);
                }
            }
        }

        /// <summary>
        /// Empty arguments as well as null ones throw ArgumentNullException. The text goes through
        /// a StreamWriter, so it is encoded as UTF-8 rather than as ASCII like Login.Encryption
        /// does. The Aes.Create defaults give CBC with PKCS7 padding.
        /// </summary>
        public byte[] EncryptStringToBytes_Aes(string plainText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("IV");
            byte[] encrypted;
            // Create an Aes object with the specified key and IV.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                        // ToArray comes after the StreamWriter is disposed, which closes csEncrypt
                        // and writes the final padded block into msEncrypt. Reading any earlier
                        // would miss that block.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;

        }

        /// <summary>
        /// Reverses EncryptStringToBytes_Aes for the same Key and IV. AesManaged defaults to CBC
        /// with PKCS7, and StreamReader decodes UTF-8 by default. A wrong key or IV usually throws
        /// CryptographicException when the padding is checked.
        /// </summary>
        public string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length <= 0)
                throw new ArgumentNullException("cipherText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("IV");

            // Declare the string used to hold the decrypted text.
            string plaintext = null;

            // Create an AesManaged object with the specified key and IV.
            using (AesManaged aesAlg = new AesManaged())
            {
                // Create a decryptor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(Key, IV);

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {                                                   
                            // Read the decrypted bytes from the decrypting stream and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }

            }

            return plaintext;
        }

        /// <summary>
        /// Two DBNull values count as equal and a single DBNull as unequal. Otherwise Equals
        /// compares the boxed values and also requires the same type, so a boxed int 1 and a boxed
        /// long 1 differ.
        /// </summary>
        private bool ColumnEqual(object A, object B)
        {
            // Compares Two Values, Handles Nulls
            // Needed for Distinct Record Retrieval
            if (A == System.DBNull.Value && B == System.DBNull.Value) //  both are DBNull.Value
                return true;
            if (A == System.DBNull.Value || B == System.DBNull.Value) //  only one is DBNull.Value
                return false;
            return A.Equals(B);    // value type standard comparison
        }

        /// <summary>
        /// Returns a one-column table of the distinct values of FieldName. Select with an empty
        /// filter sorts the rows by FieldName, so equal values sit next to each other and a row is
        /// added only when the value changes. For example, 3, 1, 3, 2 sorts to 1, 2, 3, 3 and
        /// yields 1, 2, 3.
        /// </summary>
        public System.Data.DataTable SelectDistinct(System.Data.DataTable SourceTable, string FieldName)
        {
            System.Data.DataTable dt = new System.Data.DataTable(SourceTable.TableName);
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);

            object LastValue = null;
            foreach (System.Data.DataRow dr in SourceTable.Select("", FieldName))
            {
                // LastValue starts as null, so the first row is always added.
                if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
                {
                    LastValue = dr[FieldName];
                    dt.Rows.Add(new object[] { LastValue });
                }
            }
            return dt;
        }
    }
}
