/*
 * Builds a four-tab career comparison for a list of applicants and previews one applicant's resume
 * report. The constructor drops applicants whose site is "직접입력", fills in missing career data,
 * then runs four analyses in a fixed order. Each analysis gets an applicant list from Cal_Career,
 * turns it into ViewData rows for one grid, and shows the first row in that tab's header. All four
 * analyses and the row-click handlers end in GetResumeReport, which redraws the one shared
 * preview. The filtered _apList is the lookup table every analysis uses to map CareerInfo objects
 * back to their applicants.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// Resume_Career.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Resume_Career : UserControl
    {
        /// <summary>
        /// Holds the filtered applicant list after construction; each analysis searches it to find
        /// which applicant owns a given CareerInfo.
        /// </summary>
        private List<Applicant> _apList = null;

        public Resume_Career(List<Applicant> applicantList)
        {
            // This is a static, process-wide setting, so it switches every WPF window in the
            // process to software rendering, not only this control.
            System.Windows.Media.RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;

            // Set wait cursor
            Mouse.OverrideCursor = Cursors.Wait;

            InitializeComponent();

            _apList = applicantList;
            // The wait cursor is cleared before this early return too, because the restore at the
            // end of the constructor would otherwise be skipped.
            if (_apList == null) { Mouse.OverrideCursor = null; return; }

            // Applicants whose personalInfo.site equals "直接入力" are left out of every grid and
            // lookup that follows, because _apList is replaced with the filtered list.
            List<Applicant> appList = _apList.Where(ap => ap.personalInfo.site != "직접입력").ToList();
            _apList = appList;

            // 경력정보
            SetCareerInfo(_apList);

            // 총경력
            GetTotalYearsData(appList);

            // 퇴사사유 - 이직횟수, 이직기간, 재직회사
            GetCareerChangeData(appList);

            // 퇴사사유 - 구직기간, 재직회사
            GetTakeOffData(appList);

            // 지원 및 퇴사사유
            GetFormerCompanyData(appList);

            // Restore cursor
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Passes each applicant whose careerInfo is still null to GetResume on one shared
        /// Job_Saramin instance. It must run before the analyses because they all read careerInfo.
        /// </summary>
        private void SetCareerInfo(List<Applicant> apList)
        {
            Job_Saramin dataCollection = new Job_Saramin();
            foreach (Applicant app in apList)
            {
                if (app.careerInfo == null)
                {
                    dataCollection.GetResume(app);
                }
            }
        }

        private void GetTotalYearsData(List<Applicant> list)
        {
            // A null or empty list returns before any grid or header is touched, so the tab keeps
            // its XAML defaults.
            if (list == null || list.Count <= 0) return;

            Cal_Career cal = new Cal_Career(list);
            List<Applicant> totalYearsList = cal.AnalysisTotalYears();
            // The analysed applicants are reduced to their CareerInfo objects. Null entries are
            // skipped in the loop below, so those applicants get no row.
            List<CareerInfo> cInfoList = totalYearsList.Select(ap => ap.careerInfo).ToList();

            List<ViewData> viewList = new List<ViewData>();
            foreach (var item in cInfoList)
            {
                if (item == null) continue;

                ViewData data = new ViewData();
                string month = "";

                // When hasInfo is false, order and value stay unset, and the row shows only the
                // name, age and photo.
                if (item.hasInfo)
                {
                    data.order = item.order.ToString();

                    if (item.totalmonths != 0)
                    {
                        // Years and leftover months come from integer division, e.g. 27 months
                        // gives "2년 3개월", 24 months gives "2년 " and 7 months "0년 7개월".
                        int year = item.totalmonths / 12;

                        int eMonth = item.totalmonths % 12;

                        if (eMonth != 0)
                        {
                            month = eMonth.ToString() + "개월";
                        }
                        else
                        {
                            month = "";
                        }

                        data.value = year.ToString() + "년 " + month;
                    }
                    else
                    {
                        data.value = "경력없음";
                    }
                }

                // Matching uses reference equality on careerInfo, so the analysis has to return
                // the same CareerInfo instances that _apList holds.
                Applicant app = _apList.Find(x => x.careerInfo == item);
                data.applicant = app;
                data.name = app.personalInfo.name;
                data.age = app.personalInfo.age.ToString();
                data.photo = app.personalInfo.photo;

                viewList.Add(data);
            }

            gridCareer.ItemsSource = viewList;

            // The first row in the analysed order fills this tab's summary header and also
            // supplies the resume shown in the preview when the control opens.
            txtName1.Text = viewList[0].applicant.personalInfo.name;
            txtCareer1.Text = viewList[0].applicant.personalInfo.career;
            // A photo that is not an absolute URI (none, or a relative path) leaves the header image empty.
            if (System.Uri.TryCreate(viewList[0].applicant.personalInfo.photo, System.UriKind.Absolute, out System.Uri photoUri)) imgResult1.Source = new BitmapImage(photoUri);

            GetResumeReport(viewList[0]);
        }

        /// <summary>
        /// Uses the same row-building pattern as the total-years tab, but ranks by how often each
        /// applicant changed jobs.
        /// </summary>
        private void GetCareerChangeData(List<Applicant> list)
        {
            if (list == null || list.Count <= 0) return;

            Cal_Career cal = new Cal_Career(list);
            List<Applicant> AnalysisCareerChangeList = cal.AnalysisCareerChange();
            List<CareerInfo> cInfoList = AnalysisCareerChangeList.Select(ap => ap.careerInfo).ToList();

            List<ViewData> viewList = new List<ViewData>();
            foreach (var item in cInfoList)
            {
                if (item == null) continue;

                ViewData data = new ViewData();

                // In the status code, 2 shows "적음" and 1 shows "많음". A status is set for code 2
                // only when overChangeCount is 0, while code 1 always gets one, e.g. a count of 3
                // gives "이직 3회".
                if (item.overChange == 2)
                {
                    data.order = "적음";

                    if (item.overChangeCount == 0)
                    {
                        data.status = "이직횟수 적음";
                    }
                }
                else if (item.overChange == 1)
                {
                    data.order = "많음";

                    data.status = "이직 " + item.overChangeCount.ToString() + "회";
                }
                else if (item.overChange == 0)
                {
                    data.order = "";
                }

                Applicant app = _apList.Find(x => x.careerInfo == item);
                data.applicant = app;
                data.name = app.personalInfo.name;
                data.age = app.personalInfo.age.ToString();
                data.photo = app.personalInfo.photo;

                viewList.Add(data);
            }

            gridCareer2.ItemsSource = viewList;

            txtName2.Text = viewList[0].applicant.personalInfo.name;
            // When the first row has no status, the header keeps its existing text instead of
            // being cleared.
            if (viewList[0].status != null)
                txtCareer2.Text = viewList[0].status;
            if (System.Uri.TryCreate(viewList[0].applicant.personalInfo.photo, System.UriKind.Absolute, out System.Uri photoUri)) imgResult2.Source = new BitmapImage(photoUri);
        }

        private void GetTakeOffData(List<Applicant> list)
        {
            if (list == null || list.Count <= 0) return;

            Cal_Career cal = new Cal_Career(list);
            List<Applicant> AnalysisTakeOffPeriodList = cal.AnalysisTakeOffPeriod();
            List<CareerInfo> cInfoList = AnalysisTakeOffPeriodList.Select(ap => ap.careerInfo).ToList();

            List<ViewData> viewList = new List<ViewData>();

            // month is declared outside the loop, so it keeps whatever value the most recent
            // matching row gave it. It is only read for the header below.
            string month = "";

            foreach (var item in cInfoList)
            {
                if (item == null) continue;

                ViewData data = new ViewData();

                if (item.hasInfo)
                {
                    // A code of 2 with emptyWorkMonth 0 stores "0개월" in month but sets no status.
                    // A code of 1 sets a status such as "6개월이상" when emptyWorkMonth is 6.
                    if (item.overTakeOff == 2)
                    {
                        data.order = "정상";

                        if (item.emptyWorkMonth == 0)
                        {
                            month = item.emptyWorkMonth.ToString() + "개월";
                        }
                    }
                    else if (item.overTakeOff == 1)
                    {
                        data.order = "많음";

                        data.status = item.emptyWorkMonth.ToString() + "개월이상";
                    }
                    else if (item.overTakeOff == 0)
                    {
                        data.order = "";
                    }
                }

                Applicant app = _apList.Find(x => x.careerInfo == item);
                data.applicant = app;
                data.name = app.personalInfo.name;
                data.age = app.personalInfo.age.ToString();
                data.photo = app.personalInfo.photo;

                viewList.Add(data);
            }

            gridCareer3.ItemsSource = viewList;

            txtName3.Text = viewList[0].applicant.personalInfo.name;
            // The header falls back to month when the first row has no status, so it shows an
            // empty string unless some row set month.
            if (viewList[0].status == null)
                txtCareer3.Text = month;
            else
                txtCareer3.Text = viewList[0].status;
            if (System.Uri.TryCreate(viewList[0].applicant.personalInfo.photo, System.UriKind.Absolute, out System.Uri photoUri)) imgResult3.Source = new BitmapImage(photoUri);
        }

        /// <summary>
        /// Lists former companies. Rows with hasInfo true show "있음", and other rows show "없음".
        /// </summary>
        private void GetFormerCompanyData(List<Applicant> list)
        {
            if (list == null || list.Count <= 0) return;

            Cal_Career cal = new Cal_Career(list);
            List<Applicant> AnalysisFormerCompany = cal.AnalysisFormerCompany();
            List<CareerInfo> cInfoList = AnalysisFormerCompany.Select(ap => ap.careerInfo).ToList();

            List<ViewData> viewList = new List<ViewData>();
            foreach (var item in cInfoList)
            {
                if (item == null) continue;

                ViewData data = new ViewData();

                if (item.hasInfo)
                {
                    data.order = "있음";

                    if (item.rankedCompanyList != null && item.rankedCompanyList.Count > 0)
                    {
                        // The company names are joined in list order, so a list of A and B becomes
                        // "A, B". An empty or null list leaves status null.
                        data.status = string.Join(", ", item.rankedCompanyList.ToArray());
                    }
                }
                else
                {
                    data.order = "없음";
                }

                Applicant app = _apList.Find(x => x.careerInfo == item);
                data.applicant = app;
                data.name = app.personalInfo.name;
                data.age = app.personalInfo.age.ToString();
                data.photo = app.personalInfo.photo;

                viewList.Add(data);
            }

            gridCareer4.ItemsSource = viewList;

            txtName4.Text = viewList[0].applicant.personalInfo.name;
            // Unlike the other tabs, this header is overwritten even when status is null.
            txtCareer4.Text = viewList[0].status;
            if (System.Uri.TryCreate(viewList[0].applicant.personalInfo.photo, System.UriKind.Absolute, out System.Uri photoUri)) imgResult4.Source = new BitmapImage(photoUri);
        }

        private void TableViewCareer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // CurrentItem is null when no row is current, and the handler returns without changing
            // the preview.
            if (gridCareer.CurrentItem == null) return;
            ViewData info = (ViewData)gridCareer.CurrentItem;
            GetResumeReport(info);
        }

        private void TableViewCareer2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (gridCareer2.CurrentItem == null) return;
            ViewData info = (ViewData)gridCareer2.CurrentItem;
            GetResumeReport(info);
        }

        private void TableViewCareer3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (gridCareer3.CurrentItem == null) return;
            ViewData info = (ViewData)gridCareer3.CurrentItem;
            GetResumeReport(info);
        }

        /// <summary>
        /// Wraps the single applicant in a one-item list, because the report takes a list as
        /// DataSource, then replaces whatever document the preview was showing. Rows without an
        /// applicant leave the preview unchanged.
        /// </summary>
        private void GetResumeReport(ViewData data)
        {
            if (data.applicant != null)
            {
                Report.Resume report = new Report.Resume();
                var appInfo = new List<Applicant>();
                appInfo.Add(data.applicant);
                report.DataSource = appInfo;

                previewResume.DocumentSource = report;
            }
        }

        /// <summary>
        /// Same as the other row handlers, but for the former-company grid. Every grid feeds the
        /// same preview, so the last row clicked in any tab decides which resume is shown.
        /// </summary>
        private void TableViewCareer4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (gridCareer4.CurrentItem == null) return;
            ViewData info = (ViewData)gridCareer4.CurrentItem;
            GetResumeReport(info);
        }
    }
}
