/*
 * Shows the caller's applicant list in a grid and previews the current applicant's résumé, either
 * as a PDF file on disk or as a generated report. It also lets the user add, delete and mark
 * applicants. Each applicant's personalInfo.isSelected flag mirrors the grid selection; delete
 * acts on that flag, and MainView counts it before opening the request view. The grid is bound to
 * a projected copy, so every insert or delete rebuilds ItemsSource. The notification service is
 * only created by the constructor, and ShowMessage depends on it.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.PdfViewer;
using DevExpress.Xpf.Printing;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using ValreVio.Applicant.Form;
using DevExpress.Data;
using System.IO;
using ValreVio.Applicant.Report;
using DevExpress.Mvvm.UI;
using System.Windows.Threading;
using DevExpress.Xpf.DocumentViewer;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// List.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class List : UserControl
    {
        /// <summary>
        /// The caller's list, held by reference and changed in place by insert and delete, so the
        /// caller sees every change. It stays null when the constructor gets null.
        /// </summary>
        private List<Applicant> _apList;
        private NotificationService _notice;
        public List(List<Applicant> apList)
        {
            // ProcessRenderMode is a process-wide setting, so software rendering applies to every
            // window in the application, not only this control.
            RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;
            InitializeComponent();
            // The wait cursor covers data conversion and building the first résumé preview, and it
            // is cleared at the end of the constructor.
            Mouse.OverrideCursor = Cursors.Wait;
            // With a null list nothing else is set up: no grid rows, no résumé and no notification
            // service.
            if (apList == null) return;

            _apList = apList;
            Applicant ap = new Applicant();
            ap.ConvertApplicantData(apList);

            // The grid gets a new List of the same PersonalInfo objects. Flag changes made through
            // the grid therefore reach the applicants, but adding or removing rows needs a rebuild
            // of ItemsSource.
            gridList.ItemsSource = _apList.Select(ap => ap.personalInfo).ToList();
            // Restores the selection from the isSelected flags, so reopening this view keeps the
            // applicants marked earlier.
            gridList.SelectedItems = _apList.Where(ap => ap.personalInfo.isSelected == true).Select(ap => ap.personalInfo).ToList();

            // An empty list (every applicant deleted) shows no résumé.
            if (_apList.FirstOrDefault()?.personalInfo.site == "Saramin")
                SetResume(_apList[0]);

            // GetResumeReport returns early on null, so an empty list just leaves all three
            // preview controls hidden.
            GetResumeReport(_apList.FirstOrDefault());
            SetNotification();
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Configures the toasts used by ShowMessage: a template from resources, a 2-second
        /// duration, bottom-right placement and at most 10 on screen. FindResource throws if
        /// MessageTemplate is missing.
        /// </summary>
        private void SetNotification()
        {
            _notice = new NotificationService();

            DataTemplate DT = this.FindResource("MessageTemplate") as DataTemplate;
            this._notice.ApplicationId = "TallerexInterview";
            this._notice.ApplicationName = "TallerexInterview";
            this._notice.UseWin8NotificationsIfAvailable = true;
            this._notice.CreateApplicationShortcut = true;
            this._notice.CustomNotificationTemplate = DT;
            this._notice.CustomNotificationDuration = TimeSpan.FromSeconds(2);
            this._notice.CustomNotificationPosition = NotificationPosition.BottomRight;
            this._notice.CustomNotificationVisibleMaxCount = 10;

            // Windows toast notifications are tied to a Start-menu shortcut that carries the
            // application id, so one is created for the same id and name.
            ShellHelper.TryCreateShortcut(_notice.ApplicationId, _notice.ApplicationName);
        }

        /// <summary>
        /// Maps the grid's current PersonalInfo back to its Applicant by reference equality, then
        /// refreshes both résumé views. Unlike the constructor, SetResume runs here for applicants
        /// from every site.
        /// </summary>
        private void OnRowMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           if (gridList.CurrentItem == null) return;
            PersonalInfo personInfo = (PersonalInfo)gridList.CurrentItem;
            int idx = _apList.FindIndex(ap => ap.personalInfo == personInfo);
            if(idx >= 0)
            {
                SetResume(_apList[idx]);
                GetResumeReport(_apList[idx]);
            }
        }

        private void OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            int rowHandle = e.HitInfo.RowHandle;
            PersonalInfo personInfo = (PersonalInfo)gridList.CurrentItem;

            if (rowHandle == GridControl.InvalidRowHandle)
                return;

            // A double-click toggles the row: a selected row is unselected and an unselected one
            // selected, with isSelected set to match.
            if (gridList.GetSelectedRowHandles().Contains(rowHandle))
            {
                personInfo.isSelected = false; 
                gridList.UnselectItem(rowHandle);
            }
            else
            {
                personInfo.isSelected = true;
                gridList.SelectItem(rowHandle);
            }
        }

        public void SetResume(Applicant applicant)
        {
            Job_Saramin resume = new Job_Saramin();
            resume.GetResume(applicant);
            return;
        }

        /// <summary>
        /// All three preview controls are hidden first, so at most one is visible when the method
        /// returns.
        /// </summary>
        private void GetResumeReport(Applicant data)
        {
            pdfResume.Visibility = Visibility.Collapsed;
            txtMessage.Visibility = Visibility.Collapsed;
            previewResume.Visibility = Visibility.Collapsed;

            if (data == null)
                return;
            
            if (data.personalInfo.site == "직접입력")
            {
                Util util = new Util();
                // The folder string is joined directly to the file name, so it needs its own
                // trailing separator for the path to resolve.
                string filePath = util.GetFilePath(data.personalInfo.site);
                filePath += data.personalInfo.resumeFileName;

                FileInfo file = new FileInfo(filePath);

                // A missing file shows the message text instead of the PDF viewer.
                if(file.Exists)
                {
                    pdfResume.OpenDocument(filePath);
                    pdfResume.Visibility = Visibility.Visible;
                }
                else
                    txtMessage.Visibility = Visibility.Visible;
            }
            else
            {
                // Every site other than "직접입력" gets a Resume report over a one-element list, so
                // the report renders just this applicant.
                Report.Resume resume = new Report.Resume();
                List<Applicant> resume_List = new List<Applicant>();
                resume_List.Add(data);
                resume.DataSource = resume_List;
             
                previewResume.DocumentSource = resume;
                previewResume.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Rebuilds every isSelected flag from the grid selection and enables the interview button
        /// only when at least one row is selected.
        /// </summary>
        private void gridList_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // The flags are cleared on the list shared with MainView, which keeps its instance.
            _apList.ForEach(c => c.personalInfo.isSelected = false);
            
            // 선택되었으니 true
            var selectedList = gridList.SelectedItems.Cast<PersonalInfo>().ToList().Select(c=>
            {
                // The Select projection is used only for this side effect; the trailing ToList
                // forces it to run, and the resulting count drives the button.
                c.isSelected = true;
                return c;
            }).ToList();

            // Grey (194,194,194) marks the disabled button and blue (65,150,245) the enabled one,
            // the same colours used after deletion.
            if (selectedList.Count == 0)
            {
                btnInterview.IsEnabled = false;
                btnInterview.Background = new SolidColorBrush(Color.FromRgb(194, 194, 194));
            }
            else
            {
                btnInterview.IsEnabled = true;
                btnInterview.Background = new SolidColorBrush(Color.FromRgb(65, 150, 245));
            }
        }

        /// <summary>
        /// Pre-fills the new applicant with the site, job title and categories of the first
        /// applicant (nothing when the list is empty), then puts it at the top.
        /// </summary>
        private void btnInsert_Click(object sender, RoutedEventArgs e)
        {
            PersonalInfo first = _apList.FirstOrDefault()?.personalInfo ?? new PersonalInfo();
            Add add = new Add(new PersonalInfo { site = first.site, jobTitle = first.jobTitle, jobcategory1 = first.jobcategory1, jobcategory2 = first.jobcategory2 });
            // ShowDialog returns bool?, so only an explicit true adds the applicant; false or null
            // discards the dialog's data.
            if (add.ShowDialog()==true)
            {
                Applicant ap = new Applicant();
                ap.personalInfo = add._pInfo;
                // Inserting at index 0 makes the new applicant row 0 after the rebuild, which
                // SelectItem(0) then targets.
                _apList.Insert(0,ap);

                gridList.ItemsSource = _apList.Select(ap => ap.personalInfo).ToList();
                gridList.SelectItem(0);

                ShowMessage("면접 도우미", ap.personalInfo.name + " 지원자를 추가하였습니다. ");
            }
        }

        private void ShowMessage(string caption, string content)
        {
            MessageModel m = new MessageModel();
            m.Caption = caption;
            m.Content = content;
            m.Time = string.Format("시각 : {0}", DateTime.Now);

            // ShowAsync is not awaited, so the handler returns while the toast is still showing.
            this._notice.CreateCustomNotification(m).ShowAsync();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if(ThemedMessageBox.Show(owner: null, "면접 도우미", "선택하신 지원자를 삭제 하시겠습니까?",MessageBoxButton.YesNo, icon: MessageBoxImage.Question, messageBoxStartupLocation: WindowStartupLocation.CenterOwner) == MessageBoxResult.Yes)
            {
                // Removes every applicant flagged isSelected, that is the selection as last
                // recorded by gridList_SelectionChanged. For example, three flagged rows give
                // removedCount 3 and a message starting with "3명".
                int removedCount = _apList.RemoveAll(x => x.personalInfo.isSelected);
                gridList.ItemsSource = _apList.Select(ap => ap.personalInfo).ToList();
                gridList.SelectItem(0);
                string num = removedCount.ToString();
                ShowMessage("면접 도우미", string.Format($"{num}명의 지원자가 삭제되었습니다."));
                // The button is disabled and greyed after deletion regardless of the row selected
                // just above.
                btnInterview.IsEnabled = false;
                btnInterview.Background = new SolidColorBrush(Color.FromRgb(194, 194, 194));
            }
        }

        private void btnInterview_Click(object sender, RoutedEventArgs e)
        {
            // Replaces this UserControl's own Content instead of navigating the host frame, so the
            // Request view appears inside this control and works on the same list.
            Content = new Request(_apList);
        }
    }
}
