/*
 * Lists a company's saved interview sets in a grid, filtered by category, and lets the user view,
 * delete or reopen a set. The constructor fills the category combo box and then loads the grid.
 * Each query goes through SqlHelper, and each row becomes an InterviewData item bound to
 * gridControl. A set counts as editable only when no final_interview row refers to it. That flag
 * picks the delete warning and decides whether the popup's edit button is enabled. Editing or
 * adding closes this window and opens Add.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ValreVio.Interview.Form
{
    /// <summary>
    /// Modify.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Modify : ThemedWindow
    {
        /// <summary>
        /// Categories load before interviews because GetCategoryData selects the first combo entry,
        /// which the grid filter reads. The wait cursor covers both queries.
        /// </summary>
        public Modify()
        {
            Mouse.OverrideCursor = Cursors.Wait;
            InitializeComponent();
            GetCategoryData();
            GetInterviewData();
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// With no category, or the "전체보기" entry, every set of the company is loaded. The cnt
        /// subquery counts the final interviews that used each set. The left join keeps sets that
        /// have no elite row.
        /// </summary>
        private void GetInterviewData(string category = "")
        {
            SqlHelper mySqlHelper = SqlHelper.GetInstance();

            // 셀렉문 작성
            string selQuery =
                $"select i.i_idx as  i_idx , i.c_idx as c_idx, i.i_title as i_title, i.i_opportunity as i_opportunity,  i.i_ai as i_ai,  i.ic_category as ic_category, i.e_idx as e_idx, e.e_category as e_category, i.i_date as i_date, i.i_question_list as i_question_list, i.i_memo as i_memo, (select count(i_idx) from final_interview  where i_idx = i.i_idx and c_idx = '{Data.CompanyID}' ) as cnt  from interview as i left join elite as e on i.e_idx = e.e_idx where i.c_idx = '{Data.CompanyID}' ";

            // Both the default empty argument and the "show all" entry that GetCategoryData puts
            // first mean no filter.
            if (category != "" && category != "전체보기")
            {
                // The category text is escaped with MySqlHelper.EscapeString before it goes inside
                // the quoted literal.
                selQuery += $" and  ic_category='{MySql.Data.MySqlClient.MySqlHelper.EscapeString(category)}'";
            }

            //실행
            DataTable dt = mySqlHelper.ExecuteDataTable(selQuery);

            // An empty result unbinds the grid, so rows from an earlier filter do not remain.
            if (dt.Rows.Count == 0)
            {
                gridControl.ItemsSource = null;
                return;
            }

            List<InterviewData> interviewlist = new List<InterviewData>();

            foreach (DataRow dr in dt.Rows)
            {
                InterviewData data = new InterviewData();
                data.idx = Convert.ToInt32(dr["i_idx"]);
                data.companyID = dr["c_idx"].ToString();
                data.title = dr["i_title"].ToString();
                data.isOpportunity = Convert.ToBoolean(dr["i_opportunity"]);
                data.isAI = Convert.ToBoolean(dr["i_ai"]);
                data.category = dr["ic_category"].ToString();
                // The grid gets text, not a DateTime. Month and day are zero-padded, so with
                // four-digit years, string order matches date order.
                data.date = Convert.ToDateTime(dr["i_date"]).ToString("yyyy. MM. dd");
                
                // e_idx is null when the left join found no elite row. eliteIdx then keeps its
                // default, and e_category's DBNull turns into an empty string below.
                if (!(dr["e_idx"] is DBNull))
                    data.eliteIdx = Convert.ToInt32(dr["e_idx"]);
                
                data.elite = dr["e_category"].ToString();
                List<string> questionList = new List<string>();
                
                // The question column holds comma-separated ids. Empty entries are dropped, so an
                // empty column gives an empty list.
                foreach (var item in dr["i_question_list"].ToString().Split(",", StringSplitOptions.RemoveEmptyEntries))
                    questionList.Add(item);

                // For a cnt of 3, the label reads "인터뷰 수: 3회".
                int interviewCount = Convert.ToInt32(dr["cnt"]);
                data.interviewNum = $"인터뷰 수: {interviewCount.ToString()}회";
                
                data.questionList = questionList;
                data.memo = dr["i_memo"].ToString();

                // Only sets with no recorded final interview are editable. This drives both the
                // delete prompt and the popup's edit button.
                if (interviewCount == 0)
                    data.isEdit = true;
                else
                    data.isEdit = false;
                interviewlist.Add(data);
            }
            // A new list is bound each time, so the grid always shows the latest query.
            gridControl.ItemsSource = interviewlist;
        }

        /// <summary>
        /// Categories come from company id 1 plus the current company. Items are appended without
        /// clearing, so this runs once, from the constructor.
        /// </summary>
        private void GetCategoryData()
        {
            SqlHelper mySqlHelper = SqlHelper.GetInstance();

            // 셀렉문 작성
            string selQuery = $"select ic_category as category from interview_category where c_idx = 1 " +
                $" OR c_idx ='{Data.CompanyID}'; ";

            //실행
            DataTable dt = mySqlHelper.ExecuteDataTable(selQuery);

            cbCategory.Items.Add("전체보기");
            foreach (DataRow dr in dt.Rows)
            {
                cbCategory.Items.Add(dr["category"]);
            }
            // Selecting index 0 picks the "show all" entry.
            cbCategory.SelectedIndex = 0;
        }

        private void cbCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue is the item itself, so ToString gives the category text or "전체보기".
            GetInterviewData(cbCategory.SelectedValue.ToString());
        }


        /// <summary>
        /// Nothing happens when no row is selected. After a delete, the grid reloads without a
        /// category argument, so it lists every set whatever the combo box shows.
        /// </summary>
        private void btnDelete_MouseDown(object sender, MouseButtonEventArgs e)
        {
            InterviewData row = (InterviewData)gridControl.SelectedItem;

            if (row == null)
            {
                return;
            }

            if (CheckDeleteInterview(row.isEdit, row.idx))
            {
                GetInterviewData();
            }
        }


        /// <summary>
        /// Returns true only when the user confirms and the delete removes a row. A No answer or a
        /// zero-row delete returns false. Sets already used in interviews get a stronger warning
        /// that interviewee data goes too.
        /// </summary>
        private bool CheckDeleteInterview(bool isEdit, int idx)
        {
            bool isOk = false;

            if (!isEdit)
            {
                if (ThemedMessageBox.Show(Window.GetWindow(this), "cylerio 인터뷰", $"이 인터뷰 삭제시 해당 인터뷰로 면접을 본 모든 면접자 정보도 함께 삭제됩니다. 정말 삭제하시겠습니까?", MessageBoxButton.YesNo, icon: MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    isOk = DeleteInterview(idx);
                }
            }
            else
            {
                if (ThemedMessageBox.Show(Window.GetWindow(this), "cylerio 인터뷰", $"이 인터뷰를 정말로 삭제 하시겠습니까?", MessageBoxButton.YesNo, icon: MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    isOk = DeleteInterview(idx);
                }
            }

            return isOk;
        }

        private bool DeleteInterview(int idx)
        {
            string query = $@"delete from interview where i_idx='{idx.ToString()}'";

            SqlHelper mySqlHelper = SqlHelper.GetInstance();

            //실행 리턴값이 입력되었으면 몇줄 변경됐는지 나옴
            int rowcount = mySqlHelper.ExecuteNonQuery(query);

            // rowcount is the number of rows affected, so an id that no longer exists gives false.
            if (rowcount > 0)
                return true;

            return false;
        }


        /// <summary>
        /// Both branches fill the same popup fields and open the popup. They differ only in the
        /// status label and whether the edit button is enabled. Date and count are set after either
        /// branch.
        /// </summary>
        private void ShowInterviewInfo()
        {
            InterviewData selectRow = (InterviewData)gridControl.SelectedItem;
            SqlHelper mySqlHelper = SqlHelper.GetInstance();

            if (selectRow == null)
                return;

            if (!selectRow.isEdit)
            {
                txtTitle.Text = selectRow.title;
                txtCategory.Text = selectRow.category;
                txtElite.Text = selectRow.elite;
                List<string> selectQuestionList = GetConvertStringSelectQuestionList(selectRow.questionList);
                lbQuestionFinal.Items.Clear();

                for (int i = 0; i < selectQuestionList.Count; i++)
                {
                    QuestionList ql = new QuestionList();
                    // The converted list holds one entry per stored numeric id, in the set's order. An empty
                    // text is shown as a deleted-question notice, and every line gets a 1-based number.
                    if (selectQuestionList[i] == "")
                    {
                        selectQuestionList[i] = "질문이 삭제되었습니다.";
                        ql.question = selectQuestionList[i];
                    }

                    // The second text "X" becomes "2. X". Numbering follows the converted list, so
                    // skipped ids shift later numbers down.
                    ql.question = (i + 1).ToString() + ". " + selectQuestionList[i];
                    lbQuestionFinal.Items.Add(ql);
                }

                // Non-editable: orange label, and the edit button is disabled and greyed.
                txtGubun.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 198, 112));
                txtGubun.Text = "인터뷰 수정불가능";
                btnEdit.IsEnabled = false;
                btnEdit.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(237,237,237));
                btnEdit.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(158, 158, 158));

                popQuestion.IsOpen = true;
            }
            else
            {
                txtTitle.Text = selectRow.title;
                txtCategory.Text = selectRow.category;
                txtElite.Text = selectRow.elite;

                List<string> selectQuestionList = GetConvertStringSelectQuestionList(selectRow.questionList);
                lbQuestionFinal.Items.Clear();

                for (int i = 0; i < selectQuestionList.Count; i++)
                {
                    QuestionList ql = new QuestionList();
                    if (selectQuestionList[i] == "")
                    {
                        selectQuestionList[i] = "질문이 삭제되었습니다.";
                        ql.question = selectQuestionList[i];
                    }
                    ql.question = (i + 1).ToString() + ". " + selectQuestionList[i];
                    lbQuestionFinal.Items.Add(ql);
                }


                // Editable: a blue label and an enabled blue edit button.
                txtGubun.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(65, 150, 240));
                txtGubun.Text = "인터뷰 수정가능";
                btnEdit.IsEnabled = true;
                btnEdit.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(65, 150, 240));
                btnEdit.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));

                popQuestion.IsOpen = true;
            }

            popupDate.Text = selectRow.date;
            popupinterview.Text = selectRow.interviewNum;
        }


        /// <summary>
        ///  출제된 질문 id -> 문장으로 변환
        /// </summary>
        private List<string> GetConvertStringSelectQuestionList(List<string> selectQuestionList)
        {

            SqlHelper mySqlHelper = SqlHelper.GetInstanceNewApp(true);

            List<string> convertList = new List<string>();

            foreach (string id in selectQuestionList)
            {
                // Each id is looked up on its own, so the texts keep the set's order. Only ids that
                // parse as integers are looked up; blank or non-numeric entries are skipped, and a
                // missing row gives "".
                if (id != "" && long.TryParse(id.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long questionIdx))
                    convertList.Add(mySqlHelper.ExecuteReader("select que_question as question  from iv_question where idx = @idx",
                        new[] { new MySql.Data.MySqlClient.MySqlParameter("idx", questionIdx) }));
            }

            // The result may be shorter than the input when entries were skipped, but never
            // longer.
            return convertList;
        }

        private void PopUp_Close_Click(object sender, RoutedEventArgs e)
        {
            popQuestion.IsOpen = false;
        }

        /// <summary>
        /// The popup is closed before ShowInterviewInfo reopens it for the new row. If nothing is
        /// selected, it stays closed.
        /// </summary>
        private void gridControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (popQuestion.IsOpen == true)
                popQuestion.IsOpen = false;

            ShowInterviewInfo();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            InterviewData selectRow = (InterviewData)gridControl.SelectedItem;
            // The row object is marked editable before it is handed to Add. The window is then
            // shown modelessly, and this one closes.
            selectRow.isEdit = true;
            Add ad = new Add(selectRow);
            ad.Show();
            this.Close();
        }

        private void btnOpen_Add(object sender, RoutedEventArgs e)
        {
            // This window closes before the add window opens as a modal dialog.
            this.Close();
            Add add = new Add();
            add.ShowDialog();
        }
    }

    /// <summary>
    /// Item type shown in lbQuestionFinal. Only question is set here, holding the numbered text.
    /// </summary>
    public class QuestionList
    {
        public string question { get; set; }
        public string question2 { get; set; }
    }

}
