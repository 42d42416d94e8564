/*
 * A posting picker: each date check rewrites every posting's status, color and 90-day flag in
 * place, then fills the grid. Postings ended 90 or more days ago sort last and cannot be selected.
 * Confirming groups the selected postings by site and reads each group's applicants through that
 * site's reader. The merged list opens a MainView in the parent Grid.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.WindowsUI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace ValreVio.Applicant.Form
{
    public partial class RecruitList : UserControl
    {
        /// <summary>
        /// Shared by both check handlers. Each refresh rewrites these same row objects rather than
        /// copies.
        /// </summary>
        List<Recruit> _recruitList = null;
        /// <summary>
        /// Bound as DataContext, so its IsWaitIndicatorVisible drives the on-screen busy indicator.
        /// </summary>
        private WaitIndicator wait;
        public RecruitList(List<Recruit> recruitList)
        {
            InitializeComponent();
            _recruitList = recruitList;
            // Setting this in the constructor raises Checked, which runs cbAll_Checked and
            // fills the grid with all postings before the control is shown.
            cbAll.IsChecked = true;
            wait = new WaitIndicator();

            this.DataContext = wait;

        }

        /// <summary>
        /// noapnum 0 shows only postings with at least one applicant; any other value shows all.
        /// The loop walks the argument but the grid is filled from _recruitList, which is the same
        /// list in every call here.
        /// </summary>
        private void GetData(List<Recruit> recruitList, int noapnum)
        {

            foreach (Recruit row in recruitList)
            {
                int diff = 0;
                var apply_date = row.endDate.Trim();
                // Open-ended postings skip date parsing and keep diff 0, so they always stay in
                // the 90-day window.
                if (!apply_date.Contains("채용시") && !apply_date.Contains("상시채용"))
                {
                    // Takes up to 8 characters after '~'; with no '~', IndexOf gives -1 and this
                    // reads from the start.
                    apply_date = apply_date.Substring(apply_date.IndexOf('~') + 1);
                    apply_date = apply_date.Substring(0, Math.Min(8, apply_date.Length));
                    // The dots become spaces before DateTime.TryParse, which uses the current
                    // culture.
                    apply_date = apply_date.Replace(".", " ");
                    DateTime target;
                    if (!DateTime.TryParse(apply_date, out target))
                    {
                        // Unparseable dates skip the row entirely, leaving its flag, status and
                        // color from earlier runs or their defaults.
                        continue;
                    }
                    // Days elapsed since the end date. A future end date gives a negative value
                    // and stays in the window.
                    diff = (DateTime.Now - target).Days;
                }
                else
                {
                    diff = 0;
                }

                // Rows at 90 days or more are marked closed; View_CanSelectRow then blocks
                // selecting them.
                if (diff >= 90)
                {
                    row.status = "종료된 공고(90일초과)";
                    row.isIn90days = false;
                    row.color = new SolidColorBrush(Color.FromRgb(158, 158, 158));
                }
                else
                {
                    row.isIn90days = true;
                    // A second pass sees the status already rewritten by the first.
                    if (row.status == "마감 공고" || row.status == "지원 마감 공고")
                    {
                        row.status = "지원 마감 공고";
                        row.color = new SolidColorBrush(Color.FromRgb(255, 90, 79));
                    }
                    else
                    {
                        row.color = new SolidColorBrush(Color.FromRgb(50, 201, 151));
                    }
                }


            }

            if (noapnum == 0)
            {
                List<Recruit> newList = new List<Recruit>();
                newList = _recruitList.Where(ap => ap.applyCnt > 0).ToList();
                // OrderByDescending on a bool puts true (within 90 days) first and keeps the
                // original order inside each group.
                gridList.ItemsSource = newList.OrderByDescending(x => x.isIn90days);

            }
            else
            {
                gridList.ItemsSource = _recruitList.OrderByDescending(x => x.isIn90days);

            }




        }

        private void OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            int rowHandle = e.HitInfo.RowHandle;
            // Double-clicks outside any data row give InvalidRowHandle and are ignored.
            if (rowHandle == DataControlBase.InvalidRowHandle)
            {
                return;
            }

            // Allows multiple selection using double-clicking: 
            // 1. Double click any row.
            // 2. Double click another row.
            // 3. Double click again the clicked record to unselect it. 
            if (gridList.GetSelectedRowHandles().Contains(rowHandle))
            {
                gridList.UnselectItem(rowHandle);
            }
            else
            {
                gridList.SelectItem(rowHandle);
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {


            if (gridList.SelectedItem == null)
            {
                WinUIMessageBox.Show("채용공고를 선택해주세요.", "cylerio 인터뷰", MessageBoxButton.OK);
                return;
            }

            if (gridList.SelectedItems.Count > 0)
            {
                wait.IsWaitIndicatorVisible = true;
                Mouse.OverrideCursor = Cursors.Wait;
                // Only rows inside the 90-day window can be selected, so every item here passed
                // that check.
                List<Recruit> selectedList = gridList.SelectedItems.Cast<Recruit>().ToList();

                // Selected postings whose site matches neither string are not read.
                var saramin_list = selectedList.Where(x => x.site == "사람인").ToList();
                var jobkorea_list = selectedList.Where(x => x.site == "잡코리아").ToList();
                List<Applicant> SaraminApplicantList = null;
                List<Applicant> JobkoreaApplicantList = null;


                if (saramin_list.Count > 0)
                {
                    Job_Saramin sa = new Job_Saramin();
                    SaraminApplicantList = sa.ReadApplicant(saramin_list);
                }

                if (jobkorea_list.Count > 0)
                {
                    Job_JobKorea jo = new Job_JobKorea();
                    JobkoreaApplicantList = jo.ReadApplicant(jobkorea_list);
                }

                if (JobkoreaApplicantList != null)
                {
                    if (SaraminApplicantList != null)
                    {
                        // Jobkorea applicants are appended to the Saramin list, so Saramin
                        // applicants come first.
                        SaraminApplicantList.AddRange(JobkoreaApplicantList);
                    }
                    else
                    {
                        SaraminApplicantList = JobkoreaApplicantList;
                    }
                }

                if (SaraminApplicantList != null && SaraminApplicantList.Count > 0)
                {
                    // The control must sit directly in a Grid, since the view is added to the
                    // parent's children.
                    MainView mv = new MainView(SaraminApplicantList);
                    (this.Parent as Grid).Children.Add(mv);
                }
                else
                {
                    // Runs when no selection yields applicants, and hides the busy state again.
                    WinUIMessageBox.Show("지원자가 존재하지 않습니다.", "cylerio 인터뷰", MessageBoxButton.OK);
                    wait.IsWaitIndicatorVisible = false;
                    Mouse.OverrideCursor = null;

                    return;
                }
            }
        }

        private void View_CanSelectRow(object sender, CanSelectRowEventArgs e)
        {

            // Reads the flag that GetData sets, so rows outside the 90-day window cannot be
            // selected.
            e.CanSelectRow = (bool)gridList.GetCellValue(e.RowHandle, "isIn90days");
        }

        private void cbApply_Checked(object sender, RoutedEventArgs e)
        {
            Util util = new Util();
            try
            {

                // Any exception is only logged, and the grid keeps its previous contents.
                GetData(_recruitList, 0);


            }
            catch (Exception ex)
            {
                util.LogWrite(ex.ToString());
            }
        }

        private void cbAll_Checked(object sender, RoutedEventArgs e)
        {
            Util util = new Util();
            try
            {

                // Same as the applicant filter, but shows all postings, including those with no
                // applicants.
                GetData(_recruitList, 1);


            }
            catch (Exception ex)
            {
                util.LogWrite(ex.ToString());
            }
        }
    }
}
