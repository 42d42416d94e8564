/*
 * Shows a company's interviews in a paged grid, with the selected row's resume as a PDF and its
 * A.I. report in a web view. The constructor loads coupon counts, the representative elite filter
 * and the page count before the first page, because GetPageData passes the elite fields and
 * currentPage into a new InterviewResultModel that becomes the DataContext. The paging buttons
 * keep currentPage between 1 and totalPage and rebuild the model each time. Clicking a status can
 * accept a retake request, which updates two databases and an HTTP endpoint. Deleting removes
 * applicants and soft-deletes their suggestion rows. Both of these actions then recount the rows
 * and reload the first page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Grid;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// InterviewList.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class InterviewList : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// Created in SetNotification and used by ShowMessage, so SetNotification must run before
        /// any message is shown.
        /// </summary>
        private NotificationService _notice;

        /// <summary>
        /// Category and values of the company's representative elite row, set by GetEliteData and
        /// passed to every page query. They stay empty strings when the company has no such row.
        /// </summary>
        private string mainEliteName = "";
        private string mainEliteValues = "";

        /// <summary>
        /// currentPage is 1-based once GetPagingInfo has run. totalPage is the row count divided by
        /// pageSize and rounded up, so it is 0 when there are no interviews.
        /// </summary>
        int currentPage = 0;
        int totalPage = 0;
        /// <summary>
        /// Rows per page, used both for the page count and for each page's row offset.
        /// </summary>
        const int pageSize = 15;

        public InterviewList()
        {
            Mouse.OverrideCursor = Cursors.Wait;

            
            InitializeComponent();


            // Order matters here: the elite fields and currentPage = 1 must be set before
            // GetPageData. Without that, startRow would be (0 - 1) * 15 = -15.
            GetCouponData();
            GetEliteData();
            GetPagingInfo();
            GetPageData();

            SetNotification();

            // When the grid already holds rows, the first row's resume and report are loaded so
            // the side panes are not empty when the control opens.
            if (this.gridList.ItemsSource != null && ((ObservableCollection<Interview>)gridList.ItemsSource).Count > 0)
            {
                Interview Firstinterview = ((ObservableCollection<Interview>)gridList.ItemsSource)[0];

                GetAllReport(Firstinterview);
            }

            Mouse.OverrideCursor = null;

        }

        /// <summary>
        /// Only the first returned row flagged e_rep=1 for the company is used.
        /// </summary>
        private void GetEliteData()
        {
            SqlHelper sql = SqlHelper.GetInstance();
            string queryStr = $@"select e_category, e_values from elite where c_idx = '{Data.CompanyID}' and e_rep=1";
            DataTable dataTable = sql.ExecuteDataTable(queryStr);

            if (dataTable != null && dataTable.Rows.Count != 0)
            {
                mainEliteName = dataTable.Rows[0]["e_category"].ToString();
                mainEliteValues = dataTable.Rows[0]["e_values"].ToString();
            }
        }

        /// <summary>
        /// Runs once the web view core is ready, because CoreWebView2 settings can only be changed
        /// then. The default context menu and browser accelerator keys are turned on only for the
        /// user IDs listed here and off for every other user.
        /// </summary>
        private void webReport_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
                    if (Data.UserID == "valrovoHR" || Data.UserID == "teltavelHR" || Data.UserID == "Obnoto" || Data.UserID== "tallerex")
            {
                webReport.CoreWebView2.Settings.AreDefaultContextMenusEnabled = true;
                webReport.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = true;
            }
            else
            {
                webReport.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                webReport.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            }
        }

        /// <summary>
        /// Counts final_interview rows of this company after a fixed cutoff that also have an
        /// applicant of the same company, then shows the total. totalPage is found by rounding up:
        /// 31 rows gives 31 / 15 = 2 with remainder 1, so 3 pages; 30 rows gives 2 pages; 0 rows
        /// gives 0.
        /// </summary>
        private void GetPagingInfo()
        {
            SqlHelper sql = SqlHelper.GetInstance();
            string query = $"select count(f_idx) from final_interview  where f_idx in (select f_idx from applicant where c_idx = '{Data.CompanyID}') and  c_idx = '{Data.CompanyID}' and DATE(f_date) > DATE('2022-06-29')   ";

            int value = sql.ExecuteScalar(query);

            txtInterviewCntInfo.Text = $"총 인터뷰: {value.ToString()}개 ";

            if (value % pageSize > 0)
            {
                totalPage = (value / pageSize) + 1;
            }
            else
            {
                totalPage = (value / pageSize);
            }

            // Resetting to page 1 here means every caller that recounts, such as delete or retake,
            // also returns the view to the first page. With no rows the label reads page 1 / 0.
            currentPage = 1;
            SetPageInfo();
        }


        /// <summary>
        /// Sets up the toast notifications: the MessageTemplate resource, a two-second duration,
        /// bottom-right position and at most ten visible. It then tries to create a shortcut under
        /// the same application id and name.
        /// </summary>
        private void SetNotification()
        {
            _notice = new NotificationService();

            var template = FindResource("MessageTemplate") as DataTemplate;

            _notice.ApplicationId = "TallerexInterview";
            _notice.ApplicationName = "TallerexInterview";
            _notice.UseWin8NotificationsIfAvailable = true;
            _notice.CreateApplicationShortcut = true;
            _notice.CustomNotificationTemplate = template;
            _notice.CustomNotificationDuration = TimeSpan.FromSeconds(2);
            _notice.CustomNotificationPosition = NotificationPosition.BottomRight;
            _notice.CustomNotificationVisibleMaxCount = 10;


            ShellHelper.TryCreateShortcut(_notice.ApplicationId, _notice.ApplicationName);
        }

        /// <summary>
        /// Fills the coupon fields. When the company has no joined coupon row it returns and leaves
        /// both text blocks unchanged. An empty total shows the unlimited label in both fields.
        /// Otherwise remaining = total - used, so 50 and 12 give 38, and an empty used count leaves
        /// the whole total remaining. Convert.ToInt32 throws on non-numeric text.
        /// </summary>
        private void GetCouponData()
        {
            SqlHelper sql = SqlHelper.GetInstance();

            string queryStr = "select coupon.cp_cnt as totalCnt,  company.c_cp_use_cnt  as useCnt from company JOIN  coupon on company.c_serial_number = coupon.cp_serial_number where company.c_idx = '" + Data.CompanyID + "'";
            DataTable dataTable = sql.ExecuteDataTable(queryStr);

            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                return;
            }

            string totalCnt = dataTable.Rows[0]["totalCnt"].ToString();
            string usedCnt = dataTable.Rows[0]["useCnt"].ToString();

            if (totalCnt != "")
            {
                txtTotalCnt.Text = totalCnt;
                if (usedCnt != "")
                {
                    int restCnt = Convert.ToInt32(totalCnt) - Convert.ToInt32(usedCnt);
                    txtRestCnt.Text = restCnt.ToString();
                }
                else
                {
                    txtRestCnt.Text = totalCnt;
                }
            }
            else
            {
                txtTotalCnt.Text = "무제한";
                txtRestCnt.Text = "무제한";
            }
        }

        /// <summary>
        /// Does nothing when the grid has no current item; otherwise shows that row's reports.
        /// </summary>
        private void view_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (gridList.CurrentItem == null)
            {
                return;
            }

            var cellRow = (Interview)gridList.CurrentItem;

            GetAllReport(cellRow);
        }

        /// <summary>
        /// The resume and the A.I. report are loaded independently; a missing resume does not stop
        /// the report.
        /// </summary>
        private void GetAllReport(Interview interviewee)
        {
            GetResumeReport(interviewee.fileName, interviewee);
            GetAIReport(interviewee.ai_result);
        }

        /// <summary>
        /// Writes the browser emulation value for this process's exe name under the current user's
        /// registry. The null-conditional skips the write when the key cannot be opened.
        /// </summary>
        private void GetAIReport(String result)
        {

            string exeName = Process.GetCurrentProcess().ProcessName + ".exe";

            //IE11 deprecated
            using (var Regkey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", true))
            {
                Regkey?.SetValue(exeName, 11001, RegistryValueKind.DWord);
            }

            const string failAiUri = "https://api.tallerex.com/interview/20/null_resume.php";
            // A null result, the not-yet-sent status, or any value containing the retake-request
            // marker is replaced by a fixed placeholder report page.
            if (result == null || result == "발송전" || result.Contains("재응시요청/"))
            {
                result = failAiUri;
            }

            // RelativeOrAbsolute lets status text that is not a URL parse as a relative Uri
            // instead of throwing.
            Uri source = new Uri(result, UriKind.RelativeOrAbsolute);

            webReport.Visibility = Visibility.Visible;
            txtMessageReport.Visibility = Visibility.Collapsed;


            // The unanalysable status hides the web view and shows the explanation text. That
            // value is not an absolute URI, so it is not navigated below.
            if (result == "분석불가")
            {
                webReport.Visibility = Visibility.Collapsed;
                txtMessageReport.Visibility = Visibility.Visible;
                txtMessageReport.Text = "A.I. 리포트가 분석 불가입니다. 재응시 요청을 기다리거나 새로 인터뷰를 보내보세요";
            }

            // Only absolute URIs are navigated; for relative ones the web view keeps its previous
            // page.
            if (source.IsAbsoluteUri)
            {
                webReport.Source = source;
            }
        }

        /// <summary>
        /// An empty file name shows the message pane at once. Otherwise a local copy is tried
        /// first, then a remote PDF.
        /// </summary>
        private void GetResumeReport(string fileName, Interview interviewee)
        {
            if (!String.IsNullOrEmpty(fileName))
            {
                pdfResume.Visibility = Visibility.Visible;
                txtMessage.Visibility = Visibility.Collapsed;

                // 회사 PC에 있는지 확인해보기
                Util util = new Util();
                string filePath = util.GetFilePath(fileName);
                // The folder from GetFilePath and the file name are joined as plain strings, with
                // no separator added.
                filePath = (filePath + fileName);

                if (new FileInfo(filePath).Exists == true)
                {
                    pdfResume.OpenDocument(filePath);
                    return;
                }
                else
                {

                    // Names containing "interview20" are used as a path on the media host. Any
                    // other name falls back to a PDF named after the applicant's apIdx in the
                    // business-resume upload folder. Both URLs pass through Util.ServiceUrl.
                    if (fileName.Contains("interview20"))
                    {
                        Uri uri = new Uri(Util.ServiceUrl("https://media.tallerex.com" + fileName),
                            UriKind.RelativeOrAbsolute);

                        if (!uri.IsAbsoluteUri)
                        {
                            System.Windows.MessageBox.Show(
                                "The Address URI must be absolute. For example, 'http://www.microsoft.com'");

                            return;
                        }

                        // Existence is checked with a blocking request that times out after 15
                        // seconds. Any exception counts as missing, including a timeout or an HTTP
                        // error status, which GetResponse raises as a WebException.
                        bool exists = true;
                        var request = WebRequest.Create(uri);
                        request.Timeout = 15000;

                        try
                        {
                            request.GetResponse().Dispose();
                        }
                        catch (Exception ex)
                        {
                            exists = false;
                        }

                        if (!exists)
                        {
                            pdfResume.Visibility = Visibility.Collapsed;
                            txtMessage.Visibility = Visibility.Visible;

                            return;
                        }
                        // Only after the check succeeds is the URI handed to the PDF viewer, which
                        // fetches the document itself.
                        pdfResume.DocumentSource = uri;
                    }
                    else
                    {
                        // Same check-then-load sequence as above, but for the PDF keyed by the
                        // applicant index.
                        Uri uri = new Uri(

                            Util.ServiceUrl("https://media.tallerex.com/data/uploads_bizresume/" + interviewee.apIdx + ".pdf"),
                            UriKind.RelativeOrAbsolute);

                        if (!uri.IsAbsoluteUri)
                        {
                            System.Windows.MessageBox.Show(
                                "The Address URI must be absolute. For example, 'http://www.microsoft.com'");

                            return;
                        }

                        bool exists = true;
                        var request = WebRequest.Create(uri);
                        request.Timeout = 15000;

                        try
                        {
                            request.GetResponse().Dispose();
                        }
                        catch (Exception ex)
                        {
                            exists = false;
                        }

                        if (!exists)
                        {
                            pdfResume.Visibility = Visibility.Collapsed;
                            txtMessage.Visibility = Visibility.Visible;

                            return;
                        }
                        pdfResume.DocumentSource = uri;
                    }
                }
            }
            else
            {
                pdfResume.Visibility = Visibility.Collapsed;
                txtMessage.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// OriginalSource must be a TextBlock, or the cast throws. Its Tag holds the row's A.I.
        /// result value. Blocks with null text or tag, and the not-yet-sent status, are ignored.
        /// </summary>
        private void btnStatus_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (((TextBlock)e.OriginalSource).Text != null && ((TextBlock)e.OriginalSource).Tag != null && ((TextBlock)e.OriginalSource).Text != "발송전")
            {

                string aiUrl = (((TextBlock)e.OriginalSource).Tag).ToString();

                // For a retake request the tag is split on the marker. For example,
                // "N/42/<marker>late" gives name N, apIdx 42 and reason "late". A tag without the
                // marker returns at once, which also skips the checked-flag update below.
                if (((TextBlock)e.OriginalSource).Text == "재응시요청")
                {
                    if (!aiUrl.Contains("재응시요청/"))
                    {
                        return;
                    }

                    string[] dataList = aiUrl.Split("재응시요청/");
                    string name = dataList[0].Split('/')[0];
                    string apIdx = dataList[0].Split('/')[1];
                    string reason = dataList[1].Replace("재응시요청/", "").Trim();

                    string content = $"{name}님이 \r\n [{reason}] 의 사유로 \r\n재응시 요청을 하였습니다.\r\n{name}님의 재응시 요청을 수락하시겠습니까?";

                    var result = ThemedMessageBox.Show(title: "cylerio 인터뷰", text: content, messageBoxButtons: MessageBoxButton.YesNo,
                        image: MessageBoxImage.Question);

                    if (result == MessageBoxResult.Yes)
                    {
                        ReRequestInterview(apIdx, name);
                    }
                }


                // Every status except the view label marks the applicant as checked. It looks up
                // the ap_idx whose ap_ai_result equals the tag within this company, then sets
                // ap_ai_result_check to 1. For a retake request this runs after the dialog whether
                // the answer was Yes or No.
                if (((TextBlock)e.OriginalSource).Text != "보기") //보기 아닌것 모두
                {
                    SqlHelper sql = SqlHelper.GetInstance();
                    string queryStr = $"select ap_idx from applicant where ap_ai_result = '{MySqlHelper.EscapeString(aiUrl)}' and c_idx = '{Data.CompanyID}'";
                    string apID = sql.ExecuteReader(queryStr);

                    string queryStr1 = "update applicant set ap_ai_result_check = 1 where ap_idx ='" + MySqlHelper.EscapeString(apID ?? "") + "'";
                    sql.ExecuteNonQuery(queryStr1);
                }
            }
        }

        /// <summary>
        /// Posts a form-encoded extend request with the applicant index and new end time, then
        /// blocks on Result and returns the numeric HTTP status. A network failure surfaces as an
        /// exception from Result rather than as a status code.
        /// </summary>
        int WebReRequestInterview(string idx, string endTime)
        {
            HttpClient httpClient = new HttpClient();
            var content = new StringContent("type=extend_suggest_end_time&app_idx=" + idx + "&f_end_date=" + endTime, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");

            var response = httpClient.PostAsync(Util.ServiceUrl("https://api.tallerex.com/interview/20/link_applicant.php"), content);
            return (int)response.Result.StatusCode;
        }

        /// <summary>
        /// Accepting a retake runs in stages. First, on the database from GetInstanceNewApp(true),
        /// it reads the newest app_idx and idx of the suggestion rows for this applicant. It then
        /// resets iv_applier's status and marks the again-request as accepted. Next, on the main
        /// database, the applicant's result is reset to not-yet-sent and an interview is requested.
        /// After that the end date may be extended, the invitation message is sent and the page is
        /// reloaded.
        /// </summary>
        private void ReRequestInterview(string idx, string name)
        {
            bool result = false;

            SqlHelper sql = SqlHelper.GetInstanceNewApp(true);
            string queryStr_1 = "select app_idx from iv_company_suggest_applicant where old_ap_idx='" + MySqlHelper.EscapeString(idx) + "' order by app_idx desc";
            string queryStr_2 = "select idx from iv_company_suggest_applicant where old_ap_idx='" + MySqlHelper.EscapeString(idx) + "' order by idx desc ";

            string NewApp_idx = sql.ExecuteReader(queryStr_1);
            string Suggest_app_idx = sql.ExecuteReader(queryStr_2);
            string queryStr_3 = "update iv_applier set app_iv_stat=0 where idx='" + MySqlHelper.EscapeString(NewApp_idx ?? "") + "'";
            string queryStr_4 = "update config_again_request set ag_req_stat = 'Y' , ag_req_com='Y', ag_req_mode_date=NOW()  where sug_app_idx ='" + MySqlHelper.EscapeString(Suggest_app_idx ?? "") + "'";

            // Because of &&, the again-request update runs only when the iv_applier update changed
            // at least one row.
            if (sql.ExecuteNonQuery(queryStr_3) > 0 && sql.ExecuteNonQuery(queryStr_4) > 0)
            {
                sql = SqlHelper.GetInstance();
                string queryStr = "update applicant set ap_ai_result ='발송전', ap_status='A.I. 면접 요청' where ap_idx='" + MySqlHelper.EscapeString(idx) + "'";
                if (sql.ExecuteNonQuery(queryStr) > 0)
                {

                    DataTable data = sql.ExecuteDataTable($@"select f.f_idx as f_idx , f.f_end_date  as f_end_date  from final_interview as f join applicant  as a on a.f_idx = f.f_idx where a.ap_idx = '{MySqlHelper.EscapeString(idx)}'");

                    // The end-date step is skipped when the join returns zero or several rows or
                    // the date does not parse. The message is still sent in those cases.
                    if (data != null && data.Rows.Count == 1)
                    {
                        string f_idx = data.Rows[0]["f_idx"].ToString();
                        if (DateTime.TryParse(data.Rows[0]["f_end_date"].ToString(), out DateTime endDate))
                        {
                            //현재시간보다 이전이면, f_end_date 를 추가해주고 다시 jd 로 보내자 프로세스      
                            endDate = Convert.ToDateTime(data.Rows[0]["f_end_date"]);

                            string newDate;
                            // Compare returns -1 only when now is before endDate. So an end date
                            // tomorrow is kept, while an end date in the past, or exactly now,
                            // becomes now plus two days in yyyy-MM-dd HH:mm:ss.
                            if (DateTime.Compare(DateTime.Now, endDate) == -1)
                            {
                                newDate = endDate.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                newDate = DateTime.Now.AddDays(2).ToString("yyyy-MM-dd HH:mm:ss");
                            }


                            sql.ExecuteNonQuery($"update final_interview set f_end_date ='{newDate}' where f_idx='{MySqlHelper.EscapeString(f_idx)} '");

                            int respStatusData = WebReRequestInterview(idx, newDate);

                            // On a non-200 status the method returns here with no toast, no dialog
                            // and no reload. The database changes made above stay in place.
                            if (respStatusData != 200)
                            {
                                result = false;
                                return;
                            }
                        }
                    }

                    Util util = new Util();
                    util.SendInterviewMessage(idx);
                    // 재요청 알림 보내기
                    result = true;
                    // Recounting resets to page 1, and GetPageData then shows the refreshed rows.
                    GetPagingInfo();
                    GetPageData();
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            if (result == true)
            {
                ShowMessage("cylerio 인터뷰", name + "님에게 하이버프인터뷰 A.I.인터뷰를\n요청하였습니다.");
            }
            else
            {
                ThemedMessageBox.Show(title: "cylerio 인터뷰", text: "죄송합니다. 인터뷰 전송에 실패하였습니다. 고객센터로 문의해주시겠습니까? ", messageBoxButtons: MessageBoxButton.YesNo, image: MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Builds a MessageModel with caption, content and the current time, then shows it through
        /// _notice. ShowAsync is not awaited.
        /// </summary>
        private void ShowMessage(string caption, string content)
        {
            var message = new MessageModel();
            message.Caption = caption;
            message.Content = content;
            message.Time = $"시각 : {DateTime.Now}";
            _notice.CreateCustomNotification(message).ShowAsync();
        }

        /// <summary>
        /// Deletes the selected applicants after a Yes. The first loop works on the main database
        /// and the second on the other one. Suggestion-side rows are only flagged delyn='Y', not
        /// removed.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            var result = ThemedMessageBox.Show(title: "cylerio 인터뷰", text: "지원자를 삭제하시겠어요?", messageBoxButtons: MessageBoxButton.YesNo, image: MessageBoxImage.Question);
            
            if (result == MessageBoxResult.Yes)
            {
                // Counts the selected rows before the reload replaces the DataContext. It reports
                // selections, not rows actually deleted.
                int cnt = this.gridList.SelectedItems.Count;

                //신규 인터뷰 & 재응시 관련 추가
                SqlHelper sql = SqlHelper.GetInstance();
                foreach (Interview row in this.gridList.SelectedItems)
                {
                    string apIdx = MySqlHelper.EscapeString(row.apIdx ?? "");

                    string getFidx_queryStr = $"select f_idx from applicant where ap_idx = '{apIdx}' and c_idx = '{Data.CompanyID}'";
                    // f_idx is read before the delete because the applicant row that holds it is
                    // gone afterwards.
                    string f_idx = MySqlHelper.EscapeString(sql.ExecuteReader(getFidx_queryStr) ?? "");

                    string queryStr = "delete from applicant  where ap_idx ='" + apIdx + "' and c_idx = '" + Data.CompanyID + "'";

                    if (sql.ExecuteNonQuery(queryStr) > 0)
                    {
                        // The final_interview row is removed only when no applicant of the company
                        // still refers to that f_idx.
                        string queryStr1 = "select count(*) from applicant  where f_idx = '" + f_idx + "' and c_idx = '" + Data.CompanyID + "'";


                        if (sql.ExecuteScalar(queryStr1) == 0) // 회사 고유 번호로 삭제하는 쿼리
                        {
                            string queryStr2 = "delete from final_interview  where f_idx = '" + f_idx + "' and c_idx = '" + Data.CompanyID + "'";
                            sql.ExecuteNonQuery(queryStr2);
                        }
                    }
                }

                sql = SqlHelper.GetInstanceNewApp(true);
                // The grid has not been reloaded yet, so SelectedItems still holds the same rows
                // as in the first loop.
                foreach (Interview row in this.gridList.SelectedItems)
                {
                    string apIdx = MySqlHelper.EscapeString(row.apIdx ?? "");

                    DataTable dt = sql.ExecuteDataTable($@"SELECT sug_idx,idx  FROM iv_company_suggest_applicant WHERE old_ap_idx = '{apIdx}'");

                    // Only the first matching row supplies sug_idx and idx. The applicant-level
                    // update flags every row with that old_ap_idx.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string sug_idx = MySqlHelper.EscapeString(dt.Rows[0]["sug_idx"].ToString());
                        string suggestApp_idx = MySqlHelper.EscapeString(dt.Rows[0]["idx"].ToString());

                        sql.ExecuteNonQuery($@"UPDATE iv_company_suggest_applicant SET delyn = 'Y', sug_app_del_date = NOW() WHERE old_ap_idx = '{apIdx}'");
                        sql.ExecuteNonQuery($@"UPDATE iv_company_suggest SET delyn = 'Y' WHERE idx = '{sug_idx}'");
                        sql.ExecuteNonQuery($@"UPDATE config_again_request SET delyn = 'Y', ag_req_mode_date = NOW() WHERE sug_app_idx = '{suggestApp_idx}'");
                    }
                }

                GetPagingInfo();
                GetPageData();

                ShowMessage("cylerio 인터뷰", cnt.ToString() + "명의 지원자가 삭제되었습니다.");

            }
        }

        /// <summary>
        /// Clears the grid filter when the tab changes. The null check covers the handler running
        /// before gridList is assigned.
        /// </summary>
        private void tabFilter_SelectionChanging(object sender, TabControlSelectionChangingEventArgs e)
        {
            if (gridList == null)
            {
                return;
            }

            gridList.FilterString = string.Empty;
        }

        /// <summary>
        /// Jumps to the first page; does nothing when already there.
        /// </summary>
        private void btnBackward_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (currentPage == 1)
            {
                return;
            }

            currentPage = 1;
            SetPageInfo();
            GetPageData();
        }

        /// <summary>
        /// Steps back one page, stopping at page 1.
        /// </summary>
        private void btnPrevious_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (currentPage == 1)
            {
                return;
            }

            currentPage = currentPage - 1;
            SetPageInfo();
            GetPageData();
        }

        /// <summary>
        /// Steps forward one page unless currentPage equals totalPage.
        /// </summary>
        private void btnNext_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (currentPage == totalPage)
            {
                return;
            }

            currentPage = currentPage + 1;
            SetPageInfo();
            GetPageData();
        }

        /// <summary>
        /// Jumps to the last page unless already there.
        /// </summary>
        private void btnForward_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (currentPage == totalPage)
            {
                return;
            }

            currentPage = totalPage;
            SetPageInfo();
            GetPageData();
        }

        /// <summary>
        /// Keeps both the summary label and the page-number box in step with currentPage.
        /// </summary>
        private void SetPageInfo()
        {
            txtPageInfo.Text = $"페이지 {currentPage.ToString()} / {totalPage.ToString()}";
            txtCurrentPage.Text = currentPage.ToString();
        }
        /// <summary>
        /// The offset is (page - 1) * pageSize, so page 3 starts at row 30 and shows rows 31 to 45.
        /// Setting a new model as DataContext is how the grid refreshes, and each call queries
        /// again.
        /// </summary>
        private void GetPageData()
        {
            int count = pageSize;
            int startRow = (currentPage - 1) * pageSize;

            var model = new InterviewResultModel(count, startRow, mainEliteName, mainEliteValues);
            DataContext = model;
        }

    }

    /// <summary>
    /// View model that loads one page of Interview rows through InterviewResult when constructed.
    /// InterviewResultList is null when the query returns null. The parameterless constructor loads
    /// the first 15 rows with an empty elite filter.
    /// </summary>
    public class InterviewResultModel : DevExpress.Mvvm.ViewModelBase
    {

        /// <summary>
        /// Has no change notification; a new page is shown by replacing the whole model, not by
        /// setting this property.
        /// </summary>
        public ObservableCollection<Interview> InterviewResultList { get; set; }

        public InterviewResultModel()
        {
            InterviewResult dao = new InterviewResult();
            List<Interview> list = dao.GetInterviewResultList(15, 0, "", "");

            if (list == null)
            {
                InterviewResultList = null;
            }
            else
            {
                this.InterviewResultList = new ObservableCollection<Interview>(list);
            }

        }

        public InterviewResultModel(int count, int startRow, string mainEliteName, string mainEliteValues)
        {
            InterviewResult dao = new InterviewResult();
            List<Interview> list = dao.GetInterviewResultList(count, startRow, mainEliteName, mainEliteValues);

            if (list == null)
            {
                InterviewResultList = null;
            }
            else
            {
                this.InterviewResultList = new ObservableCollection<Interview>(list);
            }

        }
    }



}
