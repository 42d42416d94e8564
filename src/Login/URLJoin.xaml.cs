/*
 * Manages level-2 member accounts, each paired with a company, and lists them in a grid with their
 * name, email and company name. Registering reads the text boxes, checks that the ID is unused,
 * that the passwords match and that no field is empty, and encrypts the password through Util. It
 * then inserts a company row and a member row linked to it by the new company index, and reloads
 * the grid. Deleting marks the selected accounts as level 9 and ends their interviews. The
 * per-editor validators (ID format, password strength, email format and uniqueness) only set error
 * state on the editors, and registration runs its own checks. Every SQL statement is built by
 * string concatenation, with string values passed through EscapeSql and placed inside single
 * quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.WindowsUI;
using MySql.Data.MySqlClient;

namespace ValreVio.Login
{
    /// <summary>
    /// URLJoin.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class URLJoin : ThemedWindow
    {
        /// <summary>
        /// When true, CheckID and CheckEmail accept an ID or email already present in the member
        /// table instead of flagging it as taken.
        /// </summary>
        private bool _update = false;

        /// <summary>
        /// Backing list for gridList; viewList_GetData clears and refills this same instance and
        /// assigns it again as the grid's ItemsSource.
        /// </summary>
        List<Company> _comList = new List<Company>();

        public URLJoin()
        {
            InitializeComponent();

            initForm();

        }


        /// <summary>
        /// The fixed name, phone and email values already satisfy the non-empty check in
        /// btnRegister_Click unless the user clears them. The phone value becomes all zeros once
        /// its dashes are removed.
        /// </summary>
        private void initForm()
        {
            txtName.Text = "CS팀 관리기업";
            txtPhone.Text = "000-0000-0000";
            txtEmail.Text = "temp@temp.temp";

            viewList_GetData();
        }

        /// <summary>
        /// Null becomes an empty string. Other values have quote and backslash characters escaped,
        /// so they cannot end the surrounding single-quoted SQL literal early.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// A List&lt;T&gt; raises no change notifications, so the grid only sees new contents when
        /// ItemsSource is reassigned. Clearing it to null first makes the later assignment of the
        /// same list instance count as a change.
        /// </summary>
        private void viewList_GetData()
        {
            gridList.ItemsSource = null;
            _comList.Clear();

           

            SqlHelper sql = SqlHelper.GetInstance();

            // The subquery returns a name only when the linked company has c_level 2. Otherwise
            // the column is NULL, and DBNull.ToString() below turns it into an empty string. Only
            // members with m_level 2 are listed, so level-9 accounts drop out.
            string commandText = "SELECT m.m_id, m.m_name, m.m_mail, (SELECT c.c_name FROM company AS c WHERE c.c_idx = m.c_idx AND c_level = 2) AS companyName " +
                "FROM member AS m " +
                "WHERE m_level = 2    ";

            System.Data.DataTable table = sql.ExecuteDataTable(commandText);

            // With no rows the grid is left empty, and _comList stays cleared.
            if (table.Rows.Count <= 0)
            {
                gridList.ItemsSource = null;
                return;
            }
            else
            {
                Company co = null;
                foreach (System.Data.DataRow row in table.Rows)
                {
                    co = new Company();

                    co.id = row["m_id"].ToString();
                    co.name = row["m_name"].ToString();
                    co.companyName = row["companyName"].ToString();
                    co.email = row["m_mail"].ToString();

                    _comList.Add(co);
                }

                gridList.ItemsSource = _comList;
            }

        }

        private void btnFinish_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks run in this order: ID lookup, password match, then empty fields. An empty ID is
        /// therefore queried first and only rejected at the empty check. The phone has its dashes
        /// removed before that check, e.g. "010-1234-5678" becomes "01012345678", so a phone made
        /// only of dashes counts as empty.
        /// </summary>
        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            string id = txtID.Text.Trim();
            string pwd = txtPwd.Password.Trim();
            string email = txtEmail.Text.Trim();
            string name = txtName.Text.Trim();
            string phone = txtPhone.Text.Trim().Replace("-","");
            string companyName = txtCompanyName.Text.Trim();


            if (!IsValidID(id))
            {
                WinUIMessageBox.Show("이미 존재하는 아이디 입니다.", "면접 도우미", MessageBoxButton.OK);
                return;
            }

            // Both values are trimmed, so a password typed with trailing spaces matches one typed
            // without them.
            if (!IsMatchPwd(txtPwd.Password.Trim(), txtPwdConfirm.Password.Trim()))
            {
                WinUIMessageBox.Show("비밀번호가 일치하지 않습니다.", "면접 도우미", MessageBoxButton.OK);
                return;
            }

            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(pwd) || string.IsNullOrEmpty(email) ||
               string.IsNullOrEmpty(companyName) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(phone))
            {
                WinUIMessageBox.Show("모든 항목을 입력해주세요", "면접 도우미", MessageBoxButton.OK);
                return;
            }

            // The stored m_pwd is whatever Util.NewEncryption returns for the trimmed password,
            // not the text the user typed.
            Util u = new Util();
            pwd = u.NewEncryption(pwd);

            InsertData(id, pwd, email, companyName, name, phone);
        }

        /// <summary>
        /// Enter moves keyboard focus to the next element in tab order, and marking the event
        /// handled stops other handlers from also acting on the key.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Looks for an existing level-2 company with the same name and stops when ExecuteScalar
        /// reports more than zero. Otherwise it inserts the company, then the member linked to it.
        /// </summary>
        private void InsertData(string id, string pwd, string email, string companyName, string name, string phone)
        {
            SqlHelper sql = SqlHelper.GetInstance();

            string commandText;

            commandText = @"SELECT * FROM `company` WHERE c_name = '" + EscapeSql(companyName) + "' AND c_level = 2";

            if (sql.ExecuteScalar(commandText) > 0)
            {
                WinUIMessageBox.Show("중복된 아이디입니다.", "면접 도우미", MessageBoxButton.OK);
                return;
            }

            string dt, exdt;
            // Both timestamps use MySQL's DATETIME text format. The expiry is exactly 90 days
            // after the registration time, at the same time of day.
            dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            exdt = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd HH:mm:ss");
            
            // Running SELECT last_insert_id() in the same command keeps it on the same MySQL
            // connection as the insert. last_insert_id is per connection, so ExecuteScalar gets
            // the new company's c_idx.
            commandText = "insert into company(c_name, c_serial_number, c_level, c_resigter_date, c_expire_date) values ('" + EscapeSql(companyName) + "', 'CSBLVisor', '2', '"+ dt + "','"+ exdt + "'); SELECT last_insert_id(); ";

            int idx = sql.ExecuteScalar(commandText);

            // m_level 2 makes the new account show up in viewList_GetData's list. The three
            // agreement flags and the visit count start at 1, and m_pwd_last_change is set to the
            // current time.
            commandText = "insert into member (c_idx, m_id, m_pwd, m_mobile, m_mail, m_agree_service, m_agree_sms " +
          ", m_agree_email, m_visit_count, m_name, m_pwd_last_change, m_level) values" +
          "( '" + idx + "','" + EscapeSql(id) + "','" + EscapeSql(pwd) + "','" + EscapeSql(phone) + "','" + EscapeSql(email) + "', 1, 1, 1, 1, '" + EscapeSql(name) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' , '2'); ";

            // Only the member insert's affected-row count decides which message is shown. The
            // company row inserted above is not removed in either branch.
            if (sql.ExecuteNonQuery(commandText) > 0)
            {
                MessageBox.Show("인터뷰의 링크생성을 위한 계정이 생성 되었습니다.", "면접 도우미", MessageBoxButton.OK);

                viewList_GetData();

            }
            else
            {
                MessageBox.Show("계정생성이 실패하였습니다.\n개발팀에게 문의해주세요.", "면접 도우미", MessageBoxButton.OK);
            }

        }

        /// <summary>
        /// Reuses the company from Data.CompanyID, updating it in place, or inserts a new company
        /// and reads its index through last_insert_id. ChangePwdModifyDate must run before the
        /// member update, because it compares the new password with the stored m_pwd. After the
        /// update they would always be equal and the change date would never move. On success the
        /// index is written back to Data.CompanyID, so a later call takes the update branch.
        /// </summary>
        private void UpdateData(string pwd, string phone, string email, string address, string businessNum, string
            companyName, int isServiceAgree, int isSMSAgree, int isMailAgree, string name, string companySerialNum)
        {
            SqlHelper sql = SqlHelper.GetInstance();

            int idx = 0;
            string commandText = "";
            string cIdx = Data.CompanyID;

            string dt, exdt;
            dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            exdt = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd HH:mm:ss");

            phone = phone.Replace("-", "");

            if (cIdx != "")
            {

                commandText = "update company set c_name = '" + EscapeSql(companyName) + "', c_number='" + EscapeSql(businessNum) + "', c_serial_number = '" + EscapeSql(companySerialNum) + "', c_resigter_date='" + dt + "', c_expire_date = '" + exdt + "' where c_idx='" + EscapeSql(cIdx) + "'; ";

                sql.ExecuteNonQuery(commandText);

                // Convert.ToInt32 throws FormatException if CompanyID is not a plain integer.
                idx = Convert.ToInt32(cIdx);
            }
            else
            {
                // Unlike InsertData, this insert also stores the address and business number and
                // sets no c_level.
                commandText = "insert into company(c_name, c_number, c_address, c_serial_number, c_resigter_date, c_expire_date) values ('" + EscapeSql(companyName) + "','" + EscapeSql(businessNum) + "','" + EscapeSql(address) + "','" + EscapeSql(companySerialNum) + "','" + dt + "','" + exdt + "' );" +
               "SELECT last_insert_id(); ";

                idx = sql.ExecuteScalar(commandText);
            }

            //새로운 비밀번호일 경우 수정 일자 변경
            ChangePwdModifyDate(pwd);


            // The member row is matched by the current user's ID and linked to the company above.
            commandText = "update member set " +
                 "m_pwd= '" + EscapeSql(pwd) + "', " +
                 "m_mobile= '" + EscapeSql(phone) + "', " +
                 "m_mail= '" + EscapeSql(email) + "', " +
                 "m_agree_service= '" + isServiceAgree + "'," +
                 "m_agree_sms= '" + isSMSAgree + "' ," +
                 "m_agree_email= '" + isMailAgree + "'," +
                 "m_visit_count= 1, " +
                 "m_name= '" + EscapeSql(name) + "', " +
                 "c_idx= '" + idx + "' where m_id = '" + EscapeSql(Data.UserID) + "'; ";

            // When no member row matches Data.UserID, nothing is shown and the window stays open.
            if (sql.ExecuteNonQuery(commandText) > 0)
            {
                MessageBox.Show("계정정보가 업데이트되었습니다.", "면접 도우미", MessageBoxButton.OK);
                Data.CompanyID = idx.ToString();


                this.Close();
            }

        }

        //비밀번호가 바뀐 경우 디비에서 비밀번호 변경일자 수정
        private void ChangePwdModifyDate(string newPwd)
        {
            // Reads the current row for Data.UserID and returns without changes when there is no
            // such row.
            SqlHelper sql = SqlHelper.GetInstance();
            string commandText = "select m_idx, m_pwd  from member where m_id='" + EscapeSql(Data.UserID) + "'";
            System.Data.DataTable table = sql.ExecuteDataTable(commandText);

            if (table == null || table.Rows.Count <= 0)
                return;

            // The change date moves only when the new value differs from the stored one, so saving
            // the same password again keeps the earlier date.
            if (!string.Equals(newPwd, table.Rows[0]["m_pwd"].ToString()))
            {
                string dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                commandText = "update member set  m_pwd_last_change='" + dt + "' where m_id='" + EscapeSql(Data.UserID) + "';";
                sql.ExecuteDataTable(commandText);
            }
        }

        /// <summary>
        /// Ordinal string equality. Two empty passwords match here and are rejected later by the
        /// empty-field check in btnRegister_Click.
        /// </summary>
        private bool IsMatchPwd(String pwd1, String pwd2)
        {
            if (pwd1 == pwd2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Counts members at every level, including accounts set to level 9 by btnDelete_Click, so
        /// the ID of a deleted account still counts as taken.
        /// </summary>
        private bool IsValidID(string id)
        {
            SqlHelper sql = SqlHelper.GetInstance();

            string commandText = @"select count(m_idx) from member where m_id='" + EscapeSql(id) + "' ";
            if (sql.ExecuteScalar(commandText) > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The regex allows 1 to 100 ASCII letters or digits, and the length test raises the
        /// minimum to 5. For example "abcd" fails and "abcd1" passes.
        /// </summary>
        private bool IsValidIDFormat(string id)
        {
            bool regx;
            //정규식 체크 - 영문자 또는 숫자만 허용, 5자 이상
            regx = System.Text.RegularExpressions.Regex.IsMatch(id, "^[0-9a-zA-Z]{1,100}$");

            if (id.Length > 4 & regx)
                return true;

            return false;
        }

        private bool IsValidEmail(string email)
        {
            string pattern = @"[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?";

            return Regex.IsMatch(email, pattern);
        }

        /// <summary>
        /// True when no member at any level already uses this email.
        /// </summary>
        private bool IsCheckEmail(string email)
        {
            SqlHelper sql = SqlHelper.GetInstance();

            string commandText = @"select count(m_idx) from member where m_mail='" + EscapeSql(email) + "' ";
            if (sql.ExecuteScalar(commandText) > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires a letter of either case, a digit, one of the listed special characters and at
        /// least 8 characters, with no upper length limit. "abc12345" fails for lacking a special
        /// character, while "abc1234!" passes.
        /// </summary>
        private bool IsValidPwd(string pwd)
        {
            Regex LowerRegex = new Regex("[a-z]");
            Regex UpperRegex = new Regex("[A-Z]");
            Regex IntRegex = new Regex("[0-9]");
            Regex specialRegex = new Regex("[~!@\\#$%^&*\\()\\=+|\\\\/:;?\"<>']");

            if (LowerRegex.IsMatch(pwd) || UpperRegex.IsMatch(pwd))
            {
                if (IntRegex.IsMatch(pwd) && specialRegex.IsMatch(pwd) && (pwd.Length >= 8))
                {
                    // succes case
                    return true;
                }
            }

            //fail case
            return false;
        }


        /// <summary>
        /// Returns the literal "nodata" when ExecuteReader yields an empty string.
        /// </summary>
        private string getCompanyName(string cnumber)
        {
            SqlHelper sql = SqlHelper.GetInstance();

            string commandText = @"select c_name from company where c_number='" + EscapeSql(cnumber) + "' ";
            string comname = sql.ExecuteReader(commandText);
            if (comname != "")
            {
                return comname;
            }

            return "nodata";
        }

        /// <summary>
        /// Format is checked first, so the database is only queried for well-formed addresses. The
        /// uniqueness result is ignored while _update is true.
        /// </summary>
        private void CheckEmail(String email, ValidationEventArgs e)
        {
            if (IsValidEmail(email))
            {
                if (IsCheckEmail(email) || _update)
                {
                    e.IsValid = true;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                    e.ErrorContent = @"";
                }
                else
                {
                    e.IsValid = false;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                    e.ErrorContent = @"이미 등록된 이메일입니다.";
                }
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = @"잘못된 이메일 형식입니다.";
            }
        }

        /// <summary>
        /// Only ever marks the value invalid. When no special character is found, the validation
        /// args are left as they arrived. The character set is the same one IsValidPwd requires.
        /// </summary>
        private void CheckName(String name, ValidationEventArgs e)
        {
            Regex regex = new Regex("[~!@\\#$%^&*\\()\\=+|\\\\/:;?\"<>']");
            if (regex.IsMatch(name))
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = @"특수문자를 제거해주세요";
            }
        }

        /// <summary>
        /// A valid password clears the error by setting ErrorType.Default and empty ErrorContent.
        /// </summary>
        private void CheckPwd(string pwd, ValidationEventArgs e)
        {
            if (IsValidPwd(pwd))
            {
                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                e.ErrorContent = @"";
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = @"영문/숫자/특수문자 8~20자";
            }
        }

        /// <summary>
        /// The database lookup runs only after the format check passes, as in CheckEmail.
        /// </summary>
        private void CheckID(string id, ValidationEventArgs e)
        {
            if (IsValidIDFormat(id))
            {
                if (IsValidID(id) || _update)
                {
                    e.IsValid = true;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default;
                    e.ErrorContent = @"";
                }
                else
                {
                    e.IsValid = false;
                    e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                    e.ErrorContent = @"이미 사용중인 아이디입니다.";
                }

            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
                e.ErrorContent = @"영문자와 숫자로된 5자이상, 10자이하 값을 입력해주세요.";
            }
        }

        /// <summary>
        /// One handler shared by several editors, dispatched on the control's Name. It validates
        /// the editor's trimmed EditText rather than e.Value, and e.Value is only used to skip null
        /// values. Editors with other names, such as the phone, company name and confirmation
        /// fields, get no check here.
        /// </summary>
        private void txt_Validate(object sender, ValidationEventArgs e)
        {
            if (e.Value == null) return;

            Control control = sender as Control;

            if (control == null) return;

            if (control.Name == "txtID")
            {
                CheckID(txtID.EditText.Trim(), e);
            }
            else if (control.Name == "txtName")
            {
                CheckName(txtName.EditText.Trim(), e);
            }
            else if (control.Name == "txtPwd")
            {
                CheckPwd(txtPwd.EditText.Trim(), e);
            }
            else if (control.Name == "txtEmail")
            {
                CheckEmail(txtEmail.EditText.Trim(), e);
            }
        }

        //링크 생성용 계정 삭제 및 해당 면접 종료
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Each account is removed by setting m_level to 9, not by deleting the row, which
            // hides it from the level-2 list. Its final_interview rows are also given an end date.
            // Each item runs as separate statements with no transaction.
            if (gridList.SelectedItems.Count > 0)
            {
                Window owner = null;
                MessageBoxResult result = ThemedMessageBox.Show(owner, "면접 도우미", "삭제했을 경우 해당 아이디로 만든 URL로 지원자는 면접을 볼 수 없습니다.\n선택하신 아이디를 삭제 하시겠습니까? ", MessageBoxButton.YesNo, null, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    // The grid is bound to List<Company>, so every selected item casts to Company.
                    // The selection is copied to a list before the refresh at the end replaces the
                    // grid's source.
                    IEnumerable<Company> items = gridList.SelectedItems.Cast<Company>();
                    var itemsList = items.ToList();

                    foreach (var item in itemsList)
                    {
                        SqlHelper sql = SqlHelper.GetInstance();

                        string id = item.id.ToString();

                        string commandText;

                        commandText = @"update member set m_level = 9 where m_id ='" + EscapeSql(id) + "'";

                        //level에 9를 넣어 계정을 삭제한다
                        sql.ExecuteNonQuery(commandText);

                        string etiDt;

                        // One day before now, so the interview end date is already in the past
                        // when it is written.
                        etiDt = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");

                        commandText = @"update final_interview set f_end_date = '" + etiDt + "' where f_writer ='" + EscapeSql(id) + "'";

                        sql.ExecuteNonQuery(commandText);
                    }

                    ThemedMessageBox.Show("면접 도우미", itemsList.Count.ToString() + "명의 지원자 정보가 삭제되었습니다.");
                    viewList_GetData();
                }

                else
                {
                    // Choosing No only marks the click as handled and changes nothing.
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                WinUIMessageBox.Show("삭제를 원하는 회사를 선택해 주세요.");
            }
        }

        /// <summary>
        /// Returns when the grid has no current row. Otherwise the explicit cast throws if the
        /// current item is not a Company.
        /// </summary>
        private void view_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (gridList.CurrentItem == null)
                return;

            Company c = (Company)gridList.CurrentItem;
        }
    }
    /// <summary>
    /// Row model for gridList. id holds m_id, which btnDelete_Click uses to find the member and
    /// interview rows to update.
    /// </summary>
    public class Company
    {
        public string id { get; set; }
        public string name { get; set; }
        public string companyName { get; set; }
        public string email { get; set; }
    }
}
