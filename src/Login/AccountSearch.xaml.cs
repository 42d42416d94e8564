/*
 * Runs an account-recovery window with two flows: showing a masked user ID for a phone number, and
 * resetting a password after SMS verification. The reset flow runs in order: btnNumber_Click
 * checks the phone's format and that a member has it, RequestCertificationNum makes a code,
 * encrypts it with the phone, posts it and starts a 120-second countdown, btnPhoneNumConfirm_Click
 * compares the typed code, and only then does btnUpdatePwd_Click validate and store the new
 * password. The fields certificationNum, certificationPhone, certificationPass and timer carry
 * this state between the handlers.
 */
namespace ValreVio.Login
{
    using System;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Threading;

    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.WindowsUI;


    using Newtonsoft.Json.Linq;


    public partial class AccountSearch : ThemedWindow
    {
        /// <summary>
        /// Countdown for the current code; a new one is created on each request and it is stopped
        /// on success or expiry.
        /// </summary>
        DispatcherTimer timer;
        /// <summary>
        /// Seconds left for the current code; reset to 120 on each request and reduced by one per
        /// tick.
        /// </summary>
        private double totalTime = 120d;
        /// <summary>
        /// Set true only by a matching code; cleared by a new request or a wrong code, and it gates
        /// btnUpdatePwd_Click.
        /// </summary>
        private bool certificationPass = false;
        /// <summary>
        /// The code last sent; it is cleared when the countdown runs out.
        /// </summary>
        private string certificationNum = "";
        /// <summary>
        /// Phone the code was sent to, with dashes and underscores removed; the password update
        /// targets this value, not the text box, so editing the box after verification does not
        /// change the target.
        /// </summary>
        private string certificationPhone = "";

        /// <summary>
        /// 계정 찾기
        /// </summary>
        public AccountSearch()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 아이디 검색 클릭 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchID_Click(object sender, RoutedEventArgs e)
        {
            string phone = this.txtSearchPhone.Text.Trim();
            // Dashes are stripped so input with or without them gives the same digit string for
            // the query.
            phone = phone.Replace("-", "");
            if (phone == "")
            {
                this.txtID.Text = "핸드폰 번호를 입력해주세요";
                return;
            }

            // An empty result is treated as no account for this number.
            if (SearchID(phone) == "")
            {
                this.txtID.Text = "아이디가 조회되지 않습니다.\n가입하신 핸드폰 번호를 확인해주세요.";
            }
            else
            {
                // The last two characters are masked, e.g. "abcdef12" is shown as "abcdef**".
                string strid = this.SearchID(phone).Substring(0,this.SearchID(phone).Length-2) + "**";
                this.txtID.Text = "고객님의 아이디는 "+ strid;
            }
        }

        private string SearchID(string phone)
        {
            SqlHelper ins = SqlHelper.GetInstance();
            // The phone is escaped with MySqlHelper.EscapeString before it is concatenated inside
            // the quoted literal.
            string query = "select m_id from member where m_mobile='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(phone) + "'";
            string m_id = ins.ExecuteReader(query);
            return m_id;
        }
        /// <summary>
        /// 인증번호 받기 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNumber_Click(object sender, RoutedEventArgs e)
        {
            // Any earlier pass and the typed code are cleared first, so a verification from a
            // previous request cannot carry over.
            certificationPass = false;
            this.txtPhoneConfirmMessage.Text = "";
            this.txtPhoneConfirm.Text = "";
            this.txtPhoneConfirm.Focus();
            string phone = this.txtSearchPwdPhone.Text.Trim();
            if (phone == "")
            {
                this.txtPhoneMessage.Text = "휴대폰 번호를 입력해주세요.";
            }
            else
            {
                // The format check runs on the raw text, where the pattern requires dashes;
                // IsCheckPhone strips them before querying.
                if (IsValidPhone(phone))
                {
                    // Membership is checked before anything is sent, so unknown numbers get no
                    // code.
                    if (!IsCheckPhone(phone))
                    {
                        this.txtPhoneMessage.Text = "사용자가 존재하지 않는 휴대폰입니다.";
                        return;
                    }
                    
                    // The message box appears before RequestCertificationNum posts; a "400" reply
                    // then shows a second box.
                    WinUIMessageBox.Show("인증 메시지가 발송되었습니다.", "cylerio 인터뷰");
                    this.txtPhoneMessage.Text = "";
                    this.txtPhoneConfirmMessage.Text = "";
                    this.RequestCertificationNum(phone);
                }
                else
                {
                    this.txtPhoneMessage.Text = "잘못된 휴대전화 형식입니다.";
                }
            }
        }

