/*
 * Lists the rows of the coupon table in a grid and lets the user create and delete coupons.
 * GetData refills the shared _comList and binds it to the grid. It runs in the constructor and
 * again after each successful insert or confirmed delete. Creating a coupon goes through
 * btnRegister_Click, which checks the inputs, asks IsValidName whether the serial number is still
 * free, and only then calls InsertData. Separate validation handlers flag bad name and number
 * input in the editors, and Enter moves focus from field to field.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Linq;
using System.Timers;
using System.Data;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.WindowsUI;
using MySql.Data.MySqlClient;

namespace ValreVio.Interview.Form
{
    /// <summary>
    /// One grid row, with every value kept as text. A NULL column turns into an empty string,
    /// because DBNull converts to "".
    /// </summary>
    public class Coupon
    {
        public string name { get; set; }
        public string date { get; set; }
        public string term { get; set; }
        public string count { get; set; }
        public string dueDate { get; set; }
        public string eventName { get; set; }
        public string memo { get; set; }

    }
    public partial class CreateCoupon : ThemedWindow
    {
        /// <summary>
        /// The grid's backing list. GetData clears and refills this same instance on each reload
        /// instead of creating a new list.
        /// </summary>
        private List<Coupon> _comList = new List<Coupon>();

        public CreateCoupon()
        {
            InitializeComponent();
            this.dateStart.EditValue = DateTime.Now;
            GetData();
        }
        private void GetData()
        {
            // The grid is unbound before the shared list is cleared. Setting ItemsSource again at
            // the end then hands the grid the refilled list as a new assignment.
            this.gridList.ItemsSource = null;
            _comList.Clear();
            SqlHelper hlp = SqlHelper.GetInstance();
           
            // Newest published coupons come first.
            string sql = "SELECT * FROM coupon ORDER BY cp_published_date desc";

            DataTable dt = hlp.ExecuteDataTable(sql);
            // When there are no rows, the grid stays unbound and _comList stays empty from the
            // Clear above.
            if (dt.Rows.Count > 0) { }
            else
            {
                this.gridList.ItemsSource = null;
                return;
            }
            Coupon comData = null;
               
            foreach (DataRow row in dt.Rows)
            {
                comData = new Coupon();
                // The serial number is shown as the coupon name. It is also the key that delete
                // and the duplicate check match on.
                comData.name = row["cp_serial_number"].ToString();
                comData.count = row["cp_cnt"].ToString();
                comData.date = row["cp_published_date"].ToString();
                comData.dueDate = row["cp_due_date"].ToString();
                comData.eventName = row["cp_event_name"].ToString();
                comData.memo = row["cp_memo"].ToString();
                comData.term = row["cp_term"].ToString();
                _comList.Add(comData);
            }
            this.gridList.ItemsSource = _comList;
        }
        private void btnFinish_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void view_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.gridList.CurrentItem == null)
                return;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (this.gridList.SelectedItems.Count > 0)
            {
                // Nothing is deleted unless the user answers Yes.
                if (ThemedMessageBox.Show(null, "면접 관리자", "삭제했을 경우 해당 이용권의 소유자는 서비스를 이용할수 없습니다.\n선택하신 이용권을 삭제 하시겠습니까? ", MessageBoxButton.YesNo, null, MessageBoxImage.Question, false, MessageBoxOptions.None, WindowStartupLocation.CenterOwner, WindowTitleAlignment.Left, null) == MessageBoxResult.Yes)
                {
                    // This copied list supplies both the rows to delete and the count reported
                    // afterwards. The count is the number selected, so selecting 2 reports 2
                    // whatever each statement affected. Each coupon is removed by its own
                    // statement, matched on its serial number.
                    List<Coupon> delItems = this.gridList.SelectedItems.Cast<Coupon>().ToList();
                    foreach (Coupon item in delItems)
                    {
                        SqlHelper hlp = SqlHelper.GetInstance();
                        string id = item.name.ToString();

                        string sql = "delete from coupon  where cp_serial_number ='" + MySqlHelper.EscapeString(id) + "'";
                        hlp.ExecuteNonQuery(sql);
                    }
                    ThemedMessageBox.Show("면접 관리자", delItems.Count.ToString() + "개의 이용권 정보가 삭제되었습니다.");
                    GetData();
                }
                else
                {
                    // When the user declines, the click is marked handled and the selection stays
                    // as it was.
                    e.Handled = true;
                }
            }
            else
            {
                WinUIMessageBox.Show("삭제를 원하는 이용권을 선택해 주세요.");
            }
        }


        /// <summary>
        /// One handler serves several editors and picks its check by the control's Name. Editors
        /// with other names, and null values, leave e unchanged.
        /// </summary>
        private void txt_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (e.Value == null)
                return;
            Control c = sender as Control;
            if (c == null)
                return;


            
            if (c.Name == "txtCouponName")
            {
                CheckName(txtCouponName.EditText.Trim(), e);
            }
            else if (c.Name == "txtTerm")
            {
                CheckNumber(txtTerm.EditText.Trim(), e);
            }
            else if (c.Name == "txtCnt")
            {
                CheckNumber(txtCnt.EditText.ToString().Trim(), e);
            }
        }
        /// <summary>
        /// Parsing also fails on empty text and on numbers outside the int range, such as
        /// "3000000000".
        /// </summary>
        private void CheckNumber(string v, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {

            int parsedValue = 0;
            // Only whole numbers pass, for example "3" or "-3", not "1.5".
            if (int.TryParse(v, out parsedValue))
            {
                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
                e.ErrorContent = "";
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical; ;
                e.ErrorContent = "숫자만입력";
            }
        }

        private void CheckName(string v, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // The name must be one or more ASCII letters or digits. "AB12" passes; "AB-12", "가12"
            // and "" fail.
            string pattern = @"^[a-zA-Z0-9]+$";
            if (Regex.IsMatch(v, pattern))
            {

                e.IsValid = true;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
                e.ErrorContent = "";
            }
            else
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical; ;
                e.ErrorContent = "영어와숫자만입력";
            }
        }

        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            // Memo is the only optional field. If any other field is empty, nothing is checked
            // further.
            if (string.IsNullOrEmpty(txtCouponName.Text) || string.IsNullOrEmpty(txtEventName.Text) || string.IsNullOrEmpty(dateStart.EditText.ToString()) || string.IsNullOrEmpty(dateEnd.EditText.ToString()) || string.IsNullOrEmpty(txtCnt.Text.ToString()) || string.IsNullOrEmpty(txtTerm.Text.ToString()))
            {
                WinUIMessageBox.Show("모든 항목을 입력해주세요", "면접 관리자", MessageBoxButton.OK);
                return;
            }
            string name = txtCouponName.Text.Trim();
            string eventName = txtEventName.Text.Trim();
            string memo = txtMemo.Text.Trim();
            DateTime startDate = Convert.ToDateTime(dateStart.EditValue);
            DateTime endDate = Convert.ToDateTime(dateEnd.EditValue);

            int cnt, term;
            // Count and term are parsed again here rather than relying on the editor validation. A
            // value like "1.5" in either field stops registration with a message.
            if (!int.TryParse(txtCnt.Text.Trim(), out cnt) || !int.TryParse(txtTerm.Text.Trim(), out term))
            {
                WinUIMessageBox.Show("기간과 수량은 정수로 입력해주세요", "면접 관리자", MessageBoxButton.OK);
                return;
            }


            // The duplicate check runs before the insert, so an existing serial number never
            // reaches InsertData.
            if (IsValidName(name) == false)
            {
                WinUIMessageBox.Show("이미 존재하는 이용권명입니다. 다른 이용권명을 입력해주세요", "면접 관리자", MessageBoxButton.OK);
                return;
            }

            InsertData(name, eventName, memo, startDate, endDate, cnt, term);
        }
        /// <summary>
        /// Builds one INSERT statement. The name, memo and event name are escaped, while the two
        /// dates and the two numbers are formatted directly into it.
        /// </summary>
        private void InsertData(string name, string eventName, string memo, DateTime startDate, DateTime endDate, int cnt, int term)
        {
            SqlHelper hlp = SqlHelper.GetInstance();

            string sql;

            // Dates are written as "yyyy-MM-dd HH:mm:ss", which DATETIME columns accept in strict
            // mode. Term and count are sent as quoted text.
            sql = "insert into coupon (cp_serial_number, cp_published_date, cp_term, cp_memo, cp_due_date, cp_event_name, cp_cnt) values ('"
                        + MySqlHelper.EscapeString(name) + "', '"
                        + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "', '"                     
                        + term.ToString() + "', '"
                        + MySqlHelper.EscapeString(memo) + "','"
                        + endDate.ToString("yyyy-MM-dd HH:mm:ss") + "', '"
                        + MySqlHelper.EscapeString(eventName) + "', '"
                        + cnt.ToString() + "');  ";

            // A positive affected-row count counts as success. The grid then reloads so the new
            // coupon appears; otherwise a failure message is shown and the grid is left as it was.
            if (hlp.ExecuteNonQuery(sql) > 0)
            {
                MessageBox.Show("이용권이 생성 되었습니다.", "면접 관리자", MessageBoxButton.OK);
                GetData();
            }

            else
                MessageBox.Show("계정생성이 실패하였습니다.\n개발팀에게 문의해주세요.", "면접 관리자", MessageBoxButton.OK);


        }
        /// <summary>
        /// Returns true only when no coupon row already has this serial number. A count of 1 or
        /// more means the name is taken, so it returns false.
        /// </summary>
        private bool IsValidName(string name)
        {
            SqlHelper hlp = SqlHelper.GetInstance();

            string sql = "select count(cp_serial_number) from coupon where cp_serial_number='" + MySqlHelper.EscapeString(name) + "' ";

            if (hlp.ExecuteScalar(sql) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enter acts like Tab: focus moves to the next element in navigation order. The press is
        /// then marked handled so it is not routed any further.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
                e.Handled = true;
            }
        }
    }
}
