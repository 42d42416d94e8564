/*
 * Hosts the main ribbon window. On construction it sets up a desktop notification service, greets
 * the signed-in user, shows or hides two items by user level, loads an elite view into gridMain
 * and sizes the window. Ribbon handlers either swap the single view hosted in gridMain or open
 * modal forms. Two handlers export company-scoped query results to a dated UTF-8 text file under
 * the application's Resume\Log folder and open it through the shell. Session state lives in the
 * static Data class, keyed by CompanyID, and a network address change ends the session and returns
 * to the Account window.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Core;
using HtmlAgilityPack;
using ValreVio.Applicant;
using ValreVio.Elite.Form;
using ValreVio.Interview.Form;
using ValreVio.Login;
using ValreVio.Login.Form;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ValreVio.Direct.Form;
using System.Diagnostics;
using System.IO;

namespace ValreVio
{
    /// <summary>
    /// Main.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class Main : ThemedWindow
    {
        /// <summary>
        /// Created in SetNotification, which Init calls before ShowMessage; ShowMessage would hit a
        /// null service if that order were swapped.
        /// </summary>
        NotificationService _notice;
        public Main()
        {
            InitializeComponent();
            // Init runs after InitializeComponent because it reads named ribbon items, gridMain
            // and the MessageTemplate resource defined in the XAML.
            Init();
        }

        private void bAdd_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // gridMain holds one view at a time: each view-switching handler clears it before
            // adding the new control, so the previous view is dropped.
            gridMain.Children.Clear();
            JobLogin wpJob = new JobLogin();
            gridMain.Children.Add(wpJob);
        }

        private void btnCreateInterview_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            Add frmAdd = new Add();
            frmAdd.ShowDialog();
        }

        private void btnManageInterview_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            Modify frmModify = new Modify();
            // Setting Owner ties the modal form to this window; ShowDialog blocks until the form
            // closes.
            frmModify.Owner = this;
            frmModify.ShowDialog();
        }

        private void btnUserInfo_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            Register frmRgs=new Register();
            frmRgs.Owner = this;
            frmRgs.ShowDialog();
        }

        private void btnLogDown_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            SqlHelper sql = SqlHelper.GetInstance();
            // Reads the login_log rows for the current company; both dates are cast to text, so
            // the loop below reparses and reformats them.
            string query = "select m_id as '아이디', cast(date as char) as '로그인', cast(logout_date as char) as '로그아웃' from " +
                " login_log where c_idx='"+Data.CompanyID+"'";

            DataTable dataTable = sql.ExecuteDataTable(query);

            // A null result is treated like an empty one: a message is shown and no file is
            // written.
            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                MessageBox.Show("로그인 데이터가 없습니다. ", "cylerio 인터뷰");

                return;
            }
           
            // Both date columns are rewritten in place as strings, for example 2024-03-05 14:30
            // becomes "2024/03/05 14:30". Empty or null cells are left untouched.
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr["로그인"] != null && dr["로그인"].ToString() != "")
                {
                    // Parsing uses the current culture and runs before the try block below.
                    DateTime temp= DateTime.Parse(dr["로그인"].ToString());
                    var strResult = temp.ToString("yyyy/MM/dd HH:mm");
                    dr["로그인"] = strResult;
                }

                if (dr["로그아웃"] != null && dr["로그아웃"].ToString() !="")
                {
                    DateTime temp = DateTime.Parse(dr["로그아웃"].ToString());
                    var strResult = temp.ToString("yyyy/MM/dd HH:mm");
                    dr["로그아웃"] = strResult;
                }
            }

            // BaseDirectory ends with a separator, so the folder becomes <base>Resume\Log, and the
            // file name carries today's yyyyMMdd stamp.
            string localPath = AppDomain.CurrentDomain.BaseDirectory + "Resume\\Log";
            string txtPath = localPath + "\\로그인기록_" + DateTime.Today.ToString("yyyyMMdd") + ".txt";

            try
            {
                new Util().CreateDirectory(localPath);
                // FileMode.Create overwrites an export already written on the same day.
                FileStream fs = new FileStream(txtPath, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);

                // The header line is the column names joined with " | ", followed by one line per
                // row in column order.
                string line = string.Join(" | ", dataTable.Columns.Cast<object>());
                sw.WriteLine(line);

                foreach (DataRow dr in dataTable.Rows)
                {
                    // Empty cells are kept here, so every line has three fields; a null logout
                    // shows as an empty field between separators.
                    line = string.Join(" | ", dr.ItemArray);
                    sw.WriteLine(line);
                }

                sw.Close();
                fs.Close();
                // UseShellExecute opens the file with whatever application the shell associates
                // with .txt.
                Process.Start(new ProcessStartInfo(txtPath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // Any failure while creating the folder, writing or opening the file lands here;
                // the full exception text goes to Util.LogWrite.
                ThemedMessageBox.Show(null, "cylerio 인터뷰", "로그인 데이터다운로드에 실패하였습니다. 고객센터에 문의 부탁드립니다.", MessageBoxButton.OK);
                Util util = new Util();
                util.LogWrite(ex.ToString());
                
                return;
            }
        }

        private void btnMemberInfo_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            MemberCheck form = new MemberCheck();
            form.Owner = this;
            form.ShowDialog();

        }
        private void btnSysLogDown_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            SqlHelper sql = SqlHelper.GetInstance();
            // Builds one activity log from six company-scoped tables, each mapped onto the same
            // four columns (date, fixed log label, content, writer id) so UNION can stack them;
            // UNION also drops rows that are exact duplicates.
            string query = "select date as '날짜', '면접 요청' as '로그명' , CONCAT(ap_site, '_', ap_title, '_', ap_name) as '내용', ap_writer as '아이디'  from " +
                " applicant where c_idx='" + Data.CompanyID + "'"+
                " UNION " +
                " select date as '날짜', '지원자 직접입력' as '로그명' , CONCAT(ap_site, '_', ap_title, '_', ap_name) as '내용', ap_writer as '아이디'  from " +
                " applicant_direct where c_idx='" + Data.CompanyID + "'" +
                " UNION " +
                " select e_date as '날짜', '지원자 인재상' as '로그명', CONCAT(e_category) as '내용', e_writer as '아이디'  from " +
                " elite where c_idx='" + Data.CompanyID + "'" +
                " UNION " +
                " select date as '날짜', '인터뷰 카테고리' as '로그명', CONCAT(ic_category) as '내용', ic_writer as '아이디'  from " +
                " interview_category where c_idx = '" + Data.CompanyID + "'"+
                " UNION " +
                " select f_date as '날짜', '요청한 인터뷰 질문' as '로그명', CONCAT(f_q_list) as '내용', f_writer as '아이디'  from " +
                " final_interview where c_idx = '" + Data.CompanyID + "'" +
                " UNION " +
                " select i_date as '날짜', '질문 템플릿' as '로그명', CONCAT(i_title) as '내용', i_writer as '아이디'  from " +
                " interview where c_idx = '" + Data.CompanyID + "'";

            DataTable dataTable = sql.ExecuteDataTable(query);
            // The question log comes through the instance returned by GetInstanceNewApp(true); its
            // table keys the company by com_idx and has no writer, so that column is an empty
            // string.
            sql = SqlHelper.GetInstanceNewApp(true);
            string queryQuestion = "SELECT que_reg_date as '날짜', '질문 생성' as '로그명', CONCAT(TRIM(que_question)) as '내용', '' as '아이디'  from " +
                " iv_question where com_idx = " + Data.CompanyID;
            DataTable otherData = sql.ExecuteDataTable(queryQuestion);
            // If both results exist, Merge appends the question rows by matching column names; if
            // only the question rows exist, they become the result; if the question result is
            // null, the first result stands as is, possibly null.
            if (otherData != null && dataTable != null)
            {
                dataTable.Merge(otherData);
            }
            else if (otherData != null && dataTable == null)
            {
                dataTable = otherData;
            }

            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                MessageBox.Show("로그 데이터가 없습니다. ", "cylerio 인터뷰");

                return;
            }
            string localPath = AppDomain.CurrentDomain.BaseDirectory + "Resume\\Log";
            string txtPath = localPath + "\\시스템로그인기록_"+DateTime.Today.ToString("yyyyMMdd")+".txt";

            try
            {
                new Util().CreateDirectory(localPath);
                FileStream fs = new FileStream(txtPath, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);

                string line = string.Join(" | ", dataTable.Columns.Cast<object>());
                sw.WriteLine(line);

                foreach (DataRow dr in dataTable.Rows)
                {
                    // Empty values are dropped before joining, so a question row whose writer is
                    // '' is written with three fields instead of four, as "date | label |
                    // content".
                    line = string.Join(" | ", dr.ItemArray.Cast<object>().Where(s => !string.IsNullOrEmpty(s.ToString())));
                    sw.WriteLine(line);
                }

                sw.Close();
                fs.Close();
                Process.Start(new ProcessStartInfo(txtPath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // Same failure message and logging as the login export.
                ThemedMessageBox.Show(null, "cylerio 인터뷰", "로그인 데이터다운로드에 실패하였습니다. 고객센터에 문의 부탁드립니다.", MessageBoxButton.OK);
                Util util = new Util();
                util.LogWrite(ex.ToString());

                return;
            }
        }

        private void btnInterview_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            gridMain.Children.Clear();
            Applicant.Form.InterviewList wpInterview = new Applicant.Form.InterviewList();
            gridMain.Children.Add(wpInterview);
        }

        private void btnInsert_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            gridMain.Children.Clear();
            // The direct-entry view starts from an empty applicant list.
            MainViewDirect wpMainDirect = new MainViewDirect(new List<Applicant.Applicant>());
            gridMain.Children.Add(wpMainDirect);
        }

        private void btnViewElite_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            gridMain.Children.Clear();
            // Passes null, the same argument Init uses for the startup view; btnAlarm_Click passes
            // the alarm's list instead.
            MainViewElite wpMainElite = new MainViewElite(null);
            gridMain.Children.Add(wpMainElite);
        }

        private void btnCreateElite_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            AddElite addElite = new AddElite(null,false);
            addElite.ShowDialog();
        }

        private void btnEditElite_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            ModifyElite modifyElite = new ModifyElite();
            modifyElite.ShowDialog();
        }

        private void btnHomepage_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // Opens the web page in the default browser through the shell.
            Process.Start(new ProcessStartInfo("https://www.tallerex.com/interview.php") { UseShellExecute = true });
        }

        private void btnLogout_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            Util util = new Util();
            // The logout goes through Util before this window closes.
            util.Logout();
            this.Close();
        }

        private void btnAlarm_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            Elite.Form.Alarm wpAlarm = new Elite.Form.Alarm();
            // ShowDialog returns bool?; only true takes the early exit, while false or null go on
            // to show the alarm's list.
            var bResult=wpAlarm.ShowDialog();
            
            if (bResult == true)
            {
                alarm.Glyph = new BitmapImage(new Uri(@"Images/Icon/bell_deactivate.png",
                  UriKind.Relative));
                return;
            }
            // _eliteList is read after the dialog has closed and handed to a new MainViewElite
            // that replaces the current view.
            var eliteList = wpAlarm._eliteList;

            gridMain.Children.Clear();
            MainViewElite wpMainElite = new MainViewElite(eliteList);
            gridMain.Children.Add(wpMainElite);
            // Both paths end by switching the bell glyph to the inactive icon.
            alarm.Glyph = new BitmapImage(new Uri(@"Images/Icon/bell_deactivate.png",
                UriKind.Relative));
        }

        private void btnCreateURLInterview_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            gridMain.Children.Clear();
            URLCreate wpInterview = new URLCreate();
            gridMain.Children.Add(wpInterview);
        }

        private void URLJoin_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            URLJoin frmUrlJoin = new URLJoin();
            frmUrlJoin.Owner = this;
            frmUrlJoin.ShowDialog();

        }

        private void btnCreateCoupon_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            CreateCoupon form = new CreateCoupon();
            form.Owner = this;
            form.ShowDialog();
        }

        private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // NetworkChange is a static event, so the handler stays attached until
            // AddressChangedCallback removes it.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(AddressChangedCallback);
        }

        private void AddressChangedCallback(object sender, EventArgs e)
        {
            // Unsubscribing first means this window reacts to at most one address change; removing
            // with a new delegate works because delegates to the same method and target compare
            // equal.
            NetworkChange.NetworkAddressChanged -= new NetworkAddressChangedEventHandler(AddressChangedCallback);
            // The session is ended only when a network is reported available after the change;
            // otherwise nothing further happens.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // NetworkAddressChanged is raised on a background thread, so window work is
                // marshalled to the UI thread with Invoke.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)(() =>
                {
                    // 로그아웃 처리, as Util.Logout does, so the new sign-in starts without this session
                    new Util().SetLogout();
                    // Clearing the static session values keeps later queries from reusing this
                    // company id and user.
                    Data.CompanyID = "";
                    Data.UserID = null;

                    // Account is shown before any window is closed, so the application still has
                    // an open window when this one goes.
                    Account frmAccount = new Account();
                    frmAccount.Show();
                    // Every other open window except one titled "cylerio 인터뷰 Biz" is closed;
                    // the new Account window stays, and this window is closed once, below.
                    foreach (Window destroyWin in Application.Current.Windows)
                    {
                        if (destroyWin != frmAccount && destroyWin != this && destroyWin.Title != "cylerio 인터뷰 Biz")
                        {
                            destroyWin.Close();
                        }
                    }
                    this.Close();
                    return;
                }));
            }
        }

        private void Init()
        {
            SetNotification();
            ShowMessage("cylerio 인터뷰", Data.UserID + "님 반갑습니다! ");

            // Level 10 is the only level that sees the URL join and coupon creation items.
            if (Data.UserLevel == 10)
            {
                URLJoin.IsVisible = true;
                createCoupon.IsVisible = true;
            }
            else
            {
                URLJoin.IsVisible = false;
                createCoupon.IsVisible = false;
            }


            ribbonMain.SelectedPage = ribbonCategory.Pages[0];

            // The elite view is the startup content of gridMain; later handlers replace it.
            MainViewElite wpMainElite = new MainViewElite(null);
            gridMain.Children.Add(wpMainElite);
            SetWindowSize();
        }

        private void SetWindowSize()
        {
            
            // Together the two branches maximize whenever the screen's maximized width is below
            // Width + 80. With Width 1850, a 1920 screen gives 1920 < 1930, so it is maximized; a
            // 2560 screen keeps the normal size, centered.
            var value_width = SystemParameters.MaximizedPrimaryScreenWidth;
            if (value_width <= this.Width)
            {
                this.WindowState = WindowState.Maximized;
            }
            else if (value_width > this.Width && value_width < this.Width + 80)
            {
                this.WindowState = WindowState.Maximized;
            }
            // 가운데 
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        private void SetNotification()
        {
            _notice = new NotificationService();

            // The as cast yields null if the resource is not a DataTemplate; FindResource throws
            // if the key is missing.
            var template = FindResource("MessageTemplate") as DataTemplate;
             
            // The same id and name are passed to ShellHelper.TryCreateShortcut below, which
            // creates the shortcut tied to that id.
            _notice.ApplicationId = "TallerexInterview";
            _notice.ApplicationName = "TallerexInterview";
            _notice.UseWin8NotificationsIfAvailable = true;
            _notice.CreateApplicationShortcut = true;
            _notice.CustomNotificationTemplate = template;
            // Custom notifications stay two seconds, stack at the bottom right, and at most ten
            // are visible at once.
            _notice.CustomNotificationDuration = TimeSpan.FromSeconds(2);
            _notice.CustomNotificationPosition = DevExpress.Mvvm.UI.NotificationPosition.BottomRight;
            _notice.CustomNotificationVisibleMaxCount = 10;

            DevExpress.Data.ShellHelper.TryCreateShortcut(_notice.ApplicationId, _notice.ApplicationName, null);
        }

        private void ShowMessage(string caption, string content)
        {
            // MessageModel is the data for MessageTemplate; its Caption, Content and Time
            // properties are what the template can bind to.
            var model = new MessageModel();
            model.Caption = caption;
            model.Content = content;
            // Time text uses DateTime.Now in the current culture's default format.
            model.Time = string.Format("시각 : {0}", DateTime.Now);
            // ShowAsync is not awaited, so the constructor goes on while the greeting is
            // displayed.
            _notice.CreateCustomNotification(model).ShowAsync();

        }
    }
}
