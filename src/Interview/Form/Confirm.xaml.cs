/*
 * Final step of the interview flow: it shows the collected InterviewData read-only and then saves
 * it. Question ids are turned into their text through a separate SqlHelper instance for display.
 * btnConfirm inserts a new interview row, or updates the row with _iData.idx when isEdit is set.
 * btnPrev reopens QuestionAdd with the same object, so going back keeps every entered value.
 */
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ValreVio.Interview.Form
{
    /// <summary>
    /// Confirm.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Confirm : DevExpress.Xpf.Core.ThemedWindow
    {

        /// <summary>
        /// The same object that passed through Add and QuestionAdd.
        /// </summary>
        private InterviewData _iData = null;
        public Confirm(InterviewData iData)
        {
            InitializeComponent();
            _iData = iData;
        }

        private static string Escape(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (_iData == null)                          // 데이터 없으면
                return;              
            GetAllData();
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)       // 완료버튼
        {
            string title = _iData.title;
            // The flags are stored as the strings "1" and "0" in the SQL text.
            string isOpportunity = _iData.isOpportunity ? "1" : "0";
            string isAi = _iData.isAI ? "1" : "0";
            int eliteIdx = _iData.eliteIdx;
            string category = _iData.category;
            string memo = _iData.memo;
            string userID = Data.UserID;
            string companyID = _iData.companyID;
            string questionList = "";

            // Joins the question ids with commas and then drops the last comma, for example
            // ["12","7"] gives "12,7," and then "12,7".
            foreach (string question in _iData.questionList)
            {
                questionList = questionList + question + ",";
            }
            if (questionList.Contains(','))
            {
                questionList = questionList.Substring(0, questionList.Length - 1);
            }
            // 비어 있는 항목이 있는지 확인
            if (title == "" || isOpportunity == "" || category == "" || companyID == "" || questionList == "")
            {
                DevExpress.Xpf.Core.ThemedMessageBox.Show("cylerio 인터뷰", "인터뷰 생성에 필요한 모든 항목을 작성해주세요.", MessageBoxButton.OK);
                return;
            }
            SqlHelper sh = SqlHelper.GetInstance();
            // isEdit chooses between inserting a new row and updating the existing one by idx; in
            // either branch the window stays open when the helper reports no affected rows.
            if (_iData.isEdit == false)
            {
                if (sh.ExecuteNonQuery("insert into interview "+
                        "(i_title,  i_ai, e_idx, i_opportunity, ic_category, i_question_list, i_memo, "+
                        " i_writer, c_idx) " +
                        "values('" + Escape(title) + "','" + isAi + "', '" + eliteIdx.ToString() + "', '" + isOpportunity + "', '" + Escape(category) + "', '" + Escape(questionList) + "', '"
                        + Escape(memo) + "',  '" + Escape(userID) + "', '" + Escape(companyID) + "')") > 0)
                {
                    DevExpress.Xpf.Core.ThemedMessageBox.Show("cylerio 인터뷰", "인터뷰가 생성되었습니다", MessageBoxButton.OK); // 각 항목이 모두 입력되었으면 완성됨
                    this.Close();                               // 완료 버튼 클릭시 현재 화면 종료
                }
            }
            else
            {
                // Local time in the "yyyy-MM-dd HH:mm:ss" form is written into i_update_date.
                string now = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string query = "update interview set i_title ='" + Escape(title) + "', i_ai='" + isAi + "', " +
                                "e_idx='" + eliteIdx.ToString() + "',i_opportunity ='" + isOpportunity + "', " +
                                "ic_category ='" + Escape(category) + "',i_question_list  ='" + Escape(questionList) + "'," +
                                "i_memo ='" + Escape(memo) + "',i_update_date ='" + now + "', " +
                                "i_writer='" + Escape(userID) + "' ," +
                                 "c_idx = '" + Escape(companyID) + "' where i_idx ='" + _iData.idx.ToString() + "' ";

                if (sh.ExecuteNonQuery(query) > 0)
                {
                    DevExpress.Xpf.Core.ThemedMessageBox.Show("cylerio 인터뷰", "인터뷰가 수정되었습니다.", MessageBoxButton.OK);
                    this.Close();
                }
            }
        }

        private void btnPrev_Click(object sender, RoutedEventArgs e)        // 미리보기에서 이전 클릭 시
        {
            new QuestionAdd(_iData).Show();              // QuestionAdd 화면으로 전환
            this.Close();                               // 현재 화면 종료
        }

        private void GetAllData()
        {
            if (_iData == null)                          // 데이터 없으면
                return;                                 // Add.cs에서 입력받은 데이터가 없음 
            txtTitle.Text = _iData.title;                // 데이터 받아와서 각자 해당하는 곳에 담음
            txtCategory.Text = _iData.category;
            txtElite.Text = _iData.elite;
            txtMemo.Text = _iData.memo;
            txtOpportunity.Text = _iData.isOpportunity ? "예" : "아니요";

            // Numbering starts at 1, so the first item reads " 1. " followed by the question text.
            int count = 1;
            List<string> strSelectedQFullText = GetConvertStringSelectQuestionList(_iData.questionList);

            foreach (string question in strSelectedQFullText)
            {
                ListBoxItem lbi = new ListBoxItem();
                lbi.Content = string.Format(" {0}. {1}", count++, question);
                lbQuestion.Items.Add(lbi);
            }
        }

        private List<string> GetConvertStringSelectQuestionList(List<string> selectQuestionList)
        {
            // Uses the instance returned by GetInstanceNewApp(true), and ExecuteReader returns the
            // question text as a string.
            SqlHelper sh = SqlHelper.GetInstanceNewApp(true);

            List<string> convertStrQs = new List<string>();

            foreach (string str_q in selectQuestionList)
            {
                // Empty ids are skipped, so the list shown has one entry for each non-empty id.
                if (str_q != "")
                {
                    string cq = sh.ExecuteReader("SELECT que_question from iv_question where idx = '" + Escape(str_q) + "'");
                    convertStrQs.Add(cq);
                }
            }
            return convertStrQs;
        }
    }
}
