/*
 * Builds an interview-request panel. The user picks a saved interview or the random-question
 * option, three levels of job category, a manager, dates, an answer time and a blind option, then
 * sends the request to the selected applicants. The constructor fills the manager list, the
 * interview categories, the interview list and the level-one job categories from the database. The
 * three category combo boxes cascade: each selection loads the next level and hides entries that
 * have no questions. btnOK_Click validates the inputs, confirms through a Send dialog and calls
 * InsertData, which finds or creates one final_interview row and then inserts, messages and files
 * a resume for each applicant.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.WindowsUI;
using DevExpress.XtraPrinting;
using ValreVio.Applicant.Report;
using ValreVio.Interview.Form;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// Request.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Request : UserControl
    {
        /// <summary>
        /// Applicants handed in by the caller. InitForm counts the selected ones, and InsertData
        /// reads them and writes to them. After a confirmed send this field is replaced by its
        /// selected subset, so later refreshes and sends see only those applicants.
        /// </summary>
        List<Applicant> _applicantList;
        /// <summary>
        /// Created anew for each confirmed send and made visible only around the synchronous
        /// InsertData call.
        /// </summary>
        private WaitIndicator wait;

        String step1 = "";
        String step2 = "";
        String step3 = "";
        #region 생성자, 초기값

        public Request(List<Applicant> applicantList)
        {
            InitializeComponent();
            _applicantList = applicantList;

            // _applicantList must be assigned before InitForm runs, because InitForm counts its
            // selected entries to fill txtSelectMessage.
            InitForm();
            GetCategoryData();
            // An empty category applies no category filter, which matches the "전체" entry that
            // GetCategoryData selects.
            GetInterviewData("");
            GetJobCategoryData();


        }

        private void btnMakeNew_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The window opens without blocking this form. Interviews it creates appear in
            // lvInterview only after btnRefresh_Click reloads the list.
            Window addWindow = new ValreVio.Interview.Form.Add();
            addWindow.Show();
        }

        private void btnMakeRandom_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Fills the labels from the first applicant's job categories only, so this handler
            // needs at least one applicant in the list.
            txtTitle.Content = _applicantList[0].personalInfo.jobcategory3;
            txtCategory.Content = string.Format("{0}/{1}", _applicantList[0].personalInfo.jobcategory1, _applicantList[0].personalInfo.jobcategory2);
            // This exact text is the marker that btnOK_Click compares against to choose the
            // random-question path.
            txtMemo.Content = "질문 랜덤 발송";
            txtAI.Content = "A.I.면접";
            txtOpportunity.Content = "재응시 가능";
            lvQuestion.Items.Clear();
            // Clearing the selection makes lvInterview_SelectionChanged return early, so the
            // random labels set above are not overwritten.
            lvInterview.SelectedItem = null;
        }
        /// <summary>
        /// Turns question ids into their question texts joined by "##". Each non-empty id costs one
        /// query. For example, ids ["3","7",""] give "text3##text7##", and the trailing separator
        /// is then cut off, leaving "text3##text7".
        /// </summary>
        private string GetSelectQuestionList(List<string> selectQuestionList)
        {
            // An interview with no question ids yields an empty list string without opening a
            // database helper.
            if (selectQuestionList.Count == 0)
            {
                return "";
            }

            SqlHelper sqlHelper = SqlHelper.GetInstanceNewApp(true);

            String questionList = "";
            foreach (var q in selectQuestionList)
            {
                // Empty ids come from splitting a comma list that ends in a comma, such as "3,7,"
                // in GetInterviewData, and they are skipped.
                if (q != "")
                {
                    var question = sqlHelper.ExecuteReader("select que_question as question  from iv_question where idx = " + q);
                    questionList += question + "##";
                }
            }

            if(questionList != "")
            {
                // A result ending in "#" can only be the final "##" here, so two characters are
                // removed.
                if (questionList.Last().ToString() == "#")
                {
                    questionList = questionList.Substring(0, questionList.Length - 2);
                }
            }

            return questionList;
        }

        /// <summary>
        /// Escapes a value for use inside the single-quoted literals of the queries below. Null
        /// passes through as null, and concatenating null adds nothing to the query text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }
        #endregion

        #region 우측 인터뷰 관련 버튼

        /// <summary>
        /// Gathers the form values in a fixed order: the answer time from the first checked box,
        /// the blind code, the interview or random mode, then the start and end dates. Each check
        /// shows a message and returns before anything is written. Only after the Send dialog
        /// confirms does it narrow the applicants, call InsertData and report the result.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // 인터뷰 선택
            InterviewData selectItem = (InterviewData)lvInterview.SelectedItem;

            // txtMemo stays null until an interview is bound or the random option is chosen; a
            // rebound list keeps the last memo, so a missing selection is checked as well.
            if(txtMemo.Content == null || (selectItem == null && txtMemo.Content.ToString() != "질문 랜덤 발송"))
            {
                WinUIMessageBox.Show("인터뷰를 선택해주세요.", "샘플인터뷰", MessageBoxButton.OK);
                return;
            }

            bool isAi;
            string interviewIdx;
            string interviewTitle;
            string managerName = txtManager.Text.Trim();
            string managerPhone = txtManagerPhone.Text.Trim();
            string managerEmail = txtManagerEmail.Text.Trim();
            string startDate = "";
            // "30" is the default, and it remains the value when none of the answer-time boxes is
            // checked.
            string answerTime = "30";
            // This is the selected count that InitForm wrote when the form opened or was
            // refreshed, not a count taken at send time.
            var sendCount = txtSelectMessage.Text;

            //답변시간
            if (cbHalf.IsChecked == true)
            {
                // The boxes are tested from 30 up to 100, so if several are checked the shortest
                // time wins.
                answerTime = "30";
            }else if (cbFortyFive.IsChecked == true)
            {
                answerTime = "45";
            }else if (cbSixty.IsChecked == true)
            {
                answerTime = "60";
            }else if (cbNinety.IsChecked == true)
            {
                answerTime = "90";
            }else if (cbHundred.IsChecked == true)
            {
                answerTime = "100";
            }

            //직무유형
            string qList = "";
            string category1 = cbCategory1.Text.Trim();
            string category2 = cbCategory2.Text.Trim();
            string category3 = cbCategory3.Text.Trim();


            //blind
            string blind = "2";
            // No blind box checked gives "2", the video-only box gives "1" and the all box gives
            // "0". The two Checked handlers at the end of the class uncheck each other.
            if (cbBlindVideoNo.IsChecked == true)
            {
                blind = "1";
            }
            else if (cbBlindAll.IsChecked == true)
            {
                blind = "0";
            }
            else
            {
                blind = "2";
            }

            // The memo label decides the mode. Any memo other than the random marker means a saved
            // interview is bound and selectItem is set.
            if (txtMemo.Content != null && txtMemo.Content.ToString() != "질문 랜덤 발송")
            {
                isAi = selectItem.isAI;
                interviewIdx = selectItem.idx.ToString();
                interviewTitle = selectItem.title;
                qList = GetSelectQuestionList(selectItem.questionList);
            }
            else
            {
                // A random request uses interview index "1" with no question list, and the title
                // is the chosen job category 3, which InsertData gives every applicant.
                isAi = true;
                interviewIdx = "1";
                interviewTitle = category3;
                qList = "";
            }

            string endDate = "";

            if (dateStart.EditValue != null)
            {
                // Only the calendar dates are compared, so the default start of DateTime.Now,
                // taken earlier today, still passes.
                if (((DateTime)dateStart.EditValue).Date < DateTime.Now.Date)
                {
                    WinUIMessageBox.Show("인터뷰 시작일이 오늘 이전으로 설정되어있습니다.");
                    return;
                }
            }


            // 인터뷰 시작일
            if (dateStart.EditValue != null)
            {
                DateTime startDateTime = (DateTime)dateStart.EditValue;
                // startDate stays empty when the start date is cleared. The combined empty-field
                // check then rejects it.
                startDate = startDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }


            //인터뷰 종료일
            if (dateEnd.EditValue == null)
            {
                WinUIMessageBox.Show("인터뷰 기한을 선택해주세요.");
                return;
            }

            // A cleared start date is left to the empty-field check below.
            if (dateStart.EditValue != null && (DateTime)dateStart.EditValue  > (DateTime)dateEnd.EditValue)
            {
                WinUIMessageBox.Show("인터뷰 종료일을 시작일 보다 뒤로 설정해주세요.");
                return;
            }

            // Formatted the same way as startDate, because both are pasted into the
            // final_interview queries and compared there with DATE().
            endDate = ((DateTime)dateEnd.EditValue).ToString("yyyy-MM-dd HH:mm:ss");

            // The report-send flag is always "1" from this form.
            string reportSend = "1";

            // The category combo boxes still show the placeholder text when no item has been
            // picked, so that text is treated as an empty value.
            if (interviewIdx == "" || interviewTitle == "" || managerName == "" || managerPhone == "" || managerEmail == "" ||
                startDate == "" || endDate == "" || answerTime == "" || blind == "" || category1 == "유형을 선택해 주세요" ||
                category2 == "유형을 선택해 주세요" || category3 == "유형을 선택해 주세요")
            {
                // A missing category gets its own message, even when other fields are also empty.
                if (category1 == "유형을 선택해 주세요" || category2 == "유형을 선택해 주세요" || category3 == "유형을 선택해 주세요")
                {
                    WinUIMessageBox.Show("인터뷰 직무 유형을 선택해주세요.");
                    return;
                }
                else
                {
                    WinUIMessageBox.Show("입력란의 모든 항목을 빠짐없이 입력해주세요.");
                    return;
                }

            }
            else
            {
                WinUIDialogWindow window = new WinUIDialogWindow();
                window.Content = new Send(interviewTitle, managerName, managerPhone, startDate, endDate, sendCount, blind);
                // ShowDialogWindow blocks until the dialog closes, so the Send content can be read
                // back right after it.
                window.ShowDialogWindow();

                Send contents = (Send)window.Content;
                // isSend is set by the Send dialog. Any other outcome sends nothing and leaves
                // _applicantList unchanged.
                if (contents.isSend == true)
                {
                    //면접 요청 전송
                    wait = new WaitIndicator();
                    wait.IsWaitIndicatorVisible = true;

                    // Narrowing to the selected applicants happens before InsertData, because
                    // InsertData writes the job category to each of them and the failure count is
                    // subtracted from this narrowed count.
                    _applicantList = _applicantList.Where(ap => ap.personalInfo.isSelected == true).ToList();
                    // The return value is -1 when no final_interview row could be found or
                    // created. Otherwise it is the number of applicants whose row insert failed.
                    var result = InsertData(isAi, interviewIdx, interviewTitle, managerName, managerPhone, managerEmail, startDate, endDate,
                                                   reportSend, qList, answerTime, blind, category1, category2, category3);
                    // Taken after InsertData from the narrowed list, so it is the number of
                    // selected applicants that were attempted.
                    var selectCount = _applicantList.Count;
                    wait.IsWaitIndicatorVisible = false;

                    if (result == -1)
                    {
                        WinUIMessageBox.Show("인터뷰 전송에 실패하였습니다. 고객센터로 문의해주시겠습니까? ");
                        return;
                    }
                    else if (result == 0)
                    {
                        WinUIMessageBox.Show("샘플 인터뷰 A.I. 인터뷰 요청이 " + sendCount + "명에게  \r\n성공적으로 발송되었습니다.");
                        return;
                    }
                    else
                    {
                        // For example, with sendCount "5", five selected applicants and two failed
                        // inserts, the message reports 3 sent out of 5.
                        WinUIMessageBox.Show("샘플 인터뷰 A.I. 인터뷰 요청이 " + sendCount + "명 중  " + (selectCount - result).ToString() + "명에게 \r\n 발송되었습니다.");
                    }

                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Writes the request to the database. It first resolves the three category names to their
        /// codes, then reuses or creates the final_interview row, then handles each applicant: it
        /// fetches the resume, inserts the applicant row and, on success, messages the applicant,
        /// stores the resume PDF and clears any direct-entry record. It returns -1 when there is no
        /// final_interview row, and otherwise the count of failed applicant inserts.
        /// </summary>
        private int InsertData(bool isAi, string idx, string title, string manager, string managerPhone, string managerEmail, string startDate, string endDate,
                                string reportSend, string qList, string answerTime, string blind, string category1, string category2, string category3)
        {
            // Counts applicant rows whose insert returned no key. 0 therefore means every
            // applicant was written.
            int return_value = 0;
            // Category lookups go through the GetInstanceNewApp(true) helper, while the
            // final_interview and applicant rows go through SqlHelper.GetInstance below.
            SqlHelper sqlHelper = SqlHelper.GetInstanceNewApp(true);
            // Every applicant takes the chosen category names. The applicant rows below read each
            // applicant's own jobcategory fields.
            foreach (var ap in _applicantList)
            {
                ap.personalInfo.jobcategory1 = category1;
                ap.personalInfo.jobcategory2 = category2;
                ap.personalInfo.jobcategory3 = category3;
            }

            //query
            string query, query2;
            query = "select job_depth_1 from iv_job_category where job_depth_text ='" + EscapeSql(category1) + "' and job_depth_2 is null and job_depth_3 is null and job_depth_1 >= 16 ";
            // From here on category1 holds the level-one code, not its name, and the next query
            // filters on that code.
            category1 = sqlHelper.ExecuteReader(query);

            query2 = "select job_depth_2 from iv_job_category where job_depth_text ='" + EscapeSql(category2) + "' and job_depth_1 = '" + EscapeSql(category1) + "' and job_depth_3 is null and job_depth_1 >= 16  ";
            // The level-two name is looked up only under the resolved level-one code, because the
            // same text can exist under other parents.
            category2 = sqlHelper.ExecuteReader(query2);

            string mainQuery = "select idx, job_depth_3 from iv_job_category where job_depth_text ='" + EscapeSql(category3) +
                               "' and job_depth_1 = '" + EscapeSql(category1) + "' and job_depth_2 = '" + EscapeSql(category2) + "' and job_depth_1 >= 16 ";

            DataTable sourceParentsTable = sqlHelper.ExecuteDataTable(mainQuery);
            string iv_job_category_idx = "";

            // If several rows match, the last one wins. If none match, iv_job_category_idx stays
            // empty and category3 keeps its name.
            foreach (DataRow _dataRow in sourceParentsTable.Rows)
            {
                iv_job_category_idx = _dataRow["idx"].ToString();
                category3 = _dataRow["job_depth_3"].ToString();
            }

            string jobStep = "";
            // Joins the codes with underscores. For example, codes 17, 2 and 5 give "17_2_5",
            // which is stored as f_job_step and used to match existing rows.
            jobStep = string.Format("{0}_{1}_{2}", category1, category2, category3);

            SqlHelper sqlHelper2 = SqlHelper.GetInstance();


            // Looks for an earlier request with the same start and end calendar dates, answer
            // time, manager, interview index, job step and company. Repeated sends with the same
            // settings therefore attach applicants to one final_interview row, even when the
            // phone, email or question list differ.
            int fidx = sqlHelper2.ExecuteScalar("SELECT f_idx from final_interview where DATE(f_start_date) = DATE('" + startDate + "') " +
                "and DATE(f_end_date) = DATE('" + endDate + "') and f_answer_time  ='" + answerTime + "'" +
                "and  f_manager='" + EscapeSql(manager) + "' and i_idx = '" + EscapeSql(idx) + "' and f_job_step = '" + EscapeSql(jobStep) + "'  and c_idx = '" + Data.CompanyID + "'");



            if (fidx == 0)
            {
                // The insert and LAST_INSERT_ID run as one batch, so the scalar result is the new
                // f_idx.
                fidx = sqlHelper2.ExecuteScalar("insert into final_interview  " +
                    "(i_idx, f_start_date,f_end_date,f_writer,f_manager,f_manager_phone,f_manager_email, f_report_send, c_idx, f_q_list, " +
                    "f_job_step, f_answer_time) values " +
                    "('" + EscapeSql(idx) + "', '" + startDate + "','" + endDate + "','" + Data.UserID + "','" + EscapeSql(manager) + "','" + EscapeSql(managerPhone) + "'," +
                    "'" + EscapeSql(managerEmail) + "', '" + reportSend + "', '" + Data.CompanyID + "' ,'" + EscapeSql(qList) + "','" + EscapeSql(jobStep) + "' ," +
                    "'" + answerTime + "'); SELECT LAST_INSERT_ID();");
            }

            if (fidx > 0)
            {
                // One loader for each site is created here and reused for every applicant in the
                // loop.
                Job_Saramin saramin = new Job_Saramin();
                Job_JobKorea jobKorea = new Job_JobKorea();
                // applicant
                foreach (var app in _applicantList)
                {
                    // The caller has already narrowed the list to selected applicants, so this
                    // check passes for each of them.
                    if (app.personalInfo.isSelected == true)
                    {
                        // Resumes are fetched only for the two named job sites. Other sites, such
                        // as direct entry, use the fields already on the applicant.
                        if (app.personalInfo.site == "Saramin")
                        {
                            saramin.GetResume(app);
                        }
                        else if (app.personalInfo.site == "Jobkorea")
                        {
                            jobKorea.GetResume(app);
                        }
                        var jobTitle = "";
                        var name = "";
                        var phone = "";
                        var gender = "";
                        var age = "";
                        var photo = "";
                        var career = "";
                        var jobcategory1 = "";
                        var jobcategory2 = "";
                        var jobcategory3 = "";
                        var education = "";
                        var address = "";
                        var universityName = "";
                        var universityMajor = "";
                        var hopeSalary = "";
                        var personalQIdx = "";
                        var aiResult = "";
                        var status = "";

                        var site = "";
                        site = app.personalInfo.site;

                        // Interview index "0" uses the job-step codes as the title. Any other
                        // index, including "1" for random requests, uses the applicant's own job
                        // title.
                        if (idx == "0")
                        {
                            if (jobStep != "")
                            {
                                jobTitle = jobStep;
                            }
                        }
                        else
                        {
                            jobTitle = app.personalInfo.jobTitle;
                        }

                        name = app.personalInfo.name;
                        phone = app.personalInfo.phone;

                        //디비 저장시 - 제거
                        if (phone.Contains("-"))
                        {
                            phone = phone.Replace("-", "");
                        }

                        gender = app.personalInfo.gender;
                        age = app.personalInfo.age.ToString();
                        photo = app.personalInfo.photo;
                        career = app.personalInfo.intCareer.ToString();
                        jobcategory1 = app.personalInfo.jobcategory1;
                        jobcategory2 = app.personalInfo.jobcategory2;
                        jobcategory3 = app.personalInfo.jobcategory3;
                        education = app.personalInfo.schoolGb;
                        // The school grade text is preferred, and the free-form education value is
                        // used only when that text is null.
                        if (education == null)
                        {
                            education = app.personalInfo.education;
                        }

                        address = app.personalInfo.address;
                        universityName = app.personalInfo.schoolName;
                        universityMajor = app.personalInfo.schoolMajor;
                        hopeSalary = app.personalInfo.hopeSalary;
                        // Builds the key site_jobTitle_name_phone, for example
                        // "직접입력_Dev_Name_01012345678". It names the resume file, and
                        // DirectApplicantDelete tests it for the direct-entry site.
                        personalQIdx = site + "_" + jobTitle + "_" + name + "_" + phone;
                        // The applicant's own idx, which DirectApplicantDelete uses as the
                        // applicant_direct row key for direct-entry applicants.
                        var c_idx = app.personalInfo.idx;

                        // The status and the initial A.I. result text depend only on the interview
                        // mode, not on the applicant.
                        if (isAi)
                        {
                            status = "A.I. 면접 요청";
                            aiResult = "발송전";
                        }
                        else
                        {
                            status = "대면 면접 요청";
                            aiResult = "해당없음";
                        }

                        // Computed before the insert because the summary string is stored in
                        // ap_resume_info.
                        var resumeInfo = GetResumeInfo(app);

                        // The blind code is stored in app_share_company, and ap_jidx takes the
                        // iv_job_category idx resolved above (empty if no row matched). The
                        // trailing LAST_INSERT_ID gives the new ap_idx.
                        var query3 = "insert into applicant (f_idx, ap_site, ap_title, ap_name, ap_phone, " +
                            "ap_photo, ap_age, ap_gender,ap_career, ap_hopeSalary, ap_school, ap_major, ap_education,ap_address,  " +
                            "ap_status, ap_job_category1, ap_job_category2,  ap_job_category3, ap_jidx, " +
                            "ap_personal_q_info, ap_ai_result, ap_resume_info, app_share_company, c_idx, ap_writer, date " +
                            " )  values ('" + fidx.ToString() + "', '" + EscapeSql(site) + "','" + EscapeSql(jobTitle) + "','" + EscapeSql(name) + "','" + EscapeSql(phone) + "', " +
                            "'" + EscapeSql(photo) + "','" + age + "','" + EscapeSql(gender) + "','" + career + "','" + EscapeSql(hopeSalary) + "','" + EscapeSql(universityName) + "','" + EscapeSql(universityMajor) + "', " +
                            "'" + EscapeSql(education) + "', '" + EscapeSql(address) + "','" + status + "','" + EscapeSql(jobcategory1) + "','" + EscapeSql(jobcategory2) + "','" + EscapeSql(jobcategory3) + "', " +
                            "'" + iv_job_category_idx + "', '" + EscapeSql(personalQIdx) + "', '" + aiResult + "','" + EscapeSql(resumeInfo) + "','" + blind + "', '" + Data.CompanyID + "','" + Data.UserID +
                            "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); SELECT LAST_INSERT_ID();";

                        sqlHelper2 = SqlHelper.GetInstance();

                        // A key of 0 or less counts as a failed insert for this applicant and
                        // skips the follow-up steps.
                        int ap_key = sqlHelper2.ExecuteScalar(query3);

                        if (ap_key > 0)
                        {
                            // 관리자 요청 인터뷰 발송

                            Util util2 = new Util();
                            // The steps run in order: the message is sent first, then the resume
                            // is filed and uploaded, and only then are the direct-entry records
                            // removed, because DirectApplicantDelete deletes the file that
                            // CreateResumeFile uploads.
                            util2.SendInterviewMessage(ap_key.ToString());

                            // 응시자 이력서 pdf로 변환 후 서버 업로드

                            CreateResumeFile(app, ap_key, personalQIdx);


                            //직접 입력시 db Table 에서 해당 응시자 지우기
                            DirectApplicantDelete(c_idx, ap_key, personalQIdx);
                        }
                        else
                        {
                            return_value++;
                        }
                    }

                }
            }
            else
            {
                // No final_interview row was found or inserted, so no applicant was processed.
                return_value = -1;
            }


            return return_value;
        }
        #endregion

        /// <summary>
        /// Loads the level-one job categories (those with no level two or three) that also pass the
        /// job_depth_1 range and exclusion filters and are not deleted. Each one is counted for
        /// live questions attached to its level-three leaves, and those with none are hidden from
        /// cbCategory1.
        /// </summary>
        private void GetJobCategoryData()
        {
            SqlHelper sqlHelper2 = SqlHelper.GetInstanceNewApp(true);
            DataTable resultTable = sqlHelper2.ExecuteDataTable("select job_depth_1, job_depth_2, job_depth_3, job_depth_text from iv_job_category where job_depth_2 is null and job_depth_3 is null and job_depth_1 >= 16 and  job_depth_1 != 33 and delyn ='N'");
            if (resultTable == null)
                return;

            foreach (DataRow dataRow in resultTable.Rows)
            {
                var job_depth_1 = dataRow["job_depth_1"].ToString();

                // One count query runs per level-one row.
                int cnt2 = sqlHelper2.ExecuteScalar("select  count(*) from iv_question where job_idx in (select idx from iv_job_category where job_depth_1 =" + job_depth_1
                    + " and job_depth_3 is not null) and delyn ='N'");

                if (cnt2 == 0)
                {
                    // Deleted rows drop out of the DataTable's DefaultView, which is what the
                    // combo box binds to, so empty categories are never offered.
                    dataRow.Delete();
                }
            }

            cbCategory1.ItemsSource = resultTable.DefaultView;
            cbCategory1.DisplayMemberPath = "job_depth_text";
            cbCategory1.SelectedItem = "job_depth_1";
        }
        /// <summary>
        /// Opens the list on hover only while no level-one category has been picked.
        /// </summary>
        private void cbCategory1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (cbCategory1.Text == "유형을 선택해 주세요")
            {
                if (cbCategory1.IsDropDownOpen == false)
                {
                    cbCategory1.IsDropDownOpen = true;
                }
            }

        }

        /// <summary>
        /// Loads the level-two children of the picked level-one category, hides those without live
        /// questions under their level-three leaves, binds them to cbCategory2 and opens its list.
        /// </summary>
        private void cbCategory1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combo = (ComboBox)sender;
            // The row is read through SelectedIndex, and ItemArray[0] is job_depth_1 because of
            // the column order in GetJobCategoryData's query.
            DataRow row = ((DataRowView)combo.Items.GetItemAt(combo.SelectedIndex)).Row;

            var job_depth_1 = row.ItemArray[0].ToString();
            var select_text = e.AddedItems[0].ToString();

            SqlHelper sqlHelper = SqlHelper.GetInstanceNewApp(true);
            var query = "select job_depth_1, job_depth_2, job_depth_3,  job_depth_text from iv_job_category where job_depth_1 = " +
                        job_depth_1 + " and job_depth_2 is not null and job_depth_3 is null and delyn ='N'";
            DataTable resultTable = new DataTable();

            resultTable = sqlHelper.ExecuteDataTable(query);


            ObservableCollection<string> rcList = new ObservableCollection<string>();
            foreach (DataRow dataRow in resultTable.Rows)
            {
                rcList.Add(dataRow["job_depth_text"].ToString());

                var job_depth_1_id = dataRow["job_depth_1"].ToString();
                var job_depth_2 = dataRow["job_depth_2"].ToString();

                // Counts live questions under the level-three leaves of this one level-two entry.
                int cnt2 = sqlHelper.ExecuteScalar("select  count(*) from iv_question where job_idx in (select idx from iv_job_category " +
                    "where job_depth_1 =" + job_depth_1_id + " and job_depth_2 =" + job_depth_2 + " and job_depth_3 is not null) and delyn ='N'");

                if (cnt2 == 0)
                {
                    dataRow.Delete();
                }
            }

            cbCategory2.ItemsSource = resultTable.DefaultView;
            cbCategory2.DisplayMemberPath = "job_depth_text";
            // Opening the list right away leads the user straight to the next level.
            cbCategory2.IsDropDownOpen = true;

            step1 = job_depth_1;
        }

        /// <summary>
        /// Loads the level-three leaves under the picked level-two entry, hides leaves with no live
        /// questions and binds the rest to cbCategory3.
        /// </summary>
        private void cbCategory2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            var combo = (ComboBox)sender;
            // With no selection, such as after cbCategory1's handler replaces this list, there is
            // no row to read, so the handler stops.
            if (combo.SelectedIndex == -1)
                return;

            DataRow row = ((DataRowView)combo.Items.GetItemAt(combo.SelectedIndex)).Row;

            var job_depth_1 = row.ItemArray[0].ToString();
            var job_depth_2 = row.ItemArray[1].ToString();

            var select_text = e.AddedItems[0].ToString();

            SqlHelper sqlHelper = SqlHelper.GetInstanceNewApp(true);
            // Unlike the level-one and level-two loads, this query has no delyn filter. Leaves are
            // still hidden below when they have no live questions.
            var query = "select job_depth_1, job_depth_2, job_depth_3, job_depth_text from iv_job_category where job_depth_1 = " + job_depth_1 + " and job_depth_2  = " + job_depth_2 + "  and job_depth_3 is not null ";
            DataTable resultTable = sqlHelper.ExecuteDataTable(query);

            ObservableCollection<string> rcList = new ObservableCollection<string>();
            foreach (DataRow dataRow in resultTable.Rows)
            {
                rcList.Add(dataRow["job_depth_text"].ToString());

                var job_depth_1_id = dataRow["job_depth_1"].ToString();
                var job_depth_2_id = dataRow["job_depth_2"].ToString();
                var job_depth_3_id = dataRow["job_depth_3"].ToString();

                // The count targets the single leaf identified by all three codes.
                int cnt2 = sqlHelper.ExecuteScalar("select  count(*) from iv_question where job_idx in (select idx from iv_job_category where job_depth_1 =" + job_depth_1_id +
                    " and job_depth_2 =" + job_depth_2_id + " and job_depth_3 =" + job_depth_3_id + ") and delyn ='N'");

                if (cnt2 == 0)
                {
                    dataRow.Delete();
                }
            }

            cbCategory3.ItemsSource = resultTable.DefaultView;
            cbCategory3.DisplayMemberPath = "job_depth_text";
            cbCategory3.IsDropDownOpen = true;

            step1 = job_depth_1;
            step2 = job_depth_2;
        }

        /// <summary>
        /// Column 3 of these row views is job_depth_text, so here the step fields receive names,
        /// while the two handlers above store codes.
        /// </summary>
        private void cbCategory3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            DataRowView item = (DataRowView)cbCategory1.SelectedItem;
            DataRowView item2 = (DataRowView)cbCategory2.SelectedItem;
            DataRowView item3 = (DataRowView)cbCategory3.SelectedItem;


            step1 = item[3].ToString();
            if (item2 != null)
            {
                step2 = item2[3].ToString();
            }

            if (item3 != null)
            {
                step3 = item3[3].ToString();
            }

        }
        /// <summary>
        /// Stores the applicant's resume as a PDF named after personalQIdx and the new applicant
        /// key, uploads it, and writes the file name back to the applicant row. A direct-entry
        /// applicant's existing file is renamed, while for other sites a report is rendered to PDF.
        /// </summary>
        private void CreateResumeFile(Applicant app, int ap_key, string origin_personal_idx)
        {

            Util util = new Util();
            // The folder depends on the site, and the direct-entry branch expects its source file
            // in that same folder.
            string directory = util.GetFilePath(app.personalInfo.site);

            // File name example: "Saramin_Dev_Kim_01012345678_42.pdf", which is personalQIdx plus
            // the applicant key. Only the file name is checked, never the folder part of the path.
            string fileName = util.CheckFileName(origin_personal_idx + "_" + ap_key.ToString() + ".pdf");


            bool isOk = false;

            // Direct-entry applicants already have a resume file, saved under resumeFileName.
            if (app.personalInfo.site == "직접입력")
            {
                string sourcePath = directory + app.personalInfo.resumeFileName;
                string targetPath = directory + fileName;

                directory += fileName;

                // Copy followed by delete moves the file to its new name. isOk becomes true only
                // when the source file existed.
                if ((new FileInfo(sourcePath)).Exists)
                {
                    File.Copy(sourcePath, targetPath);
                    File.Delete(sourcePath);

                    isOk = true;
                }

                //API 서버 전송

                string file = app.personalInfo.resumeFileName;
                FileInfo fileInfo = new FileInfo(directory);
                // The upload runs only when a source name was recorded and the renamed file is
                // present at the full path now held in directory.
                if (!string.IsNullOrEmpty(file) && fileInfo.Exists == true)
                {
                    string url = "https://media.sample.example/app/resume.php";

                    util.UploadFile(Util.ServiceUrl(url), directory, ap_key.ToString());

                }
            }
            else
            {
                // For sites other than direct entry, a one-applicant report is rendered, so the
                // file is always produced and isOk is true.
                isOk = true;
                //리포트 pdf
                Report.Resume resume = new Report.Resume();

                List<Applicant> dataSourceApp = new List<Applicant>();
                dataSourceApp.Add(app);
                resume.DataSource = dataSourceApp;


                PdfExportOptions opt = new PdfExportOptions();
                // The PDF is exported as PDF/A-1b.
                opt.PdfACompatibility = PdfACompatibility.PdfA1b;

                // The site folder is created before the export writes into it.
                util.CreateDirectory(directory);
                directory += fileName;
                
                util = new Util();

                resume.ExportToPdf(directory, opt);


                //API 서버 전송

                string url = "https://media.sample.example/app/resume.php";

                util.UploadFile(Util.ServiceUrl(url), directory, ap_key.ToString());
            }


            // DB ap_filename insert
            SqlHelper sqlHelper = SqlHelper.GetInstance();

            string sql = "";

            var tfn = fileName;
            util = new Util();
            fileName = util.CheckFileName(fileName);
            tfn = util.CheckFileName(tfn);
            // The stored personal info is the file name without its extension. For example,
            // "직접입력_Dev_Name_01012345678_42.pdf" gives "직접입력_Dev_Name_01012345678_42", so it now
            // carries the applicant key.
            var personal_q = fileName.Replace(".pdf", "");

            // When a direct-entry source file was missing, the applicant row keeps no file name.
            if (isOk)
            {
                sql = "update applicant set ap_filename = '" + EscapeSql(tfn) + "', ap_personal_q_info ='" + EscapeSql(personal_q) + "'  where ap_idx='" + ap_key.ToString() + "'; ";
                sqlHelper.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// For direct-entry applicants only, recognised by "직접입력" in the personal key, this removes
        /// the company's applicant_direct row and the renamed resume file. It runs after
        /// CreateResumeFile has uploaded that file.
        /// </summary>
        private void DirectApplicantDelete(string ap_direct_idx, int ap_key, string personal_q_idx)
        {
            //직접 입력 한 경우 db 내 해당 정보 제거 및 파일 제거
            if (personal_q_idx.Contains("직접입력"))
            {

                SqlHelper sqlHelper = SqlHelper.GetInstance();
                sqlHelper.ExecuteNonQuery("delete from applicant_direct where ap_idx ='" + EscapeSql(ap_direct_idx) + "' and c_idx = '" + Data.CompanyID + "'");


                Util util = new Util();
                string directory = util.GetFilePath("직접입력");
                // The path rebuilds the target name that CreateResumeFile used: the personal key,
                // the applicant key and ".pdf", passed through CheckFileName in the direct-entry
                // folder.
                FileInfo fileInfo = new FileInfo(directory + util.CheckFileName(personal_q_idx + "_" + ap_key.ToString() + ".pdf"));
                if (fileInfo.Exists)
                {
                    fileInfo.Delete();
                }


            }

        }
        private string GetPersonalQuestions(string personal_q_idx)
        {
            SqlHelper sqlHelper2 = SqlHelper.GetInstance();
            DataTable resultTable = sqlHelper2.ExecuteDataTable("select q_idx from question where qt_category  ='user defined' and q_personal_q_info ='" + EscapeSql(personal_q_idx) + "' and c_idx='" + Data.CompanyID + "'");

            string returnValue = "";

            foreach (DataRow dataRow in resultTable.Rows)
            {
                returnValue += dataRow["q_idx"].ToString() + ",";
            }

            if (returnValue.LastIndexOf(',') > 0)
            {
                returnValue = returnValue.Remove(returnValue.Length - 1, 1);
            }

            return returnValue;
        }

        /// <summary>
        /// Numbers the question texts for display and skips empty ids. The counter rises only on
        /// non-empty ids, so ["3","","7"] gives "1. text3" and "2. text7".
        /// </summary>
        private List<string> GetQuestionList(List<String> selectQuestionList)
        {
            SqlHelper sqlHelper = SqlHelper.GetInstanceNewApp(true);
            List<string> result = new List<string>();

            int idx = 1;
            foreach (var q in selectQuestionList)
            {
                if (q != "")
                {
                    var question = sqlHelper.ExecuteReader("select que_question as question  from iv_question " +
                        " where  idx='" + EscapeSql(q) + "'");
                    result.Add(idx.ToString() + ". " + question);
                    idx++;
                }

            }

            return result;

        }
        #region cbPrivacy
        /// <summary>
        /// Shows the chosen interview in the right-hand labels and question list.
        /// </summary>
        private void BindInterviewData(InterviewData idata)
        {

            txtTitle.Content = idata.title;
            txtCategory.Content = idata.category;
            // The interview's own memo replaces the random marker, which is what switches
            // btnOK_Click back to the saved-interview path.
            txtMemo.Content = idata.memo;
            txtAI.Content = (idata.isAI) ? "A.I.면접" : "대면 면접";
            txtOpportunity.Content = (idata.isOpportunity) ? "재응시 가능" : "재응시 불가";
            List<string> questionList = GetQuestionList(idata.questionList);

            lvQuestion.Items.Clear();
            foreach (string question in questionList)
            {
                lvQuestion.Items.Add(question);
            }
        }

        private void lvInterview_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection comes from btnMakeRandom or from a cleared list, and the labels are
            // left as they are.
            if (lvInterview.SelectedItem == null)
                return;

            InterviewData idata = (InterviewData)lvInterview.SelectedItem;
            BindInterviewData(idata);
        }

        /// <summary>
        /// Fills the manager's phone and email from the member table when a manager is picked, and
        /// clears both fields when there is no value or no matching member.
        /// </summary>
        private void ManagerName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = (ComboBox)sender;
            // Items are anonymous objects with Name and ID, as InitForm adds them, so the value
            // path must be "ID" before SelectedValue is read.
            cb.SelectedValuePath = "ID";
            var data = (string)cb.SelectedValue;

            if (data == null)
            {
                txtManagerPhone.Text = "";
                txtManagerEmail.Text = "";
                return;
            }
            else
            {
                SqlHelper sqlHelper = SqlHelper.GetInstance();
                string query = "";
                // Only the first matching member row is used.
                query = "select m_name, m_mobile, m_mail from member where m_id='" + EscapeSql(data) + "'; ";
                DataTable dataTable = sqlHelper.ExecuteDataTable(query);

                if (dataTable.Rows.Count > 0)
                {
                    txtManagerPhone.Text = dataTable.Rows[0]["m_mobile"].ToString();
                    txtManagerEmail.Text = dataTable.Rows[0]["m_mail"].ToString();

                    txtManager.SelectedValue = data;
                    txtManager.SelectedValuePath = "ID";
                    txtManager.DisplayMemberPath = "Name";
                }
                else
                {
                    txtManagerPhone.Text = "";
                    txtManagerEmail.Text = "";
                }

                
            }
        }

        #endregion

        #region InitForm, UI초기값 셋팅

        /// <summary>
        /// Rebuilds the manager list for the company and fills the phone and email when the
        /// logged-in user is one of the members. It shows the selected-applicant count, sets the
        /// default dates and selects the logged-in user as manager.
        /// </summary>
        private void InitForm(string picBox = "")
        {
            // Cleared first because btnRefresh_Click calls this again on the same control.
            txtManager.Items.Clear();
            // 담당자
            DataTable dataTable = SqlHelper.GetInstance().ExecuteDataTable("select m_name as name, m_id as id, m_mobile, m_mail from member where c_idx = " + Data.CompanyID);

            foreach (DataRow dataRow in dataTable.Rows)
            {
                var name = dataRow["name"].ToString();
                var phone = dataRow["m_mobile"].ToString();
                var email = dataRow["m_mail"].ToString();
                var id = dataRow["id"].ToString();
                // The Name and ID property names must match the DisplayMemberPath and
                // SelectedValuePath set below and in ManagerName_SelectionChanged.
                txtManager.Items.Add(new
                {
                    Name = name,
                    ID =  id                    
                });
                // 담당자가 로그인한 본인인 경우 번호, 메일 자동 입력
                if (id == Data.UserID)
                {
                    txtManagerPhone.Text = phone;
                    txtManagerEmail.Text = email;
                }
            }

            //체크된 항목 갯수 표시
            var selectCount = _applicantList.Where(x => x.personalInfo.isSelected).Count();
            // After a send this counts the narrowed list, so a refresh shows only the applicants
            // that were sent to.
            txtSelectMessage.Text = selectCount.ToString();

            //시작일 현재날짜로 셋팅
            dateStart.EditValue = DateTime.Now;
            //종료일 3일 후로 셋팅
            dateEnd.EditValue = DateTime.Now.AddDays(3);


            //default 값 로그인 아이디로
            txtManager.SelectedValue = Data.UserID;
            // Selects the logged-in user's item by its ID, and the path settings tell the combo
            // box to match on ID and display Name.
            txtManager.SelectedValuePath = "ID";
            txtManager.DisplayMemberPath = "Name";

        }
        #endregion

        #region GetData 카테고리, 인터뷰 데이터 가져오기

        /// <summary>
        /// Fills the interview-category filter with categories stored for c_idx 1 or for the
        /// current company, after a leading "전체" entry.
        /// </summary>
        private void GetCategoryData()
        {
            // 인터뷰 카테고리
            cbCategory.Items.Clear();
            DataTable dataTable = SqlHelper.GetInstance().ExecuteDataTable("select ic_category as category, c_idx   from interview_category where ( c_idx = 1 or  c_idx = " + Data.CompanyID + ")");
            // "전체" is item 0 and means no category filter in GetInterviewData.
            cbCategory.Items.Add("전체");
            foreach (DataRow dataRow in dataTable.Rows)
            {
                cbCategory.Items.Add(dataRow["category"]);
            }
            // Index 0 is "전체", so the filter starts with no category restriction.
            cbCategory.SelectedIndex = 0;
        }
        /// <summary>
        /// Loads the company's interviews, optionally filtered by category, newest i_date first,
        /// into lvInterview as InterviewData items.
        /// </summary>
        private void GetInterviewData(string category = "")
        {

            string searchKeyword = "";

            string sql = "select * from interview where  c_idx = '" + Data.CompanyID + "'";

            // Both an empty category and "전체" load every category.
            if (category != "" && category != "전체")
            {
                sql += " and  ic_category='" + EscapeSql(category) + "'";
            }

            if (searchKeyword != "")
            {
                sql += " order by  i_title like '%" + EscapeSql(searchKeyword) + "%' desc, i_date  desc ";
            }
            else
            {
                sql += " order by  i_date  desc ";
            }

            DataTable resultTable = SqlHelper.GetInstance().ExecuteDataTable(sql);

            // With no rows the list is unbound and nothing else is set.
            if (resultTable.Rows.Count == 0)
            {
                lvInterview.ItemsSource = null;
                return;
            }

            List<InterviewData> idataList = new List<InterviewData>();

            foreach (DataRow dataRow in resultTable.Rows)
            {

                InterviewData idata = new InterviewData();
                idata.idx = Convert.ToInt32(dataRow["i_idx"]);
                idata.companyID = dataRow["c_idx"].ToString();
                idata.title = dataRow["i_title"].ToString();
                idata.isOpportunity = Convert.ToBoolean(dataRow["i_opportunity"]);
                idata.isAI = Convert.ToBoolean(dataRow["i_ai"]);
                idata.category = dataRow["ic_category"].ToString();

                List<string> qlist = new List<string>();
                // The stored list is split on commas as is, so "3,7," yields "3", "7" and an empty
                // entry. The question lookups skip empty entries.
                foreach (string q in dataRow["i_question_list"].ToString().Split(","))
                {
                    qlist.Add(q);
                }
                idata.questionList = qlist;
                idata.memo = dataRow["i_memo"].ToString();
                idataList.Add(idata);
            }


            if (searchKeyword != "")
            {
                if (idataList.Count > 0)
                {
                    idataList[0].order = 1;
                }
            }

            lvInterview.ItemsSource = idataList;

            if (searchKeyword != "")
            {
                if (idataList.Count > 0)
                {
                    lvInterview.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Reloads the interview list using the display text of the chosen filter entry.
        /// </summary>
        private void cbCategory_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (cbCategory.SelectedItem == null)
                return;

            string category = cbCategory.SelectedItem.ToString();
            GetInterviewData(category);
        }

        /// <summary>
        /// Reruns the constructor's loads except the job categories, so the category combo boxes
        /// and any chosen categories are kept.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            InitForm();
            GetCategoryData();
            GetInterviewData();
        }

        public static List<T> CloneList<T>(List<T> oldList)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, oldList);
            stream.Position = 0;
            return (List<T>)formatter.Deserialize(stream);
        }

        /// <summary>
        /// Builds the summary "학교:u/학점:s/만점:t/경력:c/자격증:l" stored as ap_resume_info. The grade is
        /// converted through report_grade according to its scale, and the school is matched through
        /// report_school. For example, with no match, grade 3.8 of 4.5, 2 years of career and no
        /// license info, the result is "학교:0/학점:/만점:4.5/경력:2/자격증:" if report_grade has no row.
        /// </summary>
        private string GetResumeInfo(Applicant app)
        {
            SqlHelper sqlHelper = SqlHelper.GetInstanceNewApp(true);

            var education = app.personalInfo.schoolName;
            var career = app.personalInfo.intCareer.ToString();
            string licenseCount;
            string score;
            string univ;
            string totalScore;

            // Missing license info leaves the license count empty rather than zero.
            if (app.licenseInfo != null)
            {
                licenseCount = app.licenseInfo.licenseCount.ToString();
            }
            else
            {
                licenseCount = "";
            }

            if (app.schoolInfo != null)
            {
                totalScore = app.schoolInfo.totalScore.ToString();
                score = app.schoolInfo.score.ToString();

                var query = "";

                //대학
                if (totalScore == "4")
                {
                    // The scale picks the report_grade column to search: a1 for "4", a2 for "4.3"
                    // and a3 for "4.5". Each returns a4, and other scales keep the raw score.
                    query = "select a4 from report_grade where a1 =" + score;
                    score = sqlHelper.ExecuteReader(query);
                }
                else if(totalScore == "4.3")
                {
                    query = "select a4 from report_grade where a2 =" + score;
                    score = sqlHelper.ExecuteReader(query);
                }
                else if (totalScore == "4.5")
                {
                    query = "select a4 from report_grade where a3 =" + score;
                    score = sqlHelper.ExecuteReader(query);
                }
                else
                {
                    score = score;
                }

                
                // The school name is shortened before the fuzzy match, e.g. "국립 한국대학교" becomes
                // "한국대". Both 대학원 suffixes are removed before "대학" is replaced.
                var university = education.Replace("대학원(석사)", "").Replace("대학원(박사)", "").Replace("국립", "").Replace("대학교대학원", "대").Replace("대학교", "대").Replace("대학", "대").Replace(" ", "");
                // The shortened name is matched as a prefix of a2 or as a substring of a3, and the
                // first result is used.
                var query2 = "select a1 from report_school where a2 like '" + EscapeSql(university) + "%' or a3 like '%" + EscapeSql(university) + "%';";

                univ = sqlHelper.ExecuteReader(query2);
                if (univ == "")
                {
                    // "0" marks a school with no match, so it differs from the empty value used
                    // when there is no school info.
                    univ = "0";
                }
            }
            else
            {
                // Without school info the school, grade and maximum-grade fields are all empty.
                score = "";
                univ = "";
                totalScore = "";
            }


            var result = "학교:" + univ + "/학점:" + score + "/만점:" + totalScore + "/경력:" + career + "/자격증:" + licenseCount;

            return result;
        }
        #endregion

        private void cbBlindVideoNo_Checked(object sender, RoutedEventArgs e)
        {
            // Checking one blind option clears the other, so btnOK_Click sees at most the one most
            // recently checked.
            cbBlindAll.IsChecked = false;
        }

        private void cbBlindAll_Checked(object sender, RoutedEventArgs e)
        {
            cbBlindVideoNo.IsChecked = false;
        }
    }
}
