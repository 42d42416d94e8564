/*
 * Runs the login window. On startup it checks connectivity. The parameterless constructor also
 * checks for an application update through the IUpdate members. Saved credentials are then filled
 * in from an INI file. A login hashes the typed password and matches it against the member table,
 * decrypting stored values of 110 characters. It then checks the company's coupon, records the
 * visit and stores the session in the static Data class before opening Main. Every attempt that
 * gets past the empty-field check is written to login_result, the table CheckLock reads to decide
 * a lockout. InitForm and UpdateVersion both run before Window_Loaded, which reads the remember-me
 * box and the auto-login flag they set.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.WindowsUI;
using ValreVio.Login;
using InterviewUpdate;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ValreVio
{
    /// <summary>
    /// Interaction logic for Account.xaml
    /// </summary>
    public partial class Account : ThemedWindow, IUpdate
    {
        /// <summary>
        /// These members are exposed through IUpdate for the InterviewUpdate.Updater that
        /// UpdateVersion creates with this window; Context hands back the window itself.
        /// </summary>
        public string ApplicationName { get { return "TallerexValreVio"; } }
        public string ApplicationID { get { return "TallerexValreVio"; } }
        public Assembly ApplicationAssembly { get { return Assembly.GetExecutingAssembly(); } }
        public Window Context { get { return this; } }
        public Uri UpdateXmlLocation { get { return new Uri("https://interview-updates.example/data/install/newUpdate.xml"); } }

        private Image icon;

        public Image ApplicationIcon
        {
            get { return icon; }
            set { icon = value; }
        }

        #region Initialization
        /// <summary>
        /// _alreadyFaded chooses how a successful Login leaves the window: false means fade first
        /// and open Main in anim_Completed, true means open Main at once. _isAutoLogin is only read
        /// in Window_Loaded.
        /// </summary>
        private bool _alreadyFaded;
        private bool _isAutoLogin;
        /// <summary>
        /// When offline, the update check is skipped and _isAutoLogin stays false, so Window_Loaded
        /// will not log in automatically.
        /// </summary>
        public Account()
        {
            InitializeComponent();
            InitForm();

            if (!IsInternetConnected())
            {
                return;
            }

            UpdateVersion();
        }

        /// <summary>
        /// Takes the auto-login flag from the caller instead of from the update check; the
        /// connectivity result is discarded and the call is made only for its effect on the
        /// controls.
        /// </summary>
        public Account(bool isAutoLogin)
        {
            InitializeComponent();
            _isAutoLogin = isAutoLogin;
            InitForm();

            IsInternetConnected();
        }

        /// <summary>
        /// When the updater reports an update, auto-login is cancelled and the login button
        /// disabled; otherwise auto-login is allowed. DoUpdate is called in both cases.
        /// </summary>
        private void UpdateVersion()
        {
            var _updater = new InterviewUpdate.Updater(this);
            if (_updater.IsUpdate())
            {
                _isAutoLogin = false;
                btnLogin.IsEnabled = false;
            }
            else
            {
                _isAutoLogin = true;
            }
            _updater.DoUpdate();
        }

        /// <summary>
        /// Runs after a constructor, so the remember-me box set by InitForm and _isAutoLogin are
        /// final here. An automatic login leaves _alreadyFaded false so a success fades out first;
        /// otherwise it is set true so a later button or Enter login opens Main at once.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsInternetConnected())
            {
                return;
            }
            else
            {
                if (_isAutoLogin && cbRememberLogin.IsChecked == true)
                {
                    _alreadyFaded = false;
                    Login();
                }
                else
                {
                    _alreadyFaded = true;
                }
                return;
            }

        }

        private void btnRegister_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Register reg = new Register();
            reg.Owner = this;
            reg.ShowDialog();
        }

        /// <summary>
        /// Shuts down the whole application rather than only closing this window.
        /// </summary>
        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void btnSearchID_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AccountSearch acc = new AccountSearch();
            acc.Owner = this;
            acc.ShowDialog();
        }

        /// <summary>
        /// Clicking the offline message retries the connectivity check; the result only shows
        /// through the controls.
        /// </summary>
        private void plConnectMsg_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            IsInternetConnected();
        }

        /// <summary>
        /// Switches the window between two states from Util's check. Offline shows the offline
        /// image and the connect message and disables the ID, password, login button and
        /// remember-me box. Online hides the image, shows the login message and enables them all.
        /// </summary>
        private bool IsInternetConnected()
        {
            Util util = new Util();
            bool isInternetCon = util.IsInternetConnected();

            if (isInternetCon == false)
            {
                imgOffline.Visibility = Visibility.Visible;
                plConnectMsg.Visibility = Visibility.Visible;
                plLoginMsg.Visibility = Visibility.Collapsed;

                txtID.IsEnabled = false;
                txtPwd.IsEnabled = false;
                btnLogin.IsEnabled = false;
                cbRememberLogin.IsEnabled = false;

                return isInternetCon;

            }

            imgOffline.Visibility = Visibility.Hidden;
            plLoginMsg.Visibility = Visibility.Visible;
            plConnectMsg.Visibility = Visibility.Collapsed;

            txtID.IsEnabled = true;
            txtPwd.IsEnabled = true;
            btnLogin.IsEnabled = true;
            cbRememberLogin.IsEnabled = true;

            return isInternetCon;
        }

        /// <summary>
        /// Shows the assembly version, then restores credentials from the INI section Login writes.
        /// Both ID and password must be non-empty to tick remember-me, prefill the fields and focus
        /// the login button; otherwise the box is cleared and focus goes to the ID box.
        /// </summary>
        private void InitForm()
        {

            txtVersion.Text = ApplicationAssembly.GetName().Version.ToString();

            IniFile ini = new IniFile();
            string id = ini.IniReadValue("하이버프인터뷰", "ID");
            string pwd = ini.IniReadValue("하이버프인터뷰", "Password");

            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(pwd))
            {
                cbRememberLogin.IsChecked = false;
                txtID.Focus();
            }
            else
            {
                cbRememberLogin.IsChecked = true;
                txtID.Text = id;
                txtPwd.Password = UnprotectStoredPassword(pwd);
                btnLogin.Focus();
            }
        }
        /// <summary>
        /// Encrypts with Windows DPAPI for the current user with no extra entropy and returns
        /// Base64 so the result fits in an INI value; UnprotectStoredPassword must use the same
        /// scope and null entropy to read it back.
        /// </summary>
        private static string ProtectStoredPassword(string password)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses ProtectStoredPassword. Text that is not valid Base64, or that the current
        /// Windows user cannot decrypt, is returned unchanged instead of throwing, so InitForm
        /// fills the password box with the raw INI value.
        /// </summary>
        private static string UnprotectStoredPassword(string stored)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }
        #endregion
        #region Login

        /// <summary>
        /// Looks up the member by exact, case-sensitive ID (BINARY), skipping levels 1 and 9, and
        /// compares pwd, already hashed by the caller, with the stored password. On a match it
        /// returns true with the company index and level. Otherwise it shows an error box and
        /// returns false with both outputs set to zero. A missing row leaves cidx at 0, and that is
        /// what marks the failure.
        /// </summary>
        private bool Login(string id, string pwd, out int companyIdx, out int memberLevel)
        {
            SqlHelper sqlHelper = SqlHelper.GetInstance();

            string query_id = "select c_idx, m_pwd, m_level from member where BINARY m_id= @id and m_level != 1 and m_level != 9";
            //테스터 비활성화 및 대표계정 9 제외
            bool ret = false;
            int cidx = 0;
            string cpwd = "";
            int clevel = 0;

            MySqlParameter[] param = {
                new MySqlParameter("id", id)
                };

            DataTable dt = sqlHelper.ExecuteDataTable(query_id, param);

            // If several rows match, the values of the last row read are kept.
            foreach (DataRow item in dt.Rows)
            {
                cidx = Convert.ToInt32(item["c_idx"].ToString());
                cpwd = item["m_pwd"].ToString();
                clevel = Convert.ToInt32(item["m_level"].ToString());
            }

            //decrypt password             
            if (!string.IsNullOrEmpty(cpwd) && cpwd.Length == 110) //data check
            {
                Util util = new Util();

                #region Aes
                Encryption aesEnc = new Encryption();
                SHA256 sha256 = SHA256.Create();
                byte[] iv = new byte[16];

                // The first two characters serve as key material: their ASCII bytes are hashed
                // with SHA-256 to give a 32-byte key, and the remaining 108 characters go to
                // Encryption.DecryptString. A stored value of any other length is compared with
                // pwd as it is.
                string hashPass = cpwd.Substring(2);
                string headKey = cpwd.Substring(0, 2);
                cpwd = aesEnc.DecryptString(hashPass, sha256.ComputeHash(Encoding.ASCII.GetBytes(headKey)), iv);
                #endregion
            }

            // Success needs a found row (non-zero cidx) and an exact string match between the
            // caller's hash and the stored or decrypted value.
            if (cidx != 0 && pwd == cpwd)
            {
                ret = true;
                companyIdx = cidx;
                memberLevel = clevel;
            }
            else
            {
                WinUIMessageBox.Show("없는 아이디 이거나 로그인 정보가 맞지 않습니다.", "cylerio 인터뷰", MessageBoxButton.OK);

                companyIdx = 0;
                memberLevel = 0;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Enter in the password box submits the form; focus then returns to the ID box whether or
        /// not the login succeeded.
        /// </summary>
        private void txtPwd_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Login();
                txtID.Focus();
            }
        }

        /// <summary>
        /// Drives one login attempt. An empty ID or password ends it silently with nothing
        /// recorded. The trimmed password is hashed with Util.EncryptionSHA256 before the lookup,
        /// while orgPw keeps the trimmed plain text for the remember-me store. failNumber records
        /// the outcome: 2 when no member matched, 3 when the coupon check failed, 0 on success.
        /// </summary>
        private void Login()
        {
            string userid = txtID.Text.Trim();
            string userpwd = txtPwd.Password.Trim();
            string orgPw = txtPwd.Password.Trim();

            if (string.IsNullOrEmpty(userid) || string.IsNullOrEmpty(userpwd))
                return;

            bool isResult = true;
            int failNumber = 0;
            // 비밀번호 암호화
            Util util = new Util();
            userpwd = util.EncryptionSHA256(userpwd);            

            #region Login
            int companyIdx = 0;
            int memberLevel = 0;

            string companyID = "";
            #endregion


            isResult = Login(userid, userpwd, out companyIdx, out memberLevel);

            #region Coupon
            // The coupon check runs only after a member matched, and it shows its own dialogs when
            // it fails.
            if (companyIdx == 0)
            {
                isResult = false;
                failNumber = 2;
            }
            else
            {
                companyID = companyIdx.ToString();

                if (!IsValidSerialNum(companyID, userid))
                {
                    isResult = false;
                    failNumber = 3;
                }
                else
                {
                    IniFile ini = new IniFile();

                    // Credentials are saved or cleared only after both the member and coupon
                    // checks pass, so a failed attempt leaves the INI file as it was.
                    if (cbRememberLogin.IsChecked == true)
                    {
                        ini.IniWriteValue("하이버프인터뷰", "ID", userid);
                        ini.IniWriteValue("하이버프인터뷰", "Password", ProtectStoredPassword(orgPw));
                    }
                    else
                    {
                        ini.IniWriteValue("하이버프인터뷰", "ID", "");
                        ini.IniWriteValue("하이버프인터뷰", "Password", "");
                    }

                    isResult = true;
                    failNumber = 0;
                }
            }
            #endregion

            // The visit is logged and the session values are stored in Data before Main is
            // created.
            if (isResult == true)
            {
                Log(userid, companyID);

                Data.UserID = userid;
                Data.CompanyID = companyID;
                Data.UserLevel = memberLevel;

                // The first success after an automatic login fades the window to 0.3 opacity over
                // 1.5 seconds, and anim_Completed then opens Main. Setting _alreadyFaded before
                // the animation starts keeps a repeated call from starting another fade.
                if (!_alreadyFaded)
                {
                    _alreadyFaded = true;
                    DoubleAnimation anim = new DoubleAnimation(0.3, TimeSpan.FromSeconds(1.5));
                    anim.Completed += anim_Completed;
                    this.BeginAnimation(OpacityProperty, anim);
                }
                else
                {
                    new Main().Show();
                    this.Close();
                }
            }


            // Runs for every attempt that got past the empty check, successful or not. On the
            // immediate path it runs after this window has been closed; on the fade path it runs
            // before the animation ends.
            WriteLoginResult(userid, isResult, failNumber);
        }

        /// <summary>
        /// Decides whether a user may log in, from the newest allowCnt rows of today's login_result
        /// entries for the ID. A row marked count_out = 1, and every older row, is left out,
        /// because that mark ends an earlier lock. The method returns true as soon as the newest
        /// row is a success or any examined row is not a plain failure. When all examined rows are
        /// failures, the account stays locked only while the newest failure is under waitMin
        /// minutes old and the failures reach allowCnt.
        /// </summary>
        public bool CheckLock(int allowCnt, int waitMin, string userid)
        {
            string query = "SELECT idx,login_result, login_reason, date, count_out " +
                            " FROM login_result WHERE " +
                            " DATE(date) = DATE(NOW()) AND login_id = @userid " +
                            " ORDER BY DATE DESC LIMIT " + allowCnt.ToString();

            SqlHelper sqlHelper = SqlHelper.GetInstance();

            MySqlParameter[] param = {
                new MySqlParameter("userid", userid)
                };

            DataTable dt = sqlHelper.ExecuteDataTable(query, param);
            // No attempts today means the account is not locked.
            if (dt.Rows.Count <= 0)
            {
                return true;
            }

            //count_out = 1 행이 있는지 체크
            int max = 0;
            // max becomes the position of the newest reset row, so only attempts after it count;
            // with no reset row all fetched rows count. If the newest row is itself a reset, max
            // is 0, the loop is skipped and the result stays true.
            DataRow[] findrows = dt.Select("count_out = 1");
            if (findrows.Length != 0)
                max = dt.Rows.IndexOf(findrows[0]);
            else
                max = dt.Rows.Count;


            bool ret = true;
            string idx, result;
            idx = result = "";
            DateTime dtmDate;
            System.Collections.Generic.List<DateTime> RetDate = new System.Collections.Generic.List<DateTime>();

            //login_status 값이 false 값이 5번 일치하면 false, true 가 한번이라도 난타나면 true
            for (int i = 0; i < max; i++)
            {
                result = dt.Rows[i]["login_result"].ToString();

                if (i == 0)
                {
                    // The newest row's idx is kept because that row is the one marked when a lock
                    // expires.
                    idx = dt.Rows[i]["idx"].ToString();
                    if (result == "True")
                    {
                        ret = true;
                        break;
                    }
                }

                // A row whose date cannot be parsed, or whose result is not "0", ends the scan
                // with true; only "0" rows extend the run of failures and add their times.
                if (DateTime.TryParse(dt.Rows[i]["date"].ToString(), out dtmDate) == false)
                {
                    ret = true;
                }
                else if (result == "1")
                {
                    ret = true;
                }
                else if (result == "0")
                {
                    ret = false;
                    RetDate.Add(dtmDate);
                }
                else
                {
                    ret = true;
                }
                //allowCnt 이상 이거나 1이 나오면 true    
                if (ret == true)
                    break;
            }

            // Example with allowCnt 5 and waitMin 5: five "0" rows with the newest at 10:00. At
            // 10:03 the expiry time 10:05 is not before now and the count is 5, so the lock
            // message shows and false is returned. At 10:06 the newest row is marked count_out = 1
            // and true is returned, and later scans stop at that row.
            if (ret == false)
            {
                // RetDate[0] holds the newest row's time, because a false result means row 0 was
                // read as a failure.
                if (RetDate[0].AddMinutes(waitMin) < DateTime.Now)
                {
                    query = "UPDATE login_result SET count_out = 1 where idx = @idx ";
                    MySqlParameter[] updateParam = {
                        new MySqlParameter("idx", idx)
                        };
                    sqlHelper.ExecuteNonQuery(query, updateParam);
                    ret = true;
                }
                else if (RetDate.Count < allowCnt)
                {
                    ret = true;
                }
                else
                {
                    MessageBox.Show("비밀번호 오류횟수가 5번 이상 초과되어 5분동안 계정이 잠깁니다.", "cylerio 인터뷰 비즈", MessageBoxButton.OK);

                }
            }

            return ret;
        }

        /// <summary>
        /// Completes the fade path of Login: this window is hidden, Main is shown, then this window
        /// is closed.
        /// </summary>
        private void anim_Completed(object sender, EventArgs e)
        {
            this.Hide();
            new Main().Show();
            this.Close();
        }


        #endregion
        #region buttonEvent

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            Login();
        }
        #endregion
        /// <summary>
        /// Records a successful login. It reads the member's visit count, writes it back plus one
        /// with the current local time, then inserts a login_log row with the same timestamp and
        /// the company index. ExecuteReader must return the count as numeric text, or int.Parse
        /// throws.
        /// </summary>
        private void Log(string id, string companyid)
        {
            SqlHelper sqlHelper = SqlHelper.GetInstance();

            string query = "select m_visit_count from member where m_id= @id";
            MySqlParameter[] selectParam = {
                new MySqlParameter("id", id)
                };
            int visitCount = int.Parse(sqlHelper.ExecuteReader(query, selectParam));
            visitCount++;

            string datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            string query_update = "update member set m_visit_date = @date, m_visit_count = @count where m_id = @id ";
            MySqlParameter[] updateParam = {
                new MySqlParameter("date", datetime),
                new MySqlParameter("count", visitCount.ToString()),
                new MySqlParameter("id", id)
                };
            sqlHelper.ExecuteNonQuery(query_update, updateParam);

            string query_loginlog = "insert into login_log(m_id, date, c_idx) values(@id, @date, @cidx)";
            MySqlParameter[] logParam = {
                new MySqlParameter("id", id),
                new MySqlParameter("date", datetime),
                new MySqlParameter("cidx", companyid)
                };
            sqlHelper.ExecuteNonQuery(query_loginlog, logParam);
        }

        /// <summary>
        /// Validates the company's coupon: the company's serial number leads to a coupon row, and
        /// only the first row is used. With no coupon it shows a message and returns false. An
        /// empty due date means no limit; otherwise today must be strictly before the due date, and
        /// then an empty term also passes. Every failing path shows a dialog and returns false, and
        /// answering Yes also opens the homepage.
        /// </summary>
        private bool IsValidSerialNum(string companyID, string userID)
        {
            SqlHelper sqlHelper = SqlHelper.GetInstance();

            string query = "select c_serial_number from company where c_idx= @cidx ";
            MySqlParameter[] companyParam = {
                new MySqlParameter("cidx", companyID)
                };

            string serialnumber = sqlHelper.ExecuteReader(query, companyParam);

            string query2 = "select cp_due_date, cp_published_date, cp_term from coupon where cp_serial_number= @serial ";
            MySqlParameter[] couponParam = {
                new MySqlParameter("serial", serialnumber)
                };
            DataTable dt = sqlHelper.ExecuteDataTable(query2, couponParam);

            if (dt.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(dt.Rows[0]["cp_due_date"].ToString())) return true;

                DateTime duedate = Convert.ToDateTime(dt.Rows[0]["cp_due_date"].ToString());

                if (DateTime.Compare(DateTime.Today, duedate) < 0)
                {
                    // due date is faster than today, it can  be valid

                    if (string.IsNullOrEmpty(dt.Rows[0]["cp_term"].ToString())) return true;

                    int couponterm = int.Parse(dt.Rows[0]["cp_term"].ToString());

                    string query3 = "select m_resigter_date from member where m_id= @id ";
                    MySqlParameter[] memberParam = {
                        new MySqlParameter("id", userID)
                        };

                    // The member's registration time plus the term in months must still be after
                    // today. Example: with a term of 3 and a registration at midnight on the 10th,
                    // the check passes until the 9th three months later, because reaching the
                    // exact time counts as expired.
                    DateTime registerdate = Convert.ToDateTime(sqlHelper.ExecuteReader(query3, memberParam)).AddMonths(couponterm);

                    if (DateTime.Compare(DateTime.Today, registerdate) < 0)
                    {
                        // register date in a coupon term , it can be valid
                        return true;
                    }
                    else
                    {
                        if (MessageBox.Show("쿠폰이 만료되었습니다. 연장을 원하시면 홈페이지에 문의해주세요", "cylerio 인터뷰", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            Linkhomepage();
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else if (MessageBox.Show("쿠폰의 유효기간이 지났습니다. 홈페이지에 문의해 주세요", "cylerio 인터뷰", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Linkhomepage();
                    return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                MessageBox.Show("유효한 이용권을 가지고 있지 않습니다.");
                return false;
            }
        }

        /// <summary>
        /// UseShellExecute has to be true for Process.Start to pass a URL to the default browser on
        /// .NET Core and later, where it defaults to false.
        /// </summary>
        private void Linkhomepage()
        {
            string url = "https://vendor.example/interview.php";
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
        }


        /// <summary>
        /// Writes one login_result row per attempt, the rows CheckLock reads. Each row holds the
        /// ID, this machine's first IPv4 address (empty if it has none), the boolean result,
        /// failNumber as text and the local time.
        /// </summary>
        private void WriteLoginResult(string id, bool isResult, int failNumber)
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            string UserIP = string.Empty;
            for (int i = 0; i < host.AddressList.Length; i++)
            {
                if (host.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    UserIP = host.AddressList[i].ToString();
                    break;
                }
            }

            SqlHelper sqlHelper = SqlHelper.GetInstance();

            string datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            string query_update = "INSERT INTO login_result (login_id, login_ip, login_result,login_reason, date ) VALUES" +
            " (@id, @ip, @result, @reason, @date); ";
            MySqlParameter[] param = {
                new MySqlParameter("id", id),
                new MySqlParameter("ip", UserIP),
                new MySqlParameter("result", isResult),
                new MySqlParameter("reason", failNumber.ToString()),
                new MySqlParameter("date", datetime)
                };
            sqlHelper.ExecuteNonQuery(query_update, param);
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            string url = "http://pf.kakao.com/_placeholder";
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
        }
        /// <summary>
        /// Reports whether the ID's newest login_log row from today still counts as logged in. No
        /// row, or a login time that cannot be parsed, gives false. A logout time that cannot be
        /// parsed, such as an empty one, gives true. A parsed logout time gives true only while it
        /// is still in the future.
        /// </summary>
        private bool IsActiveUserID(string id)
        {
            //오늘 날짜에 id 값으로 로그인중인 사람이 체크가 있는지를 체크해서, 결과 값을 있으면 true 없으면 false 를 리턴한다.            
            SqlHelper sqlHelper = SqlHelper.GetInstance();

            string query = " SELECT m_id, date, logout_date FROM login_log " +
                          " WHERE DATE(date) = CURDATE() " +
                          " AND m_id = @id  ORDER BY date DESC LIMIT 1 ;";
            MySqlParameter[] param = {
                new MySqlParameter("id", id)
                };

            var dt = sqlHelper.ExecuteDataTable(query, param);

            if(dt == null || dt.Rows.Count <= 0)
            {
                return false;
            }

            string loginDate = dt.Rows[0]["date"].ToString();
            string logoutDate = dt.Rows[0]["logout_date"].ToString();

            if (DateTime.TryParse(loginDate, out DateTime dtmDate))
            {
                if (DateTime.TryParse(logoutDate, out DateTime logoutDateTime))
                {
                    if (logoutDateTime <= DateTime.Now)
                    {
                        //로그아웃 체크는 해제 값이 비었을 때
                        return false;
                    }
                    else
                    {
                        //로그아웃 체크 안되어 있음
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

    }

}
