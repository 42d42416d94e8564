/*
 * Builds two grids that compare applicants' school records, and previews a resume report for one
 * applicant. The constructor first has Job_Saramin fetch resumes for applicants that lack
 * schoolInfo. It then passes each applicant's schoolInfo to GetSchoolData and GetSchoolScoreData.
 * Each of these ranks through Cal_School, turns every ranked record into a ViewData row, fills a
 * grid and shows the first row in a header. GetSchoolData narrows the shared _apList before
 * GetSchoolScoreData reads it. Row clicks in either grid, and the first school-ranked row, reach
 * the preview control through GetResumeReport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing;

namespace ValreVio.Applicant.Form;

public partial class Resume_School : UserControl
{
    /// <summary>
    /// Shared applicant list. GetSchoolData replaces it with a filtered copy, and all later
    /// rankings and row lookups use that copy.
    /// </summary>
    private List<ValreVio.Applicant.Applicant> _apList;

    /// <summary>
    /// Shows the wait cursor and forces software rendering for the whole process before any
    /// controls are built. A null list returns early and clears the wait cursor.
    /// </summary>
    public Resume_School(List<ValreVio.Applicant.Applicant> applicantList)
    {
        Mouse.OverrideCursor = Cursors.Wait;
        RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;
        InitializeComponent();
        _apList = applicantList;
        if (_apList == null)
        {
            Mouse.OverrideCursor = null;
            return;
        }
        // Runs before schoolInfo is collected, so any record that GetResume assigns is included in
        // the projection below.
        SetSchoolInfo(_apList);
        List<SchoolInfo> list = _apList.Select((ValreVio.Applicant.Applicant ap) => ap.schoolInfo).ToList();
        // GetSchoolData must run before GetSchoolScoreData because it filters _apList, which the
        // score ranking then uses. The list passed in is unfiltered and only gates the empty
        // check.
        GetSchoolData(list);
        GetSchoolScoreData(list);
        Mouse.OverrideCursor = null;
    }

    /// <summary>
    /// Fills the score grid in the order returned by Cal_School.AnalysisSchoolGrade and puts its
    /// first row in the second header.
    /// </summary>
    private void GetSchoolScoreData(List<SchoolInfo> list)
    {
        if (list == null || list.Count <= 0)
        {
            return;
        }
        Cal_School cal_School = new Cal_School(_apList);
        List<SchoolInfo> rankedList = cal_School.AnalysisSchoolGrade().Select((ValreVio.Applicant.Applicant ap) => ap.schoolInfo)
            .ToList();
        List<ViewData> viewList = new List<ViewData>();
        foreach (SchoolInfo schInfo in rankedList)
        {
            ViewData item = new ViewData();
            if (schInfo.hasInfo)
            {
                item.order = schInfo.order.ToString();
            }
            item.score = schInfo.score.ToString();
            // In this grid value carries the grade text and status carries the school name, the
            // reverse of the school grid. A grade of 0.0 shows the not-entered label. Otherwise
            // value is grade/totalScore, e.g. 3.8/4.5, with any schInfo.status appended after a
            // space.
            if (string.IsNullOrEmpty(schInfo.grade.ToString()) || schInfo.grade == 0.0)
            {
                item.value = "학점 미입력";
            }
            else if (!string.IsNullOrEmpty(schInfo.grade.ToString()) && !string.IsNullOrEmpty(schInfo.totalScore.ToString()))
            {
                item.value = $"{schInfo.grade}/{schInfo.totalScore}";
            }
            if (!string.IsNullOrEmpty(schInfo.status))
            {
                item.value = $"{item.value} {schInfo.status}";
            }
            item.status = ((schInfo.name != null && schInfo.name != "") ? schInfo.name : "N/A");
            // Rows are matched back to applicants by reference to the same SchoolInfo object, so
            // the ranking has to hand back the instances held in _apList.
            ValreVio.Applicant.Applicant applicant = _apList.Find((ValreVio.Applicant.Applicant x) => x.schoolInfo == schInfo);
            item.applicant = applicant;
            item.name = applicant.personalInfo.name;
            item.age = applicant.personalInfo.age.ToString();
            item.photo = applicant.personalInfo.photo;
            viewList.Add(item);
        }
        gridScore.ItemsSource = viewList;
        if (viewList.Count == 0)
        {
            return;
        }
        // The first row of the ranked list is shown as the top applicant. A photo that is not an
        // absolute URI (none, or a relative path) leaves the header image empty.
        txtName2.Text = viewList[0].applicant.personalInfo.name;
        txtSchool2.Text = $"{viewList[0].applicant.personalInfo.schoolName} {viewList[0].applicant.personalInfo.schoolMajor}";
        txtScore2.Text = $"{viewList[0].applicant.personalInfo.score}/{viewList[0].applicant.personalInfo.totalScore}";
        if (Uri.TryCreate(viewList[0].applicant.personalInfo.photo, UriKind.Absolute, out Uri photoUri)) imgResult2.Source = new BitmapImage(photoUri);
    }

    /// <summary>
    /// Drops applicants whose site is the literal 직접입력 and ranks the rest with AnalysisSchool. It
    /// then fills the school grid and the first header, and previews the top row's resume.
    /// </summary>
    private void GetSchoolData(List<SchoolInfo> list)
    {
        if (list == null || list.Count <= 0)
        {
            return;
        }
        _apList = _apList.Where((ValreVio.Applicant.Applicant ap) => ap.personalInfo.site != "직접입력").ToList();
        Cal_School cal_School = new Cal_School(_apList);
        List<SchoolInfo> rankedList = cal_School.AnalysisSchool().Select((ValreVio.Applicant.Applicant ap) => ap.schoolInfo)
            .ToList();
        List<ViewData> viewList = new List<ViewData>();
        foreach (SchoolInfo schInfo in rankedList)
        {
            ViewData item = new ViewData();
            if (schInfo.hasInfo)
            {
                item.order = schInfo.order.ToString();
            }
            item.score = schInfo.score.ToString();
            // Here value holds the school name, or the not-entered label when the name is null or
            // empty. status holds grade/totalScore plus any status text.
            item.value = ((schInfo.name != null && schInfo.name != "") ? schInfo.name : "학교 미입력");
            if (string.IsNullOrEmpty(schInfo.grade.ToString()) || schInfo.grade == 0.0)
            {
                item.status = "학점 미입력";
            }
            else if (!string.IsNullOrEmpty(schInfo.grade.ToString()) && !string.IsNullOrEmpty(schInfo.totalScore.ToString()))
            {
                item.status = $"{schInfo.grade}/{schInfo.totalScore}";
            }
            if (!string.IsNullOrEmpty(schInfo.status))
            {
                item.status = $"{item.status} {schInfo.status}";
            }
            ValreVio.Applicant.Applicant applicant = _apList.Find((ValreVio.Applicant.Applicant x) => x.schoolInfo == schInfo);
            item.applicant = applicant;
            item.name = applicant.personalInfo.name;
            item.age = applicant.personalInfo.age.ToString();
            item.photo = applicant.personalInfo.photo;
            viewList.Add(item);
        }
        gridSchool.ItemsSource = viewList;
        if (viewList.Count == 0)
        {
            return;
        }
        txtName1.Text = viewList[0].applicant.personalInfo.name;
        txtSchool1.Text = $"{viewList[0].applicant.personalInfo.schoolName} {viewList[0].applicant.personalInfo.schoolMajor}";
        txtScore1.Text = $"{viewList[0].applicant.personalInfo.score}/{viewList[0].applicant.personalInfo.totalScore}";
        // The photo follows the same absolute-URI rule as the score header. The top school-ranked
        // applicant then becomes the initial preview.
        if (Uri.TryCreate(viewList[0].applicant.personalInfo.photo, UriKind.Absolute, out Uri photoUri)) imgResult1.Source = new BitmapImage(photoUri);
        GetResumeReport(viewList[0]);
    }

    /// <summary>
    /// Calls GetResume on each applicant whose schoolInfo is null and leaves applicants that
    /// already have one as they are.
    /// </summary>
    private void SetSchoolInfo(List<ValreVio.Applicant.Applicant> apList)
    {
        Job_Saramin job_Saramin = new Job_Saramin();
        foreach (ValreVio.Applicant.Applicant ap in apList)
        {
            if (ap.schoolInfo == null)
            {
                job_Saramin.GetResume(ap);
            }
        }
    }

    /// <summary>
    /// Previews the school grid's current row. Nothing changes when no row is current.
    /// </summary>
    private void TableView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (gridSchool.CurrentItem != null)
        {
            ViewData data = (ViewData)gridSchool.CurrentItem;
            GetResumeReport(data);
        }
    }

    /// <summary>
    /// Same as the school grid handler, but reads the score grid.
    /// </summary>
    private void TableViewScore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (gridScore.CurrentItem != null)
        {
            ViewData data = (ViewData)gridScore.CurrentItem;
            GetResumeReport(data);
        }
    }

    /// <summary>
    /// Binds a new report to a one-item list that holds the row's applicant. A row with no
    /// applicant keeps the previous preview.
    /// </summary>
    private void GetResumeReport(ViewData data)
    {
        if (data.applicant != null)
        {
            Report.Resume resume = new Report.Resume();
            List<ValreVio.Applicant.Applicant> list = new List<ValreVio.Applicant.Applicant>();
            list.Add(data.applicant);
            resume.DataSource = list;
            previewResume.DocumentSource = resume;
        }
    }
}
/// <summary>
/// One grid row. Every display field is a string, and order stays null when hasInfo is false.
/// </summary>
public class ViewData
{
    public string order { get; set; }

    public string score { get; set; }

    public string value { get; set; }

    public string status { get; set; }

    public string name { get; set; }

    public string age { get; set; }

    public string photo { get; set; }

    public ValreVio.Applicant.Applicant applicant { get; set; }
}