        /// <summary>
        /// DB 내 핸드폰 번호 체크
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        private bool IsCheckPhone(string phone)
        {
            // Compared in dash-free form, as SearchID and UpdatePwd do.
            phone = phone.Replace("-", "");
            SqlHelper ins = SqlHelper.GetInstance();
            string query = "select count(m_idx) from member where m_mobile='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(phone) + "' ";
            if (ins.ExecuteScalar(query) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 핸드폰 번호 유효성 검사
        /// </summary>
        /// <param name="phone"></param>
        private bool IsValidPhone(string phone)
        {
            // Matches "01", one of 0/1/6/7/8/9, a dash, 3–4 digits, a dash, then 4 digits:
            // "010-1234-5678" passes, "01012345678" fails. The pattern is unanchored, so text that
            // merely contains such a number also passes.
            string pattern1 = @"01{1}[016789]{1}-[0-9]{3,4}-[0-9]{4}";

            return Regex.IsMatch(phone, pattern1);
        }

        /// <summary>
        /// 핸드폰 번호 인증 요청
        /// </summary>
        /// <param name="phone"></param>
        private void RequestCertificationNum(string phone)
        {
            phone = phone.Replace("-", "");
            phone = phone.Replace("_", "");
            this.certificationPhone = phone;

            var util = new Util();
            byte[] iv = null;
            // Kept in the field so btnPhoneNumConfirm_Click can compare the typed code against it.
            certificationNum = util.GenerateRandomNo();
            SHA256 sha256 = SHA256.Create();
            // A fresh random key is built per request; its SHA-256 hash is the encryption key, and
            // the plain key is prepended to the ciphertext in the payload.
            string key = util.GenerateRandomString(2) + util.GenerateRandomNo() + util.GenerateRandomString(2);
            // Plaintext joins the phone and the code with "||#", e.g. "01012345678||#" followed by
            // the code.
            string str = phone + "||#" + this.certificationNum;
            iv = new byte[16];
            var encryption = new Encryption();
            string encryptionStr = encryption.EncryptString(str, sha256.ComputeHash(Encoding.ASCII.GetBytes(key)), iv);
            encryptionStr = key + encryptionStr;

            // On status "400" the method returns before any countdown starts.
            string result = this.callWebClient(encryptionStr);
            if (result == "400")
            {
                WinUIMessageBox.Show("고객센터로 문의해 주세요.", "cylerio 인터뷰");
                return;
            }

            // The previous timer is stopped so repeated requests do not leave two timers updating
            // the same label.
            if (this.timer != null)
            {
                this.timer.Stop();
            }
            this.totalTime = 120d;
            this.txtTime.Visibility = Visibility.Visible;
            this.timer = new DispatcherTimer();
            this.timer.Interval = TimeSpan.FromMilliseconds(1000);
            this.timer.Tick += this.timer_tick;
            this.timer.Start();
        }

        /// <summary>
        /// 문자 보내기
        /// </summary>
        /// <param name="sms"></param>
        /// <returns></returns>
        public string callWebClient(string sms)
        {
            string result = string.Empty;

            var request = (HttpWebRequest)WebRequest.Create(Util.ServiceUrl(@"https://api.tallerex.example/interview/20/biz_send_message.php"));

            var requestContent = "method=sms";
            requestContent += "&content=" + sms;
            // The body is ASCII-encoded, and ContentLength is set from that byte count.
            byte[] requestData = Encoding.ASCII.GetBytes(requestContent);

            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = requestData.Length;

            using (var stream = request.GetRequestStream())
            {
                stream.Write(requestData, 0, requestData.Length);
            }

            var response = (HttpWebResponse)request.GetResponse();
            var strResult = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();

            if (strResult != null)
            {
                // The JSON "status" value is returned as a string; RequestCertificationNum
                // compares it with "400".
                result = JObject.Parse(strResult)["status"].ToString();
            }

            return result;
        }

        /// <summary>
        /// 타이머 기능
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_tick(object sender, EventArgs e)
        {
            // Zero is checked before decrementing, so the label runs from 00:01:59 down to
            // 00:00:00, and the tick after that expires the code, about 121 seconds in total.
            if (this.totalTime == 0)
            {
                this.timer.Stop();
                this.txtTime.Visibility = Visibility.Hidden;
                this.txtPhoneConfirmMessage.Text = "입력 시간을 초과하였습니다. 인증번호를 다시 받아주세요.";
                // An empty code can never match, because btnPhoneNumConfirm_Click rejects empty
                // input before comparing.
                this.certificationNum = "";

                return;
            }

            this.totalTime--;
            DateTime baseTime = new DateTime();
            // The seconds are added to DateTime's default value and formatted, e.g. 119 gives
            // "00:01:59".
            this.txtTime.Text = baseTime.AddSeconds(this.totalTime).ToString("HH:mm:ss");
        }

        /// <summary>
        /// 패스워드 값 일치
        /// </summary>
        /// <param name="pwd1"></param>
        /// <param name="pwd2"></param>
        /// <returns></returns>
        bool IsMatchPwd(string pwd1, string pwd2)
        {
            // Ordinal, case-sensitive string comparison.
            if (pwd1 == pwd2)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 비밀번호 유효성 검사
        /// </summary>
        /// <param name="pwd"></param>
        private bool IsValidPwd(string pwd)
        {
            Regex hasLowerChar = new Regex(@"[a-z]"); //소문자
            Regex hasUpperChar = new Regex("[A-Z]"); //대문자
            Regex hasNumber = new Regex("[0-9]");
            // Only the listed symbols count, so a password whose only symbol is "-", "_" or "."
            // fails.
            Regex symbol = new Regex(@"[~!@\#$%^&*\()\=+|\\/:;?""<>']");

            // 비밀번호에는 영문, 숫자, 특수문자가 각각 1개 이상 포함되고 5자 이상이어야 합니다.
            if ((!hasLowerChar.IsMatch(pwd)) && (!hasUpperChar.IsMatch(pwd)))
            {
                // A letter of either case is required, e.g. "1234!" fails here.
                return false;
            }
            else if (!hasNumber.IsMatch(pwd) || !symbol.IsMatch(pwd) || pwd.Length < 5)
            {
                // A digit, a listed symbol and a length of at least 5 are each required: "ab1!c"
                // passes, "ab1c5" fails for having no symbol.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 변경완료 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdatePwd_Click(object sender, RoutedEventArgs e)
        {
            // The phone must be verified in this window before any password change.
            if(!certificationPass)
            {
                WinUIMessageBox.Show("휴대폰 번호를 인증해 주세요", "cylerio 인터뷰");
                return;
            }

            string phone = this.certificationPhone;
            // Both entries are trimmed, so leading and trailing spaces are never part of the
            // stored password.
            string pwd = this.txtPwd.Password.Trim();
            string pwd2 = this.txtPwdConfirm.Password.Trim();
            
            if (string.IsNullOrEmpty(pwd) || string.IsNullOrEmpty(pwd2))
            {
                WinUIMessageBox.Show("모든 항목을 입력해주세요.", "cylerio 인터뷰");
                return;
            }            

            this.txtPwdConfirmMessage.Text = "";
            // A mismatch is reported first, and validity only when the two match; the message text
            // then serves as the error flag checked below.
            if (!IsMatchPwd(pwd, pwd2))
                this.txtPwdConfirmMessage.Text = "비밀번호가 일치하지 않습니다.";
            else if (!IsValidPwd(pwd))
                this.txtPwdConfirmMessage.Text = "영문/숫자/특수문자를 포함해 5자 이상 입력해주세요.";

            if (this.txtPwdConfirmMessage.Text != "")
            {
                WinUIMessageBox.Show("수정사항을 확인해주세요.", "cylerio 인터뷰");
                return;
            }
            Util util = new Util();
            // The password is passed through Util.NewEncryption, and that result is what gets
            // stored.
            pwd = util.NewEncryption(pwd);
            this.UpdatePwd(phone, pwd);
        }

        /// <summary>
        /// 비밀번호 변경
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="pwd"></param>
        private void UpdatePwd(string phone, string pwd)
        {
            SqlHelper ins = SqlHelper.GetInstance();
            string queryStr = "";
            queryStr = "update  member set m_pwd =  '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pwd) + "'  where m_mobile = '"+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(phone) + "'";
            // The WHERE clause matches by mobile, so every member row with that number is updated;
            // the window closes only if at least one row changed.
            if (ins.ExecuteNonQuery(queryStr) > 0)
            {
                WinUIMessageBox.Show("업데이트되었습니다.", "cylerio 인터뷰");
                this.Close();
            }
        }

        /// <summary>
        /// 닫기 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFinish_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 인증번호 확인 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPhoneNumConfirm_Click(object sender, RoutedEventArgs e)
        {
            string code = this.txtPhoneConfirm.Text.Trim();
            // Empty input is rejected before comparing, so an expired or never-sent code cannot be
            // matched by an empty entry.
            if (code == "")
            {
                this.txtPhoneConfirmMessage.Text = "문자로 받은 인증번호를 입력해주세요.";
                return;
            }

            if (this.certificationNum == code)
            {
                this.txtPhoneConfirmMessage.Text = "인증되었습니다.";
                // A successful match stops and hides the countdown, and certificationPass lets
                // btnUpdatePwd_Click proceed.
                this.timer.Stop();
                this.txtTime.Visibility = Visibility.Hidden;
                certificationPass = true;
                return;
            }
            else
            {
                this.txtPhoneConfirmMessage.Text = "인증번호를 확인해주세요.";
                // A wrong code also revokes any earlier pass.
                certificationPass = false;
            }
        }
    }
}
