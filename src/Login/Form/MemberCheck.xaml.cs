/*
 * Admin window listing, for the current company, each account whose latest login was today, with a
 * button to force that session's logout. GetData builds User objects from login_log and binds them
 * to lbUsers, and btnChange_Clicked sets logout_date for the row whose idx is in the button Tag,
 * then calls GetData again. btnDown_Click exports the company's full login history to a CSV file
 * and opens it with the shell.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace ValreVio.Login.Form
{
    /// <summary>
    /// MemberCheck.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MemberCheck : DevExpress.Xpf.Core.ThemedWindow
    {
        /// <summary>
        /// A new collection is built on each GetData call that finds rows; when none are found, the
        /// earlier list stays bound.
        /// </summary>
        public ObservableCollection<User> userList;

        public MemberCheck()
        {
            InitializeComponent();
            GetData();
        }

        private static string Escape(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        private void GetData()
        {
            SqlHelper sh = SqlHelper.GetInstance();
            // The subquery takes each m_id's latest date over the whole table, and the join keeps
            // that row only if it belongs to the current company and falls on today.
            string query = " SELECT l.idx as idx, l.m_id as m_id, l.date as login, l.logout_date as logout FROM login_log l " +
                "  INNER JOIN(SELECT m_id, MAX(date) AS date FROM login_log GROUP BY m_id)  " +
                "       AS max USING(m_id, date)  WHERE l.c_idx = '" + Escape(Data.CompanyID) + "'  AND DATE(l.date) = CURDATE();";

            DataTable dt = sh.ExecuteDataTable(query);
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }

            userList = new ObservableCollection<User>();

            foreach (DataRow dr in dt.Rows)
            {
                User user = new User();
                DateTime loginDate;
                user.ID = dr["m_id"].ToString();
                user.Idx = dr["idx"].ToString();
                // A login value that cannot be parsed leaves the row with an empty state and a
                // hidden button.
                if (DateTime.TryParse(dr["login"].ToString(), out loginDate))
                {
                    user.Login = loginDate.ToString();
                    // A parseable logout date means the session has ended; otherwise the account
                    // is marked as connected and the button keeps its default visibility.
                    if (DateTime.TryParse(dr["logout"].ToString(), out loginDate)) // logout null 체크
                    {
                        user.Use = ""; // 미사용
                        user.visible = Visibility.Hidden;
                    }
                    else
                    {
                        user.Use = "접속중"; // 사용
                    }
                }
                else
                {
                    user.Use = "";
                    user.visible = Visibility.Hidden;
                }
                // 최고관리자 본인 계정 확인
                if (user.ID == Data.UserID)
                {
                    user.ID = "[내계정] " + dr["m_id"].ToString();
                    user.Use = ""; // 미사용
                    user.visible = Visibility.Hidden;
                }
                userList.Add(user);
            }
            lbUsers.ItemsSource = userList;
        }

        /// <summary>
        /// 액셀다운로드
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            SqlHelper sh = SqlHelper.GetInstance();

            // Dates are cast to text in SQL, so the columns are strings and can take the
            // reformatted values written back below.
            string query = "select m_id as 'ID', cast(date as char) as 'Login', cast(logout_date as char) as 'Logout' from  login_log" +
                " where c_idx='" + Escape(Data.CompanyID) + "'";

            DataTable dt = sh.ExecuteDataTable(query);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("로그인 데이터가 없습니다. ", "cylerio 인터뷰 비즈", MessageBoxButton.OK);
                return;
            }
            // Dates are rewritten into the row as "yyyy/MM/dd HH:mm" text, for example 2024/03/05
            // 09:07; the query reads them as text so the columns accept strings.
            foreach (DataRow dr in dt.Rows)
            {

                // A null database value turns into an empty string through ToString, so empty
                // logout dates are left untouched.
                if (dr["Login"] != null && dr["Login"].ToString() != "")
                {
                    DateTime Login = DateTime.Parse(dr["Login"].ToString());
                    string aLogin = Login.ToString("yyyy/MM/dd HH:mm");
                    dr["Login"] = aLogin;

                }
                if (dr["Logout"] != null && dr["Logout"].ToString() != "")
                {
                    DateTime Logout = DateTime.Parse(dr["Logout"].ToString());
                    string aLogout = Logout.ToString("yyyy/MM/dd HH:mm");
                    dr["Logout"] = aLogout;
                }

            }

            // One file per day: a second export on the same day overwrites it through
            // FileMode.Create. The Resume\Log folder is made first when it does not exist yet.
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "Resume\\Log" + "\\로그인기록_" + DateTime.Today.ToString("yyyyMMdd") + ".csv";

            try
            {
                new Util().CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Resume\\Log");

                //생성되어있는 액셀의 경우 오류
                FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);

                //파일에 데이타를 쓰도록 파일스트림을 넘겨주면서 스트림라이터 객체 생성
                StreamWriter sw = new StreamWriter(fileStream, Encoding.UTF8);

                // DataColumn.ToString returns the column name, so the header line is
                // "ID,Login,Logout".
                string header = string.Join(",", dt.Columns.Cast<object>());
                sw.WriteLine(header);
                foreach (DataRow row in dt.Rows)
                {
                    // Each row's values are joined with commas in column order.
                    string dataLine = string.Join(",", row.ItemArray);
                    sw.WriteLine(dataLine);
                }

                //출력스트림을 닫습니다.
                sw.Close();
                fileStream.Close();

                //파일을 즉시 실행해줍니다.
                Process process = new Process();
                // Start the child process.

                process.StartInfo = new ProcessStartInfo(filePath) { UseShellExecute = true };
                // UseShellExecute opens the CSV with the program associated with its extension.
                process.Start();

            }
            catch (Exception ex)
            {
                // Any failure while creating the folder, writing the file or opening it is
                // reported to the user and logged through Util.LogWrite.
                MessageBox.Show("로그인 데이터다운로드에 실패하였습니다. 고객센터에 문의 부탁드립니다. ", "cylerio 인터뷰 비즈", MessageBoxButton.OK);

                Util util = new Util();
                util.LogWrite(ex.ToString());
            }
        }

        /// <summary>
        /// 사용자 변경 - 로그아웃 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Clicked(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("선택한 사용자를 로그아웃하시겠습니까?", "cylerio 인터뷰 비즈", MessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK)
            {
                Button bt = (Button)sender;
                // The Tag value is used as the login_log idx; an empty Tag or empty Content ends
                // the click without a change.
                if (bt.Tag == null || bt.Tag.ToString() == "")
                    return;

                if (bt.Content == null || bt.Content.ToString() == "") return;

                SqlHelper sh = SqlHelper.GetInstance();
                string query = "update login_log set logout_date =now() where idx ='" + Escape(bt.Tag.ToString()) + "' ";

                sh.ExecuteNonQuery(query);
                // Reloads the list so the row shows its new state.
                GetData();

                MessageBox.Show("로그아웃되었습니다. ", "cylerio 인터뷰 비즈", MessageBoxButton.OK);
            }
        }     

        // Login Log 화면에 표출 되는 데이터 정보
        public class User
        {

            /// <summary>
            /// The default Visibility value is Visible, so the button shows unless GetData sets it
            /// to Hidden.
            /// </summary>
            public Visibility visible { get; set; }
            public string Idx { get; set; }
            public string ID { get; set; }
            public string Login { get; set; }
            public string Use { get; set; }

        }

    }
}
