/*
 * Builds four ranked license views (general count, language score, priority licenses, and a
 * suitability ranking driven by the selectOption editor) for a list of applicants, and previews
 * one applicant's resume report. The constructor filters the list and makes sure applicants
 * without licenseInfo go through Job_Saramin's GetResume. It then runs the four analyses in turn.
 * Each analysis creates its own Cal_License over the same list, turns the returned licenseInfo
 * entries into ViewData rows for its grid, and copies the first row into that tab's header fields.
 * The general analysis also loads its first row into the resume preview, and clicking a row in any
 * grid loads that row's applicant instead.
 */
using DevExpress.XtraReports.UI;
using ValreVio.Applicant.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// Resume_License.xaml에 대한 상호 작용 논리
    /// </summary>
    /// 
    public partial class Resume_License
    {

        /// <summary>
        /// Filtered applicant list that every analysis, row lookup and later option change works
        /// on.
        /// </summary>
        private List<Applicant> _apList;

        public Resume_License(List<Applicant> applicantList)
        {
            // Switches WPF rendering to software for the whole process, not only this window.
            RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            // Shows the wait cursor application-wide while the resume loading and analyses run; it
            // is cleared at the end of the constructor.
            Mouse.OverrideCursor = Cursors.Wait;

            InitializeComponent();

            _apList = applicantList;

            if (_apList == null)
            {
                return;
            }

            // Drops applicants whose site equals this literal and replaces the stored list, so the
            // grids and the combo handler never see them.
            _apList = _apList.Where(ap => ap.personalInfo.site != "직접입력").ToList();

            // Must run before the analyses so that applicants without licenseInfo are passed to
            // GetResume before any of them reads licenseInfo.
            SetLicenseInfo(_apList);

            GetGeneralLicenseData(_apList);

            GetLanguageLicenseData(_apList);

            GetPriorityLicenseData(_apList);

            // Uses the editor's current value for the first suitability ranking; later changes
            // re-run only this analysis.
            GetSuitabilityLicenseData(_apList, selectOption.EditValue.ToString());

            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Fills gridLicense with license counts in the order AnalysisGeneralLicense returns. It is
        /// also the only analysis that loads the resume preview on startup.
        /// </summary>
        private void GetGeneralLicenseData(List<Applicant> list)
        {
            if (list == null || list.Count <= 0)
            {
                return;
            }

            var cal = new Cal_License(list);

            // Only the licenseInfo of each ranked applicant is kept; the applicant itself is found
            // again further down.
            var licenseList = cal.AnalysisGeneralLicense().Select(ap => ap.licenseInfo).ToList();

            var dataList = new List<ViewData>();

            foreach (var info in licenseList)
            {
                if (info == null)
                {
                    continue;
                }

                ViewData data = new ViewData();

                // Without license info, order and value stay unset, so the row shows only the
                // applicant's name, age and photo.
                if (info.hasLicenseInfo == true)
                {
                    data.order = info.order.ToString();
                    data.value = info.licenseCount.ToString() + "개";
                }

                List<string> nameList = new List<string>();
                // Names are trimmed and joined, so licenses " A " and "B" give the status "A, B".
                // With a count of 0 the status stays unset even when info exists.
                if (info.licenseCount > 0)
                {
                    foreach (License license in info.generalLicenseList)
                    {
                        nameList.Add(license.name.Trim());
                    }
                    data.status = string.Join(", ", nameList.ToArray());
                }

                // Rows are tied back to their applicant by finding the entry in _apList whose
                // licenseInfo equals this info, so the analysis must return licenseInfo from the
                // same list.
                var applicant = _apList.Find(x => x.licenseInfo == info);
                data.applicant = applicant;
                data.name = applicant.personalInfo.name;
                data.age = applicant.personalInfo.age.ToString();
                data.photo = applicant.personalInfo.photo;

                dataList.Add(data);
            }

            gridLicense.ItemsSource = dataList;

            if (dataList.Count <= 0)
            {
                return;
            }

            // The first row becomes the header result. This tab shows only the name, the count and
            // the photo, not the license names.
            this.txtName1.Text = dataList[0].applicant.personalInfo.name;
            this.txtLicense1.Text = dataList[0].value;
            // A photo that is not an absolute URI (none, or a relative path) leaves the header image
            // empty.
            if (Uri.TryCreate(dataList[0].applicant.personalInfo.photo, UriKind.Absolute, out Uri photoUri)) this.imgResult1.Source = new BitmapImage(photoUri);

            // Shows the top-ranked applicant's resume in the preview until a row is clicked.
            GetResumeReport(dataList[0]);
        }

        /// <summary>
        /// Same row building as the general view, ranked by language score; the status is set only
        /// when the info exists and the score is above 0.
        /// </summary>
        private void GetLanguageLicenseData(List<Applicant> list)
        {
            if (list == null || list.Count <= 0)
            {
                return;
            }

            var cal = new Cal_License(list);

            var licenseList = cal.AnalysisLanguageLicense().Select(ap => ap.licenseInfo).ToList();

            var dataList = new List<ViewData>();

            foreach (var info in licenseList)
            {
                if (info == null)
                {
                    continue;
                }

                ViewData data = new ViewData();

                if (info.hasLicenseInfo == true)
                {
                    data.order = info.order.ToString();
                    data.value = info.lanScore.ToString() + "점";

                    List<string> nameList = new List<string>();
                    if (info.lanScore > 0)
                    {
                        foreach (License license in info.languageLicenseList)
                        {
                            nameList.Add(license.name.Trim());
                        }

                        data.status = string.Join(", ", nameList.ToArray());
                    }
                }

                var applicant = _apList.Find(x => x.licenseInfo == info);
                data.applicant = applicant;
                data.name = applicant.personalInfo.name;
                data.age = applicant.personalInfo.age.ToString();
                data.photo = applicant.personalInfo.photo;

                dataList.Add(data);
            }

            gridLicense2.ItemsSource = dataList;

            if (dataList.Count <= 0)
            {
                return;
            }

            this.txtName2.Text = dataList[0].applicant.personalInfo.name;
            this.txtScore2.Text = dataList[0].value;
            this.txtLicense2.Text = dataList[0].status;
            if (Uri.TryCreate(dataList[0].applicant.personalInfo.photo, UriKind.Absolute, out Uri photoUri)) this.imgResult2.Source = new BitmapImage(photoUri);
        }

        /// <summary>
        /// Ranks by priority licenses. The value is the number of entries in plicenseList and the
        /// status joins those entries as they are, without trimming.
        /// </summary>
        private void GetPriorityLicenseData(List<Applicant> list)
        {
            if (list == null || list.Count <= 0)
            {
                return;
            }

            var cal = new Cal_License(list);

            var licenseList = cal.AnalysisPriorityLicense().Select(ap => ap.licenseInfo).ToList();

            var dataList = new List<ViewData>();

            foreach (var info in licenseList)
            {
                if (info == null)
                {
                    continue;
                }

                ViewData data = new ViewData();

                if (info.hasLicenseInfo == true)
                {
                    data.order = info.order.ToString();
                    // For example, three priority entries give "3" followed by the unit suffix.
                    data.value = info.plicenseList.Count.ToString() + "개";
                    data.status = string.Join(", ", info.plicenseList.ToArray());
                }

                var applicant = _apList.Find(x => x.licenseInfo == info);
                data.applicant = applicant;
                data.name = applicant.personalInfo.name;
                data.age = applicant.personalInfo.age.ToString();
                data.photo = applicant.personalInfo.photo;

                dataList.Add(data);
            }

            gridLicense3.ItemsSource = dataList;

            if (dataList.Count <= 0)
            {
                return;
            }

            this.txtName3.Text = dataList[0].applicant.personalInfo.name;
            this.txtScore3.Text = dataList[0].value;
            this.txtLicense3.Text = dataList[0].status;
            if (Uri.TryCreate(dataList[0].applicant.personalInfo.photo, UriKind.Absolute, out Uri photoUri)) this.imgResult3.Source = new BitmapImage(photoUri);
        }

        /// <summary>
        /// Same as the priority view, but the ranking comes from AnalysisSuitabilityLicense with
        /// the selected option string. It is called again whenever the option changes.
        /// </summary>
        private void GetSuitabilityLicenseData(List<Applicant> list, string selectedValue)
        {
            if (list == null || list.Count <= 0)
            {
                return;
            }

            var cal = new Cal_License(list);

            // A new Cal_License is created on each call, so every option change recomputes the
            // ranking from _apList.
            var licenseList = cal.AnalysisSuitabilityLicense(selectedValue).Select(ap => ap.licenseInfo).ToList();

            var dataList = new List<ViewData>();

            foreach (var info in licenseList)
            {
                if (info == null)
                {
                    continue;
                }

                ViewData data = new ViewData();

                if (info.hasLicenseInfo == true)
                {
                    data.order = info.order.ToString();
                    data.value = info.plicenseList.Count.ToString() + "개";
                    data.status = string.Join(", ", info.plicenseList.ToArray());
                }

                var applicant = _apList.Find(x => x.licenseInfo == info);
                data.applicant = applicant;
                data.name = applicant.personalInfo.name;
                data.age = applicant.personalInfo.age.ToString();
                data.photo = applicant.personalInfo.photo;

                dataList.Add(data);
            }

            // Replaces the grid's source on each call rather than updating rows in place.
            gridLicense4.ItemsSource = dataList;

            if (dataList.Count <= 0)
            {
                return;
            }

            this.txtName4.Text = dataList[0].applicant.personalInfo.name;
            this.txtScore4.Text = dataList[0].value;
            this.txtLicense4.Text = dataList[0].status;
            if (Uri.TryCreate(dataList[0].applicant.personalInfo.photo, UriKind.Absolute, out Uri photoUri)) this.imgResult4.Source = new BitmapImage(photoUri);
        }

        /// <summary>
        /// Calls GetResume only for applicants whose licenseInfo is still null, so applicants that
        /// already have it are not fetched again.
        /// </summary>
        private void SetLicenseInfo(List<Applicant> apList)
        {
            var job = new Job_Saramin();

            foreach (var applicant in apList)
            {
                if (applicant.licenseInfo == null)
                {
                    job.GetResume(applicant);
                }
            }
        }

        /// <summary>
        /// Re-ranks only the suitability grid and its header. A null EditValue is ignored and the
        /// previous ranking stays.
        /// </summary>
        private void comboBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var sValue = selectOption.EditValue;

            if (sValue != null)
            {
                GetSuitabilityLicenseData(_apList, sValue.ToString());
            }
        }

        /// <summary>
        /// All four row handlers cast the grid's CurrentItem to ViewData and show that applicant's
        /// resume. They do nothing when no row is current.
        /// </summary>
        private void TableView1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.gridLicense.CurrentItem == null)
            {
                return;
            }

            ViewData data = (ViewData)this.gridLicense.CurrentItem;

            GetResumeReport(data);
        }

        private void TableView2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.gridLicense2.CurrentItem == null)
            {
                return;
            }

            ViewData data = (ViewData)this.gridLicense2.CurrentItem;

            GetResumeReport(data);
        }

        private void TableView3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.gridLicense3.CurrentItem == null)
            {
                return;
            }

            ViewData data = (ViewData)this.gridLicense3.CurrentItem;

            GetResumeReport(data);
        }

        private void TableView4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.gridLicense4.CurrentItem == null)
            {
                return;
            }

            ViewData data = (ViewData)this.gridLicense4.CurrentItem;

            GetResumeReport(data);
        }

        /// <summary>
        /// Builds a new Resume report bound to a one-element list holding the row's applicant. A
        /// row without an applicant leaves the current preview unchanged.
        /// </summary>
        private void GetResumeReport(ViewData data)
        {
            if (data.applicant != null)
            {
                var report = new Resume();
                List<Applicant> apList = new List<Applicant>();
                apList.Add(data.applicant);

                // The report reads from a list, so the single applicant is wrapped in one.
                report.DataSource = apList;

                this.previewResume.DocumentSource = report;
                // Resets the zoom each time a new report is assigned.
                this.previewResume.ZoomFactor = 0.82;
            }
        }

    }
}
