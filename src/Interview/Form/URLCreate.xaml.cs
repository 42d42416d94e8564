/*
 * Lets a user turn a stored interview into a shareable join link. The constructor loads the
 * company's members as managers, the interview categories, the interview list and the top-level
 * job categories. Picking an interview fills the detail panel and its numbered questions. The
 * three job-category combos cascade: each choice loads the next level, keeping only entries that
 * have questions under them. btnOK_Click validates the form, and InsertData then turns the
 * category texts back into depth numbers, reuses or inserts a final_interview row and shows a URL
 * carrying the encrypted row index, which PopUp_Copy_Click puts on the clipboard.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.WindowsUI;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace ValreVio.Interview.Form
{
    /// <summary>
    /// URLCreate.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class URLCreate : UserControl
    {

        /// <summary>
        /// Created in btnOK_Click and made visible only while InsertData runs.
        /// </summary>
        WaitIndicator wait;

        /// <summary>
        /// Written by the cascading category handlers: the level 1 and 2 handlers store depth
        /// numbers, while the level 3 handler stores display texts from column 3.
        /// </summary>
        public string step1 = "";
        public string step2 = "";
        public string step3 = "";

        /// <summary>
        /// The order matters: InitForm fills the manager list and default dates before the lists
        /// load, and the notice stays hidden until InsertData produces a URL.
        /// </summary>
        public URLCreate() {
            InitializeComponent();
            InitForm();
            GetCategoryData();
            GetInterviewData();
            GetJobCategoryData();
            txtNotice.Visibility = Visibility.Hidden;
        }

        private void btnMakeNew_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            new ValreVio.Interview.Form.Add().Show();
        }

        /// <summary>
        /// A null input stays null; any other value goes through MySqlHelper.EscapeString so it can
        /// sit inside the single-quoted SQL literals built below.
        /// </summary>
        static string Escape(string value) {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Looks up each non-empty question id one query at a time and joins the texts with "##".
        /// For example, ids ["3", "", "7"] give "Q3##Q7##", and the trim below turns that into
        /// "Q3##Q7". An empty list returns "" without opening a connection.
        /// </summary>
        string GetSelectQuestionList(List<string> selectQuestionList)
        {
            if (selectQuestionList.Count == 0) {
                return "";
            }

            // The question and job-category tables are read through GetInstanceNewApp(true), while
            // the interview, member and final_interview tables use GetInstance.
            SqlHelper sh = SqlHelper.GetInstanceNewApp(true);

            string questions = "";
            foreach (string idx in selectQuestionList) {
                if (idx != "") {

                    string question = sh.ExecuteReader("select que_question as question  from iv_question where idx = '" + Escape(idx) + "'");
                    questions += question + "##";
                }
            }

            // Each appended piece ends in "##", so a non-empty result always ends in '#', and
            // cutting two characters removes only the final separator.
            if (questions != "") {
                if (questions.Last<char>().ToString() == "#") {
                    questions = questions.Substring(0, questions.Length - 2);
                }
            }


            return questions;
        }

        /// <summary>
        /// Gathers the form values, runs the checks in order (an interview is chosen, the start
        /// date is not in the past, an end date exists, the start is not after the end, every field
        /// is filled) and stops with a message at the first one that fails before calling
        /// InsertData.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e) {
            InterviewData idata = lvInterview.SelectedItem as InterviewData;
            // txtMemo only gets content once BindInterviewData has run, so a null here means no
            // interview has been picked yet; a new list (filter, refresh) leaves none selected.
            if (txtMemo.Content == null || idata == null) {
                WinUIMessageBox.Show("인터뷰를 선택해주세요.", "데모인터뷰", MessageBoxButton.OK);
                return;
            }

            bool isAi;
            string iid, title;
            string manager,          managerPhone,          managerEmail, reportSend;
            string startDate = "";
            string endDate = "";
            string qList;
            string category1="", category2 = "", category3 = "";
            manager = txtManager.Text.Trim();
            managerPhone = txtManagerPhone.Text.Trim();
            managerEmail = txtManagerEmail.Text.Trim();
            // Defaults to "30" when no box is checked; otherwise the first checked box in this
            // order wins, so checking both 45 and 90 gives "45".
            string answerTime = "30";

            if (cbHalf.IsChecked == true) {
                answerTime = "30";
            }
            else if (cbFortyFive.IsChecked == true) {
                answerTime = "45";
            }
            else if (cbSixty.IsChecked == true) {
                answerTime = "60";
            }
            else if (cbNinety.IsChecked == true) {
                answerTime = "90";
            }
            else if (cbHundred.IsChecked == true) {
                answerTime = "100";
            }
            startDate = "";
            category1 = cbCategory1.Text.Trim();
            category2 = cbCategory2.Text.Trim();
            category3 = cbCategory3.Text.Trim();
            // When the memo equals this fixed text, the interview's own id and questions are not
            // used: the row is stored with interview id "1", the AI flag set and an empty question
            // list, and only the displayed title is kept.
            if (txtMemo.Content != null && txtMemo.Content.ToString() != "질문 랜덤 발송") {
                isAi = idata.isAI; iid = idata.idx + "";
                title = idata.title;
                qList = GetSelectQuestionList(idata.questionList);
                startDate = "";
            }
            else {
                isAi = true;
                iid = "1";
                title = txtTitle.Content.ToString();
                qList = "";
                startDate = "";

            }

            // Only the date part is compared, so a start time earlier today still passes.
            if(dateStart.EditValue != null)
            {
                if(((DateTime)dateStart.EditValue).Date < DateTime.Now.Date)
                {
                    WinUIMessageBox.Show("인터뷰 시작일을 오늘보다 과거로 설정할수 없습니다.");
                    return;
                }
            }

            // If no start date is set, startDate stays "" and the all-fields check below rejects
            // the form.
            if (dateStart.EditValue != null) {
                startDate = ((DateTime)dateStart.EditValue).ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (dateEnd.EditValue == null) {
                WinUIMessageBox.Show("인터뷰 기한을 선택해주세요.");
                return;
            }

            // This compares full DateTime values with time of day, unlike the past-date check
            // above.
            if (dateStart.EditValue != null && (DateTime)dateStart.EditValue > (DateTime)dateEnd.EditValue) {
                WinUIMessageBox.Show("인터뷰 종료일을 시작일보다 과거로 설정할 수 없습니다..");
                return;
            }
            // The "yyyy-MM-dd HH:mm:ss" form is a literal MySQL accepts for the datetime columns
            // and for DATE() in InsertData.
            endDate = ((DateTime)dateEnd.EditValue).ToString("yyyy-MM-dd HH:mm:ss");
            reportSend = "1"; //무조건 보내기

            // A category combo still showing its prompt text means no choice was made at that
            // level.
            if (iid == "" || title == "" || manager == "" || managerPhone == "" ||
                managerEmail == "" || startDate == "" || endDate == "" || answerTime == "" || 
                category1 == "유형을 선택해 주세요"
                || category2 == "유형을 선택해 주세요"
                || category3 == "유형을 선택해 주세요") {
                WinUIMessageBox.Show("입력란의 모든 항목을 빠짐없이 입력해주세요.", "데모인터뷰", MessageBoxButton.OK);
                return;
            }

            wait = new WaitIndicator();
            wait.IsWaitIndicatorVisible = true;

            // Any outcome shows up on screen: success fills txtURL and shows the notice, and a
            // failed lookup or insert leaves them unchanged.
            InsertData(isAi, iid, title, manager, managerPhone, managerEmail, startDate, endDate, reportSend, qList, answerTime, category1,category2,category3);

            wait.IsWaitIndicatorVisible = false;


        }

        /// <summary>
        /// Turns the three category texts into depth numbers and joins them as job_step, e.g.
        /// "17_3_5". It returns the existing final_interview index if one matches, or else inserts
        /// a row and reads back its index. The method returns -1 when no positive index comes back
        /// and 0 otherwise, after writing the join URL and the bracketed title to the form.
        /// </summary>
        int InsertData(bool isAi, string idx, string title, string manager, string managerPhone, string managerEmail, string startDate, string endDate, string reportSend, string qList, string answerTime, string category1, string category2, string category3) {
            int ret = 0;


            SqlHelper sh = SqlHelper.GetInstanceNewApp(true);
            var job_step = "";
            // The job_depth_1 >= 16 filter matches the list GetJobCategoryData shows, so a
            // top-level text resolves to that level's depth number.
            var area_SQL = "select job_depth_1 from iv_job_category where job_depth_text ='" + Escape(category1) + "' and job_depth_2 is null and job_depth_3 is null and job_depth_1 >= 16 and delyn ='N'";
            // category1 now holds the depth number instead of the text, and the next two queries
            // filter on it.
            category1 = sh.ExecuteReader(area_SQL);
            var area_SQL2 = "select job_depth_2 from iv_job_category where job_depth_text ='" + Escape(category2) + "' and job_depth_1 = '"+Escape(category1)+"' and job_depth_3 is null and job_depth_1 >= 16  and delyn ='N'";
            category2 = sh.ExecuteReader(area_SQL2);
            var area_SQL3 = "select idx, job_depth_3 from iv_job_category where job_depth_text ='" + Escape(category3) + "' and job_depth_1 = '"+Escape(category1)+"' and job_depth_2 = '"+Escape(category2)+"' and job_depth_1 >= 16  and delyn ='N'";
            // If several rows match, the last one read sets category3. If none match, category3
            // keeps its display text and that text goes into job_step.
            foreach (DataRow dr in sh.ExecuteDataTable(area_SQL3).Rows)
            {
                var ajc_idx = dr["idx"].ToString();
                category3 = dr["job_depth_3"].ToString();
            }
            // Because category1 and category2 were replaced above, the key is built from depth
            // numbers.
            job_step = string.Format("{0}_{1}_{2}", category1, category2, category3);

            SqlHelper sh2 = SqlHelper.GetInstance();
            // The dates are compared with DATE(), so a second submission for the same days, answer
            // time, manager name, interview, job step and company reuses the earlier row even if
            // the times differ. A result of 0 means no such row exists.
            int fidx = sh2.ExecuteScalar("SELECT f_idx from final_interview where DATE(f_start_date) = DATE('" + startDate + "')  and DATE(f_end_date) = DATE('" + endDate + "') and f_answer_time  ='"+answerTime+"'and  f_manager='" + Escape(manager) + "' and i_idx = '" + Escape(idx) + "' and f_job_step = '" + Escape(job_step) + "'  and c_idx = '" + Data.CompanyID + "'");
            if (fidx == 0)
            {
                // The trailing SELECT LAST_INSERT_ID() in the same command returns the new row's
                // key as the scalar. The row is recorded with the signed-in user as writer.
                fidx = sh2.ExecuteScalar("insert into final_interview  (i_idx, f_start_date,f_end_date,f_writer,f_manager,f_manager_phone,f_manager_email, f_report_send, c_idx, f_q_list, f_job_step, f_answer_time) values " +
             "('" + Escape(idx) + "', '" + startDate + "','" + endDate + "','" + Data.UserID + "','" + Escape(manager) + "','" + Escape(managerPhone) + "','" + Escape(managerEmail) + "', '" + reportSend + "', '" + Data.CompanyID + "' ,'" + Escape(qList) + "','" + Escape(job_step) + "' ,'" + answerTime + "'); SELECT LAST_INSERT_ID();");
            }
            // A non-positive index leaves the URL box and notice as they were.
            if (fidx <= 0) {
                ret = -1;
            }
            else {
                var util = new Util();
                // The link carries the index only in the form Util produces, never as a plain
                // number.
                var sFinalIndex = util.GetEncryptionApplicantFinalIndex(fidx + "");
                txtURL.Text = "https://interview.example/url_join.php?fidx="+sFinalIndex;
                txtNotice.Visibility = Visibility.Visible;
                interviewName.Text = string.Format("[{0}]", title);
            }

            return ret;
        }

        /// <summary>
        /// Acts only when personal_q_idx contains the given marker text. It deletes the company's
        /// applicant_direct row and then the matching PDF, named
        /// "&lt;personal_q_idx&gt;_&lt;ap_key&gt;.pdf" in the folder Util returns for that marker,
        /// if the file exists.
        /// </summary>
        void DirectApplicantDelete(string ap_direct_idx, int ap_key, string personal_q_idx) {
            if (personal_q_idx.Contains("직접입력")) {
                SqlHelper sh = SqlHelper.GetInstance();

                string query = "delete from applicant_direct where ap_idx ='" + Escape(ap_direct_idx) + "' and c_idx = '" + Data.CompanyID + "'";
                sh.ExecuteNonQuery(query);

                var util = new Util();
                var folderPath = util.GetFilePath("직접입력");
                var fileInfo = new FileInfo(folderPath + personal_q_idx + "_" + ap_key.ToString() + ".pdf");
                if (fileInfo.Exists) {
                    fileInfo.Delete();
                }


            }


        }




        /// <summary>
        /// Builds the numbered lines shown in lvQuestion. Empty ids, such as the one a trailing
        /// comma in i_question_list produces, are skipped and use no number, so ["4", "", "9"]
        /// gives "1. Q4" and "2. Q9".
        /// </summary>
        List<string> GetQuestionList(List<string> selectQuestionList) {
            SqlHelper sh = SqlHelper.GetInstanceNewApp(true);

            List<string> retQList = new List<string>();

            int queCount = 1;
            foreach (string idx in selectQuestionList) {
                if (idx != "") {
                    string question = sh.ExecuteReader("select que_question as question  from iv_question  where  idx='" + Escape(idx) + "'");

                    retQList.Add(queCount + ". " + question);
                    queCount += 1;
                }
            }
            return retQList;
        }

        /// <summary>
        /// Setting txtMemo here is what lets btnOK_Click pass its first check.
        /// </summary>
        void BindInterviewData(InterviewData idata) {
            txtTitle.Content = idata.title;
            txtCategory.Content = idata.category;
            txtMemo.Content = idata.memo;

            txtAI.Content = idata.isAI ? "A.I.면접" : "대면 면접";

            txtOpportunity.Content = idata.isOpportunity ? "재응시 가능" : "재응시 불가";
            List<string> getStringQ = GetQuestionList(idata.questionList);

            // The old questions are cleared so that switching interviews does not stack one list
            // on another.
            lvQuestion.Items.Clear();

            foreach (var retq in getStringQ) {
                lvQuestion.Items.Add(retq);


            }

        }

        private void lvInterview_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The selection becomes null when GetInterviewData replaces the list, and there is
            // nothing to show then.
            if (lvInterview.SelectedItem == null) return;

            InterviewData idata = lvInterview.SelectedItem as InterviewData;
            BindInterviewData(idata);
        }



        /// <summary>
        /// Sets SelectedValuePath to "ID" so SelectedValue is the member id of the ComboItem, then
        /// loads that member's phone and email. A missing selection or an unknown id clears both
        /// fields.
        /// </summary>
        void ManagerName_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            ComboBox combo = (ComboBox)sender;
            combo.SelectedValuePath = "ID";
            string selectedValue = (string)combo.SelectedValue;

            if (selectedValue == null) {
                txtManagerPhone.Text = "";
                txtManagerEmail.Text = "";

                return;
            }

            SqlHelper sql = SqlHelper.GetInstance();

            string query = "";

            query = "select m_name, m_mobile, m_mail from member where m_id='" + Escape(selectedValue) + "'; ";

            DataTable dt = sql.ExecuteDataTable(query);
            if (dt.Rows.Count > 0) {
                txtManagerPhone.Text = dt.Rows[0]["m_mobile"].ToString();
                txtManagerEmail.Text = dt.Rows[0]["m_mail"].ToString();

                // The selection and paths are applied to txtManager again so it shows the same
                // member by name.
                txtManager.SelectedValue = selectedValue;
                txtManager.SelectedValuePath = "ID";
                txtManager.DisplayMemberPath = "Name";
            }
            else {
                txtManagerPhone.Text = "";
                txtManagerEmail.Text = "";
            }
        }


        #region form

        /// <summary>
        /// Fills the manager combo with the company's members and prefills the phone and email of
        /// the signed-in user. If the member query returns null, the method returns before the
        /// dates and the default manager are set.
        /// </summary>
        void InitForm(string picBox = "") {

            // Clearing first keeps a refresh from adding every member twice.
            txtManager.Items.Clear();
            DataTable dataInfo = SqlHelper.GetInstance().ExecuteDataTable("select m_name as name, m_id as id, m_mobile as mobile, m_mail as mail from member where c_idx = " + Data.CompanyID);
            if (dataInfo == null) return;
            foreach (DataRow dr in dataInfo.Rows) {
                var name = dr["name"].ToString();
                var id = dr["id"].ToString();
                var mobile = dr["mobile"].ToString();
                var email = dr["mail"].ToString();
                txtManager.Items.Add(new ComboItem<string, string>(name, id));
                if (Data.UserID == id) {
                    txtManagerPhone.Text = mobile;
                    txtManagerEmail.Text = email;
                }
            }

            // Defaults to a window from now until the same time three days later.
            dateStart.EditValue = DateTime.Now;
            dateEnd.EditValue = DateTime.Now.AddDays(3);

            // Selecting the signed-in user makes the prefilled phone and email match the shown
            // manager.
            txtManager.SelectedValue = Data.UserID;
            txtManager.SelectedValuePath = "ID";
            txtManager.DisplayMemberPath = "Name";


        }

        //인터뷰 대분류명을 갖고 옵니다
        void GetCategoryData() {
            // Lists the shared categories (company 1) together with the company's own, after a
            // leading "전체" entry that GetInterviewData treats as no filter.
            cbCategory.Items.Clear();
            DataTable data = SqlHelper.GetInstance().ExecuteDataTable("select ic_category as category, c_idx   from interview_category where ( c_idx = 1 or  c_idx = " + Data.CompanyID + ")");
            cbCategory.Items.Add("전체");
            if (data == null) return;
            foreach (DataRow d in data.Rows) {
                cbCategory.Items.Add(d["category"]);
            }
            // Index 0 is always the "전체" entry added above.
            cbCategory.SelectedIndex = 0;
        }

        //대분류 선택시 인터뷰 목록을 갖고 옵니다
        void GetInterviewData(string category = "") {
            string query = "select * from interview where  c_idx = '" + Data.CompanyID + "'";

            // An empty string or "전체" leaves the query at all of the company's interviews, newest
            // first.
            if (category != "" && category != "전체") {
                query += " and  ic_category='" + Escape(category) + "'";
            }
            query += " order by  i_date  desc ";

            DataTable data = SqlHelper.GetInstance().ExecuteDataTable(query);
            // An empty result clears the list so no earlier interviews stay visible.
            if (data == null || data.Rows.Count == 0) {
                lvInterview.ItemsSource = null;
                return;
            }
            List<InterviewData> dataList = new List<InterviewData>();
            foreach (DataRow d in data.Rows) {
                InterviewData data_ = new InterviewData();

                data_.idx = Convert.ToInt32(d["i_idx"]);
                data_.companyID = d["c_idx"].ToString();
                data_.title = d["i_title"].ToString();
                data_.isOpportunity = Convert.ToBoolean(d["i_opportunity"]);
                data_.isAI = Convert.ToBoolean(d["i_ai"]);
                data_.category = d["ic_category"].ToString();
                var list = new List<string>();
                // i_question_list is a comma-separated string of question ids. Empty pieces are
                // kept here and skipped where the questions are looked up.
                foreach (var idx in d["i_question_list"].ToString().Split(",")) {
                    list.Add(idx);
                }
                data_.questionList = list;
                data_.memo = d["i_memo"].ToString();

                dataList.Add(data_);
            }
            lvInterview.ItemsSource = dataList;
        }
        #endregion form

        private void cbCategory_SelectedIndexChanged(object sender, RoutedEventArgs e) {
            // Refresh clears the items first, which reports a change with nothing selected.
            if (cbCategory.SelectedItem == null) return;
            // The chosen category text goes straight into the interview query as its filter.
            var type = cbCategory.SelectedItem.ToString();
            GetInterviewData(type);
        }

        /// <summary>
        /// Both refresh handlers rebuild the managers, categories and interviews, but not the job
        /// categories or the URL notice.
        /// </summary>
        private void btnRefresh_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            InitializeComponent();
            InitForm();
            GetCategoryData();
            GetInterviewData();
        }
        private void btnRefresh_Click(object sender, RoutedEventArgs e) {
            InitializeComponent();
            InitForm();
            GetCategoryData();
            GetInterviewData();
        }
        /// <summary>
        /// Loads the top-level job categories (depth 2 and 3 empty, depth 1 at least 16 and not
        /// 33). Each row is checked against iv_question, and a row with no questions under any of
        /// its depth-3 categories is marked deleted, which hides it from DefaultView and so from
        /// the combo.
        /// </summary>
        private void GetJobCategoryData()
        {
            var sh = SqlHelper.GetInstanceNewApp(true);
            var sql = "select job_depth_1, job_depth_2, job_depth_3, job_depth_text from iv_job_category where job_depth_2 is null and job_depth_3 is null and job_depth_1 >= 16 and  job_depth_1 != 33 and delyn ='N'";
            var dt = sh.ExecuteDataTable(sql);


            if (dt == null) {
                return;
            }
            foreach(DataRow d1 in dt.Rows)
            {
                var job_depth_1 = d1["job_depth_1"].ToString();
                var area_SQL = "select  count(*) from iv_question where job_idx in (select idx from iv_job_category where job_depth_1 ='" + Escape(job_depth_1) + "' and job_depth_3 is not null and delyn ='N')";
                if (sh.ExecuteScalar(area_SQL) == 0) {
                    d1.Delete();
                }

            }

            cbCategory1.ItemsSource = dt.DefaultView;
            cbCategory1.DisplayMemberPath = @"job_depth_text";
            cbCategory1.SelectedItem = "job_depth_1";
        }




        /// <summary>
        /// While the prompt text is showing, hovering opens the list so a first choice can be made.
        /// </summary>
        private void cbCategory1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e){
            if(cbCategory1.Text == "유형을 선택해 주세요" && !cbCategory1.IsDropDownOpen)
            {
                cbCategory1.IsDropDownOpen= true;
            }
        }

        /// <summary>
        /// Column 0 of the chosen row is job_depth_1. That value selects the depth-2 rows, each is
        /// kept only if some depth-3 category under it has questions, and the next combo is opened.
        /// </summary>
        private void cbCategory1_SelectionChanged(object sender, SelectionChangedEventArgs e){
            ComboBox com = (ComboBox)sender;
            var comboValue = ((DataRowView)com.Items.GetItemAt(com.SelectedIndex)).Row.ItemArray[0].ToString();

            SqlHelper sh = SqlHelper.GetInstanceNewApp(true);
            var sql = "select job_depth_1, job_depth_2, job_depth_3,  job_depth_text from iv_job_category where job_depth_1 = '" + Escape(comboValue) + "' and job_depth_2 is not null and job_depth_3 is null and delyn ='N'";
            var dt = sh.ExecuteDataTable(sql);

            ObservableCollection<string> ocArea = new ObservableCollection<string>();
            foreach (DataRow dr in dt.Rows)
            {
                ocArea.Add(dr["job_depth_text"].ToString());
                var job_depth_1 = dr["job_depth_1"].ToString();
                var job_depth_2 = dr["job_depth_2"].ToString();
                var area_SQL = "select  count(*) from iv_question where job_idx in (select idx from iv_job_category where job_depth_1 ='" + Escape(job_depth_1) + "' and job_depth_2 ='" + Escape(job_depth_2) + "' and job_depth_3 is not null and   delyn ='N')";

                if (sh.ExecuteScalar(area_SQL) == 0)
                {
                    dr.Delete();
                }

            }
            cbCategory2.ItemsSource = dt.DefaultView;
            cbCategory2.DisplayMemberPath = @"job_depth_text";
            cbCategory2.IsDropDownOpen = true;
            step1 = comboValue;
        }

        /// <summary>
        /// Replacing this combo's ItemsSource clears its selection and raises this event with index
        /// -1, which the guard below ignores.
        /// </summary>
        private void cbCategory2_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox com = (ComboBox)sender;
            if(com.SelectedIndex == -1)
            {
                return;
            }
            // Columns 0 and 1 of the chosen row are job_depth_1 and job_depth_2, and together they
            // pick the depth-3 rows.
            var comboValue = ((DataRowView)com.Items.GetItemAt(com.SelectedIndex)).Row.ItemArray[0].ToString();
            var comboValue2 = ((DataRowView)com.Items.GetItemAt(com.SelectedIndex)).Row.ItemArray[1].ToString();

            SqlHelper sh = SqlHelper.GetInstanceNewApp(true);
            var sql = "select job_depth_1, job_depth_2, job_depth_3, job_depth_text from iv_job_category where job_depth_1 = '" + Escape(comboValue) + "' and job_depth_2  = '" + Escape(comboValue2) + "'  and job_depth_3 is not null and delyn ='N'";
            var dt = sh.ExecuteDataTable(sql);

            ObservableCollection<string> ocArea3 = new ObservableCollection<string>();
            foreach (DataRow dr in dt.Rows)
            {
                ocArea3.Add(dr["job_depth_text"].ToString());
                var job_depth_1 = dr["job_depth_1"].ToString();
                var job_depth_2 = dr["job_depth_2"].ToString();
                var job_depth_3 = dr["job_depth_3"].ToString();
                // A depth-3 entry stays only if questions are linked to that exact category.
                var area_SQL = "select  count(*) from iv_question where job_idx in (select idx from iv_job_category where job_depth_1 ='" + Escape(job_depth_1) + "' and job_depth_2 ='" + Escape(job_depth_2) + "' and job_depth_3 ='" + Escape(job_depth_3) + "' and delyn ='N')";
                if (sh.ExecuteScalar(area_SQL) == 0)
                {
                    dr.Delete();
                }

            }

            cbCategory3.ItemsSource = dt.DefaultView;
            cbCategory3.DisplayMemberPath = @"job_depth_text";
            cbCategory3.IsDropDownOpen = true;
            step1 = comboValue;
            step2 = comboValue2;
        }

        /// <summary>
        /// Column 3 is job_depth_text, so these fields take the shown names. Levels 2 and 3 can be
        /// null while their lists are being reset, so they are checked first.
        /// </summary>
        private void cbCategory3_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            DataRowView d1 = (DataRowView)cbCategory1.SelectedItem;
            DataRowView d2 = (DataRowView)cbCategory2.SelectedItem;
            DataRowView d3 = (DataRowView)cbCategory3.SelectedItem;
            step1 = d1[3].ToString();
            if (d2 != null)
            {
                step2 = d2[3].ToString();
            }
            if (d3 != null)
            {
                step3 = d3[3].ToString();

            }

        }

        private void PopUp_Copy_Click(object sender, RoutedEventArgs e)
        {
            // An empty box means InsertData has not yet produced a URL.
            if (string.IsNullOrEmpty(txtURL.Text))
            {
                ThemedMessageBox.Show("데모 인터뷰", "URL을 생성해주세요. ",System.Windows.MessageBoxButton.OK);
                return;
            }

            Clipboard.SetText(txtURL.Text.Trim());
            ThemedMessageBox.Show("데모 인터뷰", "URL을 복사하였습니다. ", System.Windows.MessageBoxButton.OK);
        }
    }




}
