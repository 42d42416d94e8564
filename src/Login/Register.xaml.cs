/*
 * Code-behind for a window that either registers a new member with company and coupon details or,
 * when Data.UserID is already set, edits that member's stored record. Phone ownership is checked
 * first. A random code is encrypted and posted to an SMS endpoint, and a 120-second
 * DispatcherTimer counts down. A matching entry sets _certificationPass, which btnRegister_Click
 * requires together with an unchanged phone field. Per-field DevExpress validation handlers check
 * formats with regexes and look up duplicates, coupons and company data through SQL built from
 * values passed through EscapeSql. On submit the password is encrypted by Util, and then either
 * InsertData or UpdateData writes company and member rows through the shared SqlHelper instance.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.WindowsUI;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ValreVio.Login
{
    /// <summary>
    /// Register.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Register
    {
        /// <summary>
        /// Set true only in btnPhoneNumConfirm_Click when the typed code equals _certificationNum.
        /// Each new code request resets it to false, and btnRegister_Click refuses to continue
        /// while it is false.
        /// </summary>
        private bool _certificationPass = false;
        /// <summary>
        /// Countdown timer created anew in Request_certificationNum; before a new one is created,
        /// any earlier instance is stopped.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _timer;
        /// <summary>
        /// Seconds left to enter the code. It is reset to 120 per request and decremented once per
        /// tick, and 0 means the code has expired.
        /// </summary>
        private Double _totalTime = 120;
        /// <summary>
        /// The code last generated by Request_certificationNum; empty until the first request.
        /// </summary>
        private string _certificationNum = "";
        /// <summary>
        /// Phone text as typed when the code was requested, trimmed with dashes kept. Registration
        /// compares the field against it, so a number edited after certification is rejected.
        /// </summary>
        private string _certificationPhone = "";
        /// <summary>
        /// True in edit mode. The ID, email and phone validators then skip their duplicate checks,
        /// because the member's own stored values would otherwise count as duplicates.
        /// </summary>
        private bool _update;
        /// <summary>
        /// Numbers consulted by txtPhone_Validate. When the stripped input occurs inside one of
        /// these strings, the handler returns before the duplicate-phone query.
        /// </summary>
        private readonly string[] _superPhoneKeyList = { "01000000001", "01000000002", "01000000003" };
        public Register()
        {
            // Sets software-only rendering for the whole process, not just this window, before
            // InitializeComponent creates any visuals.
            RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            InitializeComponent();


            // A logged-in user ID switches the window into edit mode: the button text changes, the
            // ID box becomes read-only and the form is filled from the database.
            if (Data.UserID != null)
            {
                _update = true;
                btnUpdate.Content = "수정하기";
                txtID.IsReadOnly = true;
                initForm();
            }
        }

        /// <summary>
        /// Null becomes an empty string before MySqlHelper.EscapeString escapes quotes and
        /// backslashes, so every query here can wrap values in single quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Fills the form from the member row for Data.UserID and the company row for
        /// Data.CompanyID. The password boxes are not filled, so the password must be typed again
        /// on every save.
        /// </summary>
        private void initForm()
        {
            txtID.Text = Data.UserID;

            SqlHelper db = SqlHelper.GetInstance();
            System.Data.DataTable memberDataTable = db.ExecuteDataTable("select m_pwd, m_mail, m_mobile, m_name, m_agree_sms, m_agree_email from member where m_id='" + EscapeSql(Data.UserID) + "'");
            System.Data.DataTable companyDataTable = db.ExecuteDataTable("select c_name, c_number, c_address, c_serial_number from company where c_idx='" + EscapeSql(Data.CompanyID) + "'");

            foreach (System.Data.DataRow row in memberDataTable.Rows)
            {
                txtEmail.Text = row["m_mail"].ToString();
                txtPhone.Text = row["m_mobile"].ToString();
                txtName.Text = row["m_name"].ToString();

                // Service consent is ticked unconditionally, in line with btnRegister_Click, which
                // saves no account without it.
                cb1.IsChecked = true;

                // The agreement columns are parsed as integers and only the value 1 ticks a box;
                // an empty value makes int.Parse throw FormatException.
                if (int.Parse(row["m_agree_sms"].ToString()) == 1) cb2.IsChecked = true;
                if (int.Parse(row["m_agree_email"].ToString()) == 1) cb3.IsChecked = true;

            }
            // If Data.CompanyID matches no company row, the company fields stay empty.
            foreach (System.Data.DataRow row in companyDataTable.Rows)
            {
                txtCompanyName.Text = row["c_name"].ToString();
                txtBusinessNum.Text = row["c_number"].ToString();
                txtCompanyAddress.Text = row["c_address"].ToString();
                txtSerialNumber.Text = row["c_serial_number"].ToString();

            }


        }

        #region checkBtn 상태변화

        /// <summary>
        /// Ticking the master box ticks all three. Each resulting Checked event reruns
        /// cb123_Checked, which finds cbAll already checked.
        /// </summary>
        private void cbAll_Checked(object sender, RoutedEventArgs e)
        {
            cb1.IsChecked = true;
            cb2.IsChecked = true;
            cb3.IsChecked = true;
        }

        /// <summary>
        /// Tells apart the user unticking the master box, which clears all three, from
        /// cb123_Unchecked unticking it in code, which must leave the others ticked. The
        /// "SetUnCheck" tag marks the second case and is consumed here.
        /// </summary>
        private void cbAll_Unchecked(object sender, RoutedEventArgs e)
        {
            // Tag starts as null, so it is set to an empty string first to make the ToString
            // comparison below possible.
            if (cbAll.Tag == null)
            {
                cbAll.Tag = "";
            }

            if (cbAll.Tag.ToString() == "SetUnCheck")
            {
                cbAll.Tag = "";
            }
            else
            {
                cb1.IsChecked = false;
                cb2.IsChecked = false;
                cb3.IsChecked = false;
            }
        }

        /// <summary>
        /// Shared Checked handler of cb1 to cb3: once all three are ticked, the master box follows.
        /// </summary>
        private void cb123_Checked(object sender, RoutedEventArgs e)
        {
            if (cb1.IsChecked == true && cb2.IsChecked == true && cb3.IsChecked == true)
                cbAll.IsChecked = true;
        }

        /// <summary>
        /// Tags the master box with "SetUnCheck" before unchecking it, so cbAll_Unchecked leaves
        /// the remaining boxes ticked. Example: with all four ticked, unticking cb2 leaves cb1 and
        /// cb3 ticked and clears only cbAll.
        /// </summary>
        private void cb123_Unchecked(object sender, RoutedEventArgs e)
        {
            if (cbAll.IsChecked == true)
            {
                cbAll.Tag = "SetUnCheck";
                cbAll.IsChecked = false;
            }
        }
        #endregion

        /// <summary>
        /// Opens the terms and privacy window modally. Its dialog result is not read and does not
        /// change any checkbox.
        /// </summary>
        private void tos_cb1_Click(object sender, RoutedEventArgs e)
        {
            Tos_Privacy t = new Tos_Privacy();

            t.ShowDialog();
        }

        private void btnFinish_Click(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation before closing; on No the click is marked handled and the
            // window stays open.
            MessageBoxResult result = WinUIMessageBox.Show("현재 실행 창을 닫겠습니까?", "창 닫기", MessageBoxButton.YesNo);
            if (result == MessageBoxResult.No)
            {
                e.Handled = true; //no를 누르면 프로그램이 꺼지지 않게 막아줌  
                return;
            }

            Close();
        }

        /// <summary>
        /// Submit handler shared by registration and editing. Checks run in this order:
        /// certification, password confirmation, required fields, service consent. The first
        /// failure shows a message and stops.
        /// </summary>
        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            string txtID = this.txtID.Text.Trim();
            string txtPwd = this.txtPwd.Password.Trim();
            // Dashes are removed from the phone value that gets stored, while the certification
            // check below compares the raw trimmed text.
            string txtPhone = this.txtPhone.Text.Trim().Replace("-", "");
            string txtEmail = this.txtEmail.Text.Trim();
            string txtName = this.txtName.Text.Trim();
            string txtCompanyAddress = this.txtCompanyAddress.Text.Trim();
            string txtBusinessNum = this.txtBusinessNum.Text.Trim();
            string txtCompanyName = this.txtCompanyName.Text.Trim();
            string txtSerialNumber = this.txtSerialNumber.Text.Trim().ToString();
            // IsChecked is a nullable bool; Convert.ToInt32 turns true into 1 and both false and
            // null into 0.
            int isServiceAgree = Convert.ToInt32(cb1.IsChecked);
            int isSMSAgree = Convert.ToInt32(cb2.IsChecked);
            int isMailAgree = Convert.ToInt32(cb3.IsChecked);

            // Requires a successful code match and that the phone field still holds the exact text
            // the code was sent for. For example, certifying "010-1234-5678" and then retyping it
            // as "01012345678" fails here.
            if (_certificationPass == false || _certificationPhone != this.txtPhone.Text.Trim())
            {
                WinUIMessageBox.Show("휴대폰 번호를 인증 및 확인해주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            // Both boxes are trimmed before comparing, so surrounding spaces alone do not cause a
            // mismatch.
            if (!IsMatchPwd(this.txtPwd.Password.Trim(), this.txtPwdConfirm.Password.Trim()))
            {
                WinUIMessageBox.Show("비밀번호가 일치하지 않습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            // Only emptiness is checked here; format and duplicate rules live in the Validate
            // handlers further down.
            if (string.IsNullOrEmpty(txtID) || string.IsNullOrEmpty(txtPwd) || string.IsNullOrEmpty(txtPhone) || string.IsNullOrEmpty(txtEmail) || string.IsNullOrEmpty(txtCompanyAddress)
                || string.IsNullOrEmpty(txtBusinessNum) || string.IsNullOrEmpty(txtCompanyName) || string.IsNullOrEmpty(txtName) || string.IsNullOrEmpty(txtSerialNumber))
            {
                WinUIMessageBox.Show("모든 항목을 입력해주세요", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            if (isServiceAgree == 0)
            {
                WinUIMessageBox.Show("이용 약관의 동의가 필요합니다.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }


            // The password is encrypted before either path, so InsertData, UpdateData and
            // ChangePwdModifyDate all work with the encrypted form.
            Util util = new Util();
            txtPwd = util.NewEncryption(txtPwd);

            // The same test as the constructor chooses between updating the current member and
            // inserting a new one.
            if (Data.UserID != null)
            {

                UpdateData(txtPwd, txtPhone, txtEmail, txtCompanyAddress, txtBusinessNum, txtCompanyName, isServiceAgree, isSMSAgree, isMailAgree, txtName, txtSerialNumber);
            }
            else
            {
                InsertData(txtID, txtPwd, txtPhone, txtEmail, txtCompanyAddress, txtBusinessNum, txtCompanyName,
                    isServiceAgree, isSMSAgree, isMailAgree, txtName, txtSerialNumber);
            }

        }

        #region 휴대폰본인인증
        /// <summary>
        /// Starts a new certification round. Any earlier pass is withdrawn before the code is
        /// requested, so a changed number must be certified again.
        /// </summary>
        private void btnPhoneCertify_Click(object sender, RoutedEventArgs e)
        {
            _certificationPass = false;

            string txtPhone = this.txtPhone.Text.Trim();

            if (txtPhone == "")
            {
                WinUIMessageBox.Show("휴대전화번호를 입력해주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            // Stored before sending, so btnRegister_Click can later require the field to be
            // unchanged.
            _certificationPhone = txtPhone;
            Request_certificationNum(txtPhone);
            WinUIMessageBox.Show("인증 문자가 발송되었습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
        }

        /// <summary>
        /// Accepts the typed code only while the countdown is above zero. A match stops the timer
        /// and replaces the countdown text with a completion label.
        /// </summary>
        private void btnPhoneNumConfirm_Click(object sender, RoutedEventArgs e)
        {
            string txtPhoneConfirm = this.txtPhoneConfirm.Text.Trim();

            if (txtPhoneConfirm == "")
            {
                WinUIMessageBox.Show("문자로 받은 인증번호를 입력해주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            // _totalTime reaches 0 only in timer_tick, so this branch means the 120 seconds ran
            // out and a new code has to be requested.
            if (_totalTime == 0)
            {
                WinUIMessageBox.Show("다시 휴대폰 번호를 인증 받아주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                _certificationPass = false;
                return;
            }

            // Plain string comparison between the generated code and the trimmed input.
            if (_certificationNum == txtPhoneConfirm)
            {
                _timer.Stop();
                _certificationPass = true;
                txtTime.Visibility = Visibility.Visible;
                txtTime.Text = "인증완료";
            }
            else
            {
                WinUIMessageBox.Show("인증번호를 확인해주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                _certificationPass = false;
                return;
            }
        }

        #endregion

        /// <summary>
        /// Tab is handled by moving focus to the next element explicitly. Marking the key handled
        /// keeps the default Tab processing from moving focus a second time.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                    keyboardFocus.MoveFocus(tRequest);

                e.Handled = true;
            }
        }

        #region 쿠폰번호 체크
        /// <summary>
        /// Returns true when the coupon serial exists and either has no expiry data or expires
        /// after the start of today; every other case returns false.
        /// </summary>
        private bool IsValidSerialNum(string txtSerialNumber, string companyNumber)
        {
            SqlHelper db = SqlHelper.GetInstance();
            // With no company number given, EscapeSql turns null into an empty string. A company
            // row holding this serial with that c_idx then makes the serial invalid before the
            // coupon table is read.
            if (string.IsNullOrEmpty(companyNumber))
            {
                string query = "select count(*) from company where c_serial_number='" + EscapeSql(txtSerialNumber) + "' and c_idx ='" + EscapeSql(companyNumber) +  "' ";
                if (db.ExecuteScalar(query) > 0)
                    return false;
            }

            string query1 = "select cp_due_date, cp_published_date, cp_term from coupon where cp_serial_number='" + EscapeSql(txtSerialNumber) + "' ";
            System.Data.DataTable result = db.ExecuteDataTable(query1);

            // No coupon row with this serial falls through to the final false.
            if (result.Rows.Count > 0)
            {
                // 무한 쿠폰
                if (string.IsNullOrEmpty(result.Rows[0]["cp_due_date"].ToString()) || string.IsNullOrEmpty(result.Rows[0]["cp_term"].ToString()))
                    return true;

                // 유한 쿠폰
                var cpDueDate = Convert.ToDateTime(result.Rows[0]["cp_due_date"].ToString());
                // Today is midnight of the current day. A due date of midnight today already
                // counts as expired, while one later today or on a later day passes.
                if (DateTime.Compare(DateTime.Today, cpDueDate) < 0)
                {
                    return true;
                }
                else
                {
                    // On Yes the inquiry page opens in the default browser through the shell;
                    // either answer returns false.
                    MessageBoxResult messageResult = MessageBox.Show("쿠폰의 유효기간이 지났습니다. 홈페이지에 문의해주세요", "cylerio 인터뷰", MessageBoxButton.YesNo);
                    if (messageResult == MessageBoxResult.Yes)
                    {
                        // 홈페이지로 이동
                        string url = "https://www.interview-service.example/interview.php";

                        // UseShellExecute lets Process.Start open a URL. On .NET Core and later
                        // its default is false, and the start would fail.
                        ProcessStartInfo proc = new ProcessStartInfo(url)
                        {
                            UseShellExecute = true
                        };

                        Process.Start(proc);
                    }
                    return false;
                }
            }


            return false;

        }

        #endregion

        #region DataTable 입력

        /// <summary>
        /// Registers a new member under a company looked up by business number, creating the
        /// company when none exists; the member row is linked through c_idx.
        /// </summary>
        private void InsertData(string id, string pwd, string phone, string email, string address, string businessNum, string
            companyName, int isServiceAgree, int isSMSAgree, int isMailAgree, string name, string companySerialNum)
        {
            SqlHelper db = SqlHelper.GetInstance();
            int c_idx = 0;
            string query = "";

            query = "select c_idx from company where c_number = '" + EscapeSql(businessNum) + "'";
            // The lookup result is used as a string, and an empty string means no company has this
            // business number.
            string result = db.ExecuteReader(query);
            query = "select c_serial_number from company where c_number = '" + EscapeSql(businessNum) + "'";
            string serialresult = db.ExecuteReader(query);
            bool isSameWithHistory = false;
            // Compares the stored serial with the entered one. An existing company is asked about
            // replacing its coupon only when the two differ.
            if (serialresult.Trim() == companySerialNum.Trim()) isSameWithHistory = true;
            string registerDate;
            string expireDate;
            if (result == "")
            {
                // A new company gets a 90-day term from now; for example, registering at 10:00
                // gives an expiry at 10:00 ninety days later.
                registerDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                expireDate = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd HH:mm:ss");
                query = "insert into company(c_name, c_number, c_address, c_serial_number, c_resigter_date, c_expire_date) values ('" + EscapeSql(companyName) + "','" + EscapeSql(businessNum) + "','" + EscapeSql(address) + "','" + EscapeSql(companySerialNum) + "','" + registerDate + "','" + expireDate + "'); SELECT last_insert_id(); ";
                // The trailing SELECT last_insert_id() makes ExecuteScalar return the new
                // company's c_idx in the same call.
                c_idx = db.ExecuteScalar(query);
            }
            else
            {
                // For an existing company, its c_idx is reused; result must hold an integer or
                // Convert.ToInt32 throws.
                c_idx = Convert.ToInt32(result);
                // Short-circuit evaluation shows the prompt only when the serials differ.
                // Answering No keeps the company's current serial, and the member is still
                // created.
                if (!isSameWithHistory && MessageBox.Show("이미 사용중인 쿠폰이 있습니다. 새로운 쿠폰으로 변경하시겠습니까?", "cylerio 인터뷰", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // 업체의 쿠폰을 변경.
                    string upQuery = "update company set c_serial_number ='" + EscapeSql(companySerialNum) + "' where c_idx = " + c_idx.ToString();
                    db.ExecuteNonQuery(upQuery);
                }
            }

            // The member starts with a visit count of 1 and a password change time of now. Every
            // value, including c_idx and the consent flags, is written as a quoted string.
            query = "insert into member (c_idx, m_id, m_pwd, m_mobile, m_mail, m_agree_service, m_agree_sms , m_agree_email, m_visit_count, m_name, m_pwd_last_change) values( '"
            + c_idx.ToString() + "','" + EscapeSql(id) + "','" + EscapeSql(pwd) + "','" + EscapeSql(phone) + "','" + EscapeSql(email) + "','" + isServiceAgree.ToString() +"','" + isSMSAgree.ToString() +"','" + isMailAgree.ToString() +"', 1, '" + EscapeSql(name) + "', '" +
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ";

            // Only a positive affected-row count shows the welcome message and closes the hosting
            // window; otherwise the window stays open without a message.
            if (db.ExecuteNonQuery(query) > 0)
            {
                MessageBox.Show("감사합니다. cylerio 인터뷰에 가입되셨습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
                Window.GetWindow(this).Close();
            }
        }

        /// <summary>
        /// Edit path: updates or creates the company record, records a password change date when
        /// needed, then rewrites the member row identified by Data.UserID.
        /// </summary>
        private void UpdateData(string pwd, string phone, string email, string address, string businessNum, string companyName, int isServiceAgree, int isSMSAgree, int isMailAgree, string name, string companySerialNum)
        {
            SqlHelper db = SqlHelper.GetInstance();
            int c_idx = 0;
            string query = "";

            string companyIdx = Data.CompanyID;

            string registerDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string expireDate = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd HH:mm:ss");
            phone = phone.Replace("-", "");
            // A non-empty Data.CompanyID updates that company in place. Every save then restarts
            // both its registration date and its 90-day expiry from now.
            if (companyIdx != "")
            {

                query = "update company set c_name = '" + EscapeSql(companyName) + "', c_number='" + EscapeSql(businessNum) + "', c_address='" + EscapeSql(address) + "', c_serial_number = '" + EscapeSql(companySerialNum) + "', c_resigter_date='" + registerDate +"', c_expire_date = '" + expireDate + "' where c_idx='" + EscapeSql(companyIdx) + "'; ";
                db.ExecuteNonQuery(query);

                c_idx = Convert.ToInt32(companyIdx);

            }
            else
            {
                // Without a company ID, a new company is inserted and its generated c_idx is
                // linked to the member below.
                query = "insert into company(c_name, c_number, c_address, c_serial_number, c_resigter_date, c_expire_date) values ('"
                                       + EscapeSql(companyName) + "','" + EscapeSql(businessNum) + "','" + EscapeSql(address) +"','" + EscapeSql(companySerialNum) + "','" + registerDate + "','" + expireDate + "' ); SELECT last_insert_id(); ";
                c_idx = db.ExecuteScalar(query);

            }

            // Must run before the member update. It compares the new encrypted password with the
            // stored one, and after the update the two would match, so the change date would not
            // be written.
            ChangePwdModifyDate(pwd); //NewEncryption
            // Every save sets m_visit_count back to 1 and points the member at c_idx.
            query = "update member set m_pwd= '" + EscapeSql(pwd) + "', m_mobile= '" + EscapeSql(phone) + "', m_mail= '" + EscapeSql(email) + "', m_agree_service= '" + isServiceAgree.ToString()
                +"',m_agree_sms= '" + isSMSAgree.ToString() +"' ,m_agree_email= '" + isMailAgree.ToString() +"',m_visit_count= 1, m_name= '" + EscapeSql(name)
                + "', c_idx= '" + c_idx.ToString() + "' where m_id = '" + EscapeSql(Data.UserID) + "'; ";


            // On success the new or kept company index is written back to Data.CompanyID, so later
            // reads of it see the company just saved.
            if (db.ExecuteNonQuery(query) > 0)
            {
                MessageBox.Show("계정정보가 업데이트되었습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
                Data.CompanyID = c_idx.ToString();
                Close();
            }
        }
        // 비밀번호 변경일 ( DB에 입력 )
        private void ChangePwdModifyDate(string newPwd) //NewENcryption
        {
            // Writes m_pwd_last_change only when the new encrypted password differs from the
            // stored m_pwd.
            SqlHelper db = SqlHelper.GetInstance();
            string query = "select m_idx, m_pwd  from member where m_id='" + EscapeSql(Data.UserID) + "'";

            System.Data.DataTable dt = db.ExecuteDataTable(query);
            // No member row for Data.UserID leaves the date untouched.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return;
            }

            if (!string.Equals(newPwd, dt.Rows[0]["m_pwd"].ToString()))
            {
                string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                query = "update member set  m_pwd_last_change='" + date + "' where m_id='" + EscapeSql(Data.UserID) + "';";
                db.ExecuteDataTable(query);
            }
        }

        #endregion

        #region 유효성검사

        /// <summary>
        /// Exact, case-sensitive equality. Two empty strings match, so empty passwords are stopped
        /// later by the required-field check instead.
        /// </summary>
        private bool IsMatchPwd(string pwd1, string pwd2)
        {
            if (pwd1 == pwd2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when any member already has this ID and true when the count is zero.
        /// </summary>
        private bool IsValidID(string id)
        {
            SqlHelper db = SqlHelper.GetInstance();
            string query = "select count(m_idx) from member where m_id='" + EscapeSql(id) + "' ";
            if ((db.ExecuteScalar(query)) > 0)
            {
                return false;
            }
            return true;
        }

        // 아이디 영문, 숫자, 5글자 이상
        private bool IsValidIDFormat(string id)
        {
            // The regex limits the ID to 1 to 100 ASCII letters or digits, and the length test
            // raises the minimum to 5. For example, "abcd" fails on length and "abc_de" fails on
            // the underscore.
            string pattern1 = @"^[0-9a-zA-Z]{1,100}$";
            var isValidId = (Regex.IsMatch(id, pattern1));
            if (id.Length > 4 && isValidId)
            {
                return true;
            }
            return false;
        }

        /// 해당 이메일이 유효하지 않을 때에는 오류.
        private bool IsValidEmail(string email)
        {
            string regex = @"[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?";
            if (Regex.IsMatch(email, regex))
            {
                return true;
            }
            return false;

        }

        /// 이메일 등록 여부 여부.
        private bool IsCheckEmail(string email)
        {
            SqlHelper db = SqlHelper.GetInstance();
            // Counts members with exactly this stored address; zero means the address is free.
            string query = "select count(m_idx) from member where m_mail='" + EscapeSql(email) + "' ";
            if ((db.ExecuteScalar(query)) > 0)
            {
                return false;
            }
            return true;
        }


        // 비밀번호 영문&숫자&특문 혼합 8자 이상
        private bool IsValidPwd(string pwd)
        {
            // Requires at least one letter of either case, one digit, one character from the
            // special set and at least 8 characters. For example, "abc12345!" passes, while
            // "abcdefg1" fails for lack of a special character.
            Regex regexLower = new Regex(@"[a-z]");
            Regex regexUpper = new Regex(@"[A-Z]");
            Regex regexNumber = new Regex(@"[0-9]");
            Regex regexSpecial = new Regex(@"[~!@\#$%^&*\()\=+|\\/:;?""<>']");
            if ((regexLower.IsMatch(pwd) || regexUpper.IsMatch(pwd)) && regexNumber.IsMatch(pwd) && regexSpecial.IsMatch(pwd) && pwd.Length >= 8)
            {
                return true;
            }
            return false;
        }

        /// 사업자번호 검사.
        public static bool IsValidBusinessNum(string businessNum)
        {
            // Spaces, dashes and underscores are removed first, so "123-45-67891" is checked as
            // "1234567891".
            businessNum = businessNum.Replace(" ", "");
            businessNum = businessNum.Replace("-", "");
            businessNum = businessNum.Replace("_", "");

            if (businessNum == null)
                return false;

            // These four values are accepted as they stand, before the length and checksum rules
            // apply.
            if (businessNum == "9876543210" || businessNum == "2022082510" || businessNum == "9998887777" || businessNum == "9998886666")
                return true;

            // Anything other than exactly ten characters is rejected.
            if (businessNum.Length != 10)
                return false;

            int sum = 0;
            int[] intArray = new int[10];
            int[] keyValue = { 1, 3, 7, 1, 3, 7, 1, 3, 5 };

            // Each character becomes its digit value; a non-digit makes Convert.ToInt32 throw
            // FormatException.
            for (int i = 0; i < 10; i++)
                intArray[i] = Convert.ToInt32(businessNum[i].ToString());

            // Weighted sum of the first nine digits with weights 1,3,7,1,3,7,1,3,5. For
            // "1234567891" the sum is 1+6+21+4+15+42+7+24+45 = 165.
            for (int i = 0; i < 9; i++)
                sum += (intArray[i] * keyValue[i]);

            // Adds the integer tens part of the ninth digit times 5; for "1234567891" that is
            // 45/10 = 4, giving 169.
            sum += ((intArray[8] * 5) / 10);
            // The check digit must equal (10 - sum mod 10) mod 10; for a sum of 169 that is (10 -
            // 9) mod 10 = 1, which matches the last digit of "1234567891".
            return ((10 - (sum % 10)) % 10) == intArray[9];
        }

        /// 업체명 가져오기.
        private string getCompanyName(string cnumber)
        {
            // Returns the company name stored for this business number, or the marker "nodata"
            // when the lookup yields an empty string; callers compare against that marker.
            SqlHelper db = SqlHelper.GetInstance();
            string query = "select c_name from company where c_number='" + EscapeSql(cnumber) + "' ";
            string result = db.ExecuteReader(query);

            if (result != "")// 디비에 업체명이 있으면 가져오기
            {
                return result;
            }
            return "nodata";
        }

        /// 주소 가져오기.
        private string getCompanyAddress(string cnumber)
        {
            // Same lookup as getCompanyName but for the address column, with the same "nodata"
            // marker.
            SqlHelper db = SqlHelper.GetInstance();
            string query = "select c_address from company where c_number='" + EscapeSql(cnumber) + "' ";
            string result = db.ExecuteReader(query);

            if (result != "")// 디비에 주소가 있으면 가져오기
            {
                return result;
            }
            return "nodata";
        }
        #endregion

        #region 인증번호 전송요청

        /// 인증번호 요청.
        private void Request_certificationNum(string phone)
        {
            // Dashes and underscores are stripped, so "010-1234-5678" is sent as "01012345678".
            phone = phone.Replace("-","");
            phone = phone.Replace("_","");

            Util util = new Util();
            byte[] iv = null;

            // The generated code stays in _certificationNum, where btnPhoneNumConfirm_Click
            // compares against it.
            _certificationNum = util.GenerateRandomNo();

            SHA256 sha256 = SHA256.Create();
            // A fresh random prefix is built on each request; its SHA-256 hash becomes the
            // encryption key.
            string prefix = util.GenerateRandomString(2) + util.GenerateRandomNo() + util.GenerateRandomString(2);

            // The payload joins the phone and the code with the "||#" separator.
            string message = phone + "||#" + _certificationNum;


            iv = new byte[16];
            var crypt = new Encryption();
            // The key is the SHA-256 hash of the prefix's ASCII bytes, and the IV is a newly
            // allocated 16-byte array.
            var encryptedMsg = crypt.EncryptString(message, sha256.ComputeHash(System.Text.Encoding.ASCII.GetBytes(prefix)), iv);
            // The prefix that produced the key is placed in clear text ahead of the ciphertext.
            encryptedMsg = prefix + encryptedMsg;

            // A "400" status reports the failure and returns before the countdown is reset or
            // started.
            if (callWebClient(encryptedMsg) == "400")
            {
                WinUIMessageBox.Show("고객센터로 문의해 주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            // An earlier timer is stopped, so only the new one updates _totalTime.
            if (_timer != null)
                _timer.Stop();

            _totalTime = 120;
            txtTime.Visibility = Visibility.Visible;
            _timer = new System.Windows.Threading.DispatcherTimer();
            // One tick per second; starting from 120, this gives a two-minute window.
            _timer.Interval = TimeSpan.FromMilliseconds(1000); //this is the step interval
            _timer.Tick += new EventHandler(timer_tick);
            _timer.Start();
        }

        /// <summary>
        /// Posts the encrypted payload as a form field to the SMS endpoint and returns the "status"
        /// value of the JSON reply as text.
        /// </summary>
        public string callWebClient(string sms)
        {
            var status = string.Empty;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Util.ServiceUrl("https://api.interview-service.example/interview/20/biz_send_message.php"));
            string requestContent = "method=sms";

            requestContent += "&content=" + sms;

            // The body is encoded as ASCII bytes, and ContentLength is set to their count before
            // the request stream is opened.
            byte[] postData = Encoding.ASCII.GetBytes(requestContent);

            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = postData.Length;

            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(postData, 0, postData.Length);
            }

            // GetResponse runs synchronously on the calling UI thread and throws WebException for
            // HTTP error statuses.
            var response = (HttpWebResponse)request.GetResponse();
            var respText = new StreamReader(response.GetResponseStream()).ReadToEnd();

            // The reply is parsed as a JSON object, and its status property is returned as text,
            // such as "400" for the failure the caller checks.
            if (respText != null)
                status = JObject.Parse(respText)["status"].ToString();

            return status;
        }

        /// <summary>
        /// Runs once per second. The zero check comes before the decrement, so the display reaches
        /// 00:00:00 one tick before the timeout message appears.
        /// </summary>
        private void timer_tick(object sender, EventArgs e)
        {
            if (_totalTime == 0)
            {
                _timer.Stop();
                txtTime.Visibility = System.Windows.Visibility.Hidden;
                WinUIMessageBox.Show("입력 시간을 초과하였습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            _totalTime--;
            // A default DateTime is midnight, so adding the remaining seconds formats them as a
            // clock; 119 becomes "00:01:59".
            DateTime date = new DateTime();
            txtTime.Text = date.AddSeconds(_totalTime).ToString("HH:mm:ss");
        }
        #endregion

        #region 체크
        /// 핸드폰번호 중복확인.
        private bool IsCheckPhone(string phone)
        {
            // Returns false when the dash-stripped number already belongs to a member.
            phone = phone.Replace("-", "");
            SqlHelper db = SqlHelper.GetInstance();
            string query = "select count(m_idx) from member where m_mobile='" + EscapeSql(phone) + "' ";
            if ((db.ExecuteScalar(query)) > 0)
            {
                return false;
            }
            return true;
        }

        /// 핸드폰 번호 검사.
        private bool IsValidPhone(string phone)
        {
            // Expects the dashed form, such as 010-1234-5678; without anchors, the pattern matches
            // anywhere in the text.
            string pattern = @"01{1}[016789]{1}-[0-9]{3,4}-[0-9]{4}";

            return Regex.IsMatch(phone, pattern);
        }
        #endregion

        #region QA에서 추가한 체크부분!
        /// 체크시리얼.
        private void CheckSerialNumber(string txtSerialNum, ValidationEventArgs e)
        {
            // Passes null as the company number, so IsValidSerialNum runs its company check before
            // the coupon lookup.
            if (this.IsValidSerialNum(txtSerialNum, null))
            {
                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                e.ErrorContent = "";
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = string.Format("유효하지 않는 이용권 번호입니다.");
            }
        }

        /// 체크이메일.
        private void CheckEmail(string email, ValidationEventArgs e)
        {
            // The format is checked first. In edit mode the duplicate check is bypassed, because
            // the member's own address is already stored.
            if (this.IsValidEmail(email))
            {
                if (this.IsCheckEmail(email) || this._update == true)
                {
                    e.IsValid = true;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                    e.ErrorContent = "";
                }
                else
                {
                    e.IsValid = false;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                    e.ErrorContent = string.Format("이미 등록된 이메일입니다.");
                }
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = string.Format("잘못된 이메일 형식입니다.");
            }
        }

        /// 체크 비지니스넘버.
        private void CheckBusinessNum(string businessNum, ValidationEventArgs e)
        {
            // A valid number fills the company name and address from an existing company row;
            // fields stay as they are when nothing is found.
            if (IsValidBusinessNum(businessNum))
            {
                string Cname = getCompanyName(businessNum).Trim();
                string Caddress = getCompanyAddress(businessNum).Trim();

                if (Cname != "nodata")
                    txtCompanyName.Text = Cname;

                if (Caddress != "nodata")
                    txtCompanyAddress.Text = Caddress;


                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                e.ErrorContent = "";
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = string.Format("올바른 사업자 번호를 입력해주세요.");
            }
        }

        /// 체크 네임.
        private void CheckName(string name, ValidationEventArgs e)
        {
            // Only sets an error when a special character is present; otherwise e is left as the
            // editor passed it.
            Regex regexSpecial = new Regex(@"[~!@\#$%^&*\()\=+|\\/:;?""<>']");
            if (regexSpecial.IsMatch(name))
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = string.Format("특수문자를 제거해주세요");
            }
        }

        /// 체크 패스워드.
        private void CheckPwd(string pwd, ValidationEventArgs e)
        {
            // Reports the IsValidPwd result through the editor's error display.
            if (this.IsValidPwd(pwd))
            {
                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                e.ErrorContent = "";
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = string.Format("영문/숫자/특수문자 8~20자");
            }
        }

        /// 체크 아이디.
        private void CheckID(string id, ValidationEventArgs e)
        {
            // 아이디 영문,숫자로된 5자이상,주어진 문자 개수가 하나라도 없는 경우
            if (this.IsValidIDFormat(id))
            {
                // Same edit-mode bypass as the email check; the ID box is read-only in that mode.
                if (this.IsValidID(id) == true || this._update == true) // 이미 가입된 아이디인지 체크
                {
                    e.IsValid = true;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                    e.ErrorContent = "";
                }
                else
                {
                    e.IsValid = false;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                    e.ErrorContent = string.Format("이미 사용중인 아이디입니다.");
                }
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = string.Format("영문자와 숫자로된 5자이상, 10자이하 값을 입력해주세요.");
            }
        }
        #endregion


        #region 각 체크들 ( 연락처, 사업자번호, ID, PW, email, 시리얼)
        /// 기본 체크들.
        private void txt_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // One handler shared by several editors. It routes by the sender's Name and reads each
            // editor's EditText rather than e.Value.
            if (e.Value is null)
            {
                return;
            }

            Control c = sender as Control;

            if (c == null)
            {
                return;
            }

            // Editors whose names are not listed here leave e unchanged.
            if (c.Name == "txtID")
            {
                this.CheckID(this.txtID.EditText.Trim(), e);
            }
            else if (c.Name == "txtName")
            {
                this.CheckName(this.txtName.EditText.Trim(), e);
            }
            else if (c.Name == "txtPwd")
            {
                this.CheckPwd(this.txtPwd.EditText.Trim(), e);
            }
            else if (c.Name == "txtEmail")
            {
                this.CheckEmail(this.txtEmail.EditText.Trim(), e);
            }
            else if (c.Name == "txtSerialNumber")
            {
                this.CheckSerialNumber(this.txtSerialNumber.EditText.Trim(), e);
            }
        }

        /// 연락처 체크.
        private void txtPhone_Validate(object sender, ValidationEventArgs e)
        {
            if (e.Value is null)
            {
                return;
            }

            // Dashes are removed before matching, so "010-1234-5678" and "01012345678" are treated
            // alike.
            var txtPhone = e.Value.ToString().Trim();
            txtPhone = txtPhone.Replace("-", "").Trim();

            // Without anchors, a valid-looking run inside longer text still passes; "01012345678"
            // matches as 010, 1234 and 5678.
            if (Regex.IsMatch(txtPhone, @"01{1}[016789]{1}[0-9]{3,4}[0-9]{4}"))
            {
                SqlHelper db = SqlHelper.GetInstance();
                // In edit mode the member's own number would count as a duplicate, so any
                // well-formed number is accepted.
                if (_update == true)
                {
                    e.IsValid = true;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                    e.ErrorContent = "";
                }
                else
                {
                    foreach (var superPhone in _superPhoneKeyList)
                    {
                        // Contains tests whether the typed number is a substring of a listed
                        // entry. On a hit, the handler returns without the duplicate query and
                        // without setting an error.
                        if (superPhone.Contains(txtPhone)) return;
                    }

                    string query = "select count(m_idx) from member where m_mobile='" + EscapeSql(txtPhone) + "' ";
                    // Any existing member with this number marks the field invalid; zero rows
                    // leaves e unchanged.
                    if ((db.ExecuteScalar(query)) > 0)
                    {
                        e.IsValid = false;
                        e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                        e.ErrorContent = string.Format("이미 가입된 번호입니다.");
                    }
                }
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = string.Format("잘못된 휴대폰 번호 형식입니다.");
            }
        }

        /// 비지니스 넘버 체크.
        private void txtBusinessNum_Validate(object sender, ValidationEventArgs e)
        {
            if (e.Value is null)
            {
                return;
            }

            // The number is trimmed and checked by IsValidBusinessNum. On success the company name
            // and address are filled from stored data where found.
            var txtBusinessNum = e.Value.ToString().Trim();

            if (IsValidBusinessNum(txtBusinessNum))
            {

                string Cname = getCompanyName(txtBusinessNum).Trim();
                string Caddress = getCompanyAddress(txtBusinessNum).Trim();

                if (Cname != "nodata")
                    txtCompanyName.Text = Cname;

                if (Caddress != "nodata")
                    txtCompanyAddress.Text = Caddress;

                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                e.ErrorContent = "";
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = string.Format("올바른 사업자 번호를 입력해주세요.");
            }
        }


        #endregion
    }

}
