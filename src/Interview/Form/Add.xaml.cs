/*
 * First screen of the interview-creation flow: it loads an InterviewData, shows its title,
 * category, memo and two yes/no choices, and fills the category and elite combo boxes from the
 * database. The category list is a DataTable from interview_category with an extra count column
 * holding how many interviews use each category. The user can add a category by pressing Enter in
 * txtCategory, or delete one through the Tag of a clicked image, and both paths reload the list.
 * btnNext checks the input and writes the choices back into the same InterviewData object. It then
 * opens QuestionAdd with that object and closes this window.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ValreVio.Interview.Form
{
    /// <summary>
    /// Add.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Add : ThemedWindow
    {
        /// <summary>
        /// Holds the object passed in by the caller, so edits made here are also seen by whoever
        /// holds the same reference.
        /// </summary>
        private InterviewData _iData = null;
        private bool _isAI = true; //정보 입력이 AI인지 수기인지 플래그 처리 할 변수
        /// <summary>
        /// Like _isAI, it is set by GetAllData and by the radio handlers, and btnNext copies it
        /// into _iData.
        /// </summary>
        private bool _isOpportunity = true;

        public Add()
        {
            InitializeComponent();
            // Because the field is set to null just before the check, this constructor always
            // starts from a new InterviewData stamped with Data.CompanyID.
            _iData = null;
            if (_iData == null)
            {
                _iData = new InterviewData();
                _iData.companyID = Data.CompanyID;
            }
        }
        /// <summary>
        /// Add()
        /// </summary>
        public Add(InterviewData iData)
        {
            InitializeComponent();

            _iData = iData; // Copy가 아닌 Shallow Copy를 해야 MainView와 데이터가 동기화되어 관리가 용이하다.
            // A null argument falls back to a new InterviewData for the current company, so the
            // other methods can rely on _iData being set.
            if (_iData == null)
            {
                _iData = new InterviewData();
                _iData.companyID = Data.CompanyID;
            }
        }

        /// <summary>
        /// Turns null into an empty string and otherwise runs MySqlHelper.EscapeString, so the
        /// value can be embedded inside the single-quoted literals of the concatenated queries
        /// below.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 윈도우 로딩이 완료되면 초기화작업 진행
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GetAllData();                                                   // 받아온 데이터로 Add.cs 화면 1 구성

            GetCategoryData();
            GetEliteData();

            // The box is cleared and then refilled from _iData.category, so a saved category
            // overrides whatever text the earlier loading steps put there.
            txtCategory.Text = "";
            if (_iData.category != "")
            {                          // Data화면에 저장된 카테고리가 있으며,
                txtCategory.Text = _iData.category;
                int index = 0;
                // Finds the position of the saved category, for example saved "B" in rows A, B, C
                // gives index 1; if no row matches, index ends equal to the item count, one past
                // the last item.
                foreach (DataRowView dr in cbCategory.Items)
                {
                    if (dr["category"].ToString() == _iData.category)
                    {
                        break;
                    }
                    index++;
                }
                cbCategory.SelectedIndex = index;
            }

            if (_iData.elite != "")
            {                                                               // Data에 저장 된 엘리트 카테고리가 있으며
                int index = 0;
                // Same search as for categories, matched on the eliteCategory column produced by
                // GetEliteData.
                foreach (DataRowView dr in eliteCategory.Items)
                {
                    if (dr["eliteCategory"].ToString() == _iData.elite)           // Data에 저장된 엘리트가 있으면 해당 값으로 출력
                    {
                        break;
                    }
                    index++;
                }
                eliteCategory.SelectedIndex = index;
            }
        }

        private void GetAllData()
        {
            if (_iData == null)                          // 전에 작성한 Data가 없으면 
                return;                                 // 받아온 데이터 없음

            txtTitle.Text = _iData.title;                // txtTitle라는 textedit에 data의 title을 담음
            txtCategory.Text = _iData.category;        // 카테고리 불러옴
            txtMemo.Text = _iData.memo;

            // The field is set here as well as the radio button, so it holds the restored value
            // even before any Checked handler runs.
            if (_iData.isAI == true)
            {
                cbAI1.IsChecked = true;
                _isAI = true;
            }
            else
            {
                cbAI2.IsChecked = true;
                _isAI = false;
            }

            if (_iData.isOpportunity == true)
            {
                cbOpportunity1.IsChecked = true;
                _isOpportunity = true;
            }
            else
            {
                cbOpportunity2.IsChecked = true;
                _isOpportunity = false;
            }
        }

        private void DeleteCategory(string category)
        {
            SqlHelper sh = SqlHelper.GetInstance();
            // Two statements are sent in one command: first every interview of this category for
            // the company is removed, then the category row itself.
            string query = "delete from interview where ic_category ='" + Escape(category) + "' and c_idx ='" + Escape(Data.CompanyID) + "' ; " +
                "delete from  interview_category where ic_category = '" + Escape(category) + "' and c_idx = '" + Escape(Data.CompanyID) + "'";

            // The list is reloaded only when the helper reports a positive count.
            if (sh.ExecuteNonQuery(query) > 0)
            {
                GetCategoryData();
            }
        }

        /// <summary>
        /// Validation 체크 및 미리보기 화면(Confirm화면)으로 전환
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // DoValidate runs txtTitle_Validate, which rejects only a null value; a SelectedIndex
            // below zero means no category is chosen.
            if (!txtTitle.DoValidate() || cbCategory.SelectedIndex < 0)
                return;

            _iData.title = txtTitle.Text.Trim();         // 제목을 title에 담아서 _iData에 저장
            DataRowView cDr = (DataRowView)cbCategory.SelectedItem;            // 카테고리
            DataRowView eDr = (DataRowView)eliteCategory.SelectedItem;         // 엘리트

            // A title made only of spaces passes the validator, so the trimmed text is checked
            // again here.
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()))
            {
                ThemedMessageBox.Show("인터뷰 제목을 입력해 주세요");
                return;
            }

            if (cDr == null)
            {
                ThemedMessageBox.Show("인터뷰 분류를 선택해 주세요");
                return;
            }

            // The elite choice is optional; when nothing is selected, elite and eliteIdx keep the
            // values already in _iData.
            if (eDr != null)
            {
                DataRow data = eDr.Row;
                // The positions follow the column order of the GetEliteData query (value,
                // eliteCategory, e_idx, c_idx), so index 1 is the elite name and index 2 is e_idx,
                // which is unboxed as int.
                object eliteObject = data.ItemArray[1];
                object eliteIdx = data.ItemArray[2];
                if (eliteObject != null)
                {
                    _iData.elite = eliteObject.ToString();
                }
                _iData.eliteIdx = (int)eliteIdx;
            }

            if (cDr != null)
            {
                // Index 0 is the category column of the GetCategoryData query.
                object category = cDr.Row.ItemArray[0];
                if (category != null)
                {
                    _iData.category = category.ToString();
                }
            }
            _iData.memo = txtMemo.Text;
            _iData.isOpportunity = _isOpportunity;
            _iData.isAI = _isAI;

            // QuestionAdd receives the same object, so the next screens keep building on these
            // values.
            new QuestionAdd(_iData).Show();
            this.Close();                               // 현재 화면 종료
        }

        private void txtCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)                             // 카테고리 엔터
            {
                // Only an exactly empty box is refused here; spaces reach InsertCategoryData,
                // which trims them.
                if (txtCategory.Text == "")
                {
                    ThemedMessageBox.Show("카테고리를 입력해주세요.");
                    return;
                }
                InsertCategoryData();
            }
        }

        private void InsertCategoryData()
        {
            string category = txtCategory.Text.Trim();

            // ON DUPLICATE KEY UPDATE rewrites the same values when the key already exists, so
            // entering an existing category does not raise a duplicate-key error.
            if (SqlHelper.GetInstance().ExecuteNonQuery("insert into interview_category (ic_category, " +
                                                        "c_idx, ic_writer) " +
                                                        "values ('" + Escape(category) + "', '" + Escape(Data.CompanyID) + "' , '" + Escape(Data.UserID) + "') " +
                                                        "on   duplicate key update ic_category = values(ic_category), " +
                                                        "c_idx = values(c_idx)") > 0)
            {
                // Passing the name makes GetCategoryData select the row for the category just
                // entered.
                GetCategoryData(category);
            }

            // Writes the trimmed name back, so leading or trailing spaces disappear from the box.
            txtCategory.Text = category;
        }

        private void GetEliteData()
        {
            // The column order here is what btnNext relies on when it reads ItemArray[1] and
            // ItemArray[2].
            DataTable dt2 = SqlHelper.GetInstance().ExecuteDataTable("SELECT " +
                                                                    "e_values AS value, " +
                                                                    "e_category AS eliteCategory, " +
                                                                    "e_idx, " +
                                                                    "c_idx " +
                                                                    "FROM elite " +
                                                                    "WHERE c_idx ='" + Escape(Data.CompanyID) + "'");
            // With no rows, the combo box keeps its current ItemsSource.
            if (dt2.Rows.Count > 0)
            {
                eliteCategory.ItemsSource = dt2.DefaultView;
                
            }
            
        }

        private void GetCategoryData(string selectCategory = "")
        {
            SqlHelper sh = SqlHelper.GetInstance();

            // Loads the categories stored under c_idx 1 as well as those of the current company.
            DataTable dt = sh.ExecuteDataTable("select ic_category as category, c_idx  " +
                                              "from interview_category where ( c_idx = 1 or  c_idx = '" + Escape(Data.CompanyID) + "')");      
            if(dt == null)
            {
                return;
            }
            // Counts interviews per category over the same two c_idx values; the result is merged
            // into dt by name.
            DataTable gradeDt = sh.ExecuteDataTable("select ic_category as category, " +
                                                "COUNT(ic_category) as count, c_idx " +
                                                "from interview where c_idx =1 or c_idx = '" + Escape(Data.CompanyID) + "'" +
                                                " group by ic_category");
            if (gradeDt == null)
            {
                return;
            }

            // DataColumnCollection.Add with only a name creates a string column; categories
            // without interviews keep a null value in it.
            dt.Columns.Add("count");
            string category = "";
            int index = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                category = dt.Rows[i]["category"].ToString().Trim();          // 카테고리 이름을 category라는 변수에 담음

                // The matching row becomes the selection, for example selectCategory "B" over rows
                // A, B, C gives index 1; with no match or an empty argument, the first row is
                // selected.
                if (selectCategory == category)
                {
                    index = i;
                }

                // Apostrophes are doubled for the DataTable filter syntax, so a name such as
                // O'Neil becomes 'O''Neil' inside the expression.
                DataRow[] dataRow = gradeDt.Select("category='" + category.Replace("'", "''") + "'");
                if (dataRow != null && dataRow.Length > 0)
                {
                    dt.Rows[i]["count"] = dataRow[0]["count"];
                }
            }

            if (dt.Rows.Count > 0)
            {
                cbCategory.ItemsSource = dt.DefaultView;
                cbCategory.SelectedIndex = index;
            }
            
        }

        private void eliteCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Both selection handlers copy the chosen row's category name into txtCategory, so the
        /// text box follows the combo box.
        /// </summary>
        private void cbCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbCategory.SelectedItem == null)
            {
                return;
            }

            string category = (cbCategory.SelectedItem as DataRowView)["category"].ToString();
            txtCategory.Text = category;
        }

        private void cbCategory_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (cbCategory.SelectedItem == null)
            {
                return;
            }
            string category = (cbCategory.SelectedItem as DataRowView)["category"].ToString();
            txtCategory.Text = category;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void txtTitle_Validate(object sender, ValidationEventArgs e)
        {
            // Only a null value fails; an empty string counts as valid here and is caught later by
            // the trimmed check in btnNext.
            if (e.Value == null)
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
                e.ErrorContent = "제목을 입력해주세요";

                return;
            }
            e.IsValid = true;
            e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
            e.ErrorContent = "";

        }

        private void txtCategory_Validate(object sender, ValidationEventArgs e)
        {
            // Same rule as the title validator: only a null value is rejected.
            if (e.Value == null)
            {
                e.IsValid = false;
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
                e.ErrorContent = "인터뷰 분류를 입력해주세요";

                return;
            }
            e.IsValid = true;
            e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
            e.ErrorContent = "";
        }

        private void cbAI_Checked(object sender, RoutedEventArgs e)
        {
            // It depends on the RadioButton's Content text exactly matching these literals.
            string str_checked = (string)(sender as RadioButton).Content;
            // Any other button text sets the flag to false.
            if (str_checked == "A.I.면접")
                _isAI = true;
            else
                _isAI = false;
        }

        private void cbOpportunity_Checked(object sender, RoutedEventArgs e)
        {
            string str_checked = (string)(sender as RadioButton).Content;
            // Only the text "예" sets the flag; any other content means false.
            if (str_checked == "예")
                _isOpportunity = true;
            else
                _isOpportunity = false;
        }

        private void btnCategoryDel_Click(object sender, MouseButtonEventArgs e)
        {
            // The category name is taken from the Tag of the clicked image.
            string category = ((Image)e.OriginalSource).Tag.ToString();
            MessageBoxResult result;
            if (category.Contains('('))
            {
                // Cuts the text one character before the first '(', for example "Sales (3)" gives
                // "Sales"; this form gets the warning that all of its interviews will be deleted.
                category = category.Substring(0, category.IndexOf('(') - 1);
                result = ThemedMessageBox.Show("cylerio 인터뷰", category + " 에 해당하는 모든 인터뷰가 삭제됩니다. 삭제하시겠습니까?", MessageBoxButton.OKCancel);
            }
            else
            {
                result = ThemedMessageBox.Show("cylerio 인터뷰", category + " 를 삭제하시겠습니까?", MessageBoxButton.OKCancel);
            }
            if (result == MessageBoxResult.OK)
            {
                // DeleteCategory runs only after the user confirms with OK.
                DeleteCategory(category);
            }
        }
    }
}
