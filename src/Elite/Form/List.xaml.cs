/*
 * Ranks a set of job applicants by a weighted score and shows the ranking in a grid, next to a
 * resume preview and a web-based AI report for the chosen applicant. Company-specific weighting
 * profiles are read from the elite table into cbElite. Picking a profile copies up to three
 * keyword labels and ratings onto the form, and GetData turns these into weights, scores every
 * applicant, sorts them and binds one ScoreInfo per applicant to gridList. Clicking a row reloads
 * that applicant's resume and AI report. The check boxes set isSelected on the _apList entries,
 * and Request reads those flags to choose which view replaces this control's content.
 */
using DevExpress.XtraPrinting.Native;
using ValreVio.Applicant;
using ValreVio.Applicant.Form;
using ValreVio.Applicant.Report;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace ValreVio.Elite.Form
{
  /// <summary>
  /// List.xaml에 대한 상호 작용 논리
  /// </summary>
  public partial class List : System.Windows.Controls.UserControl
  {
    /// <summary>
    /// Applicants shown by this control. GetData reorders it by recApplyIdx on every run, and the
    /// check box handlers write selection flags onto its members for Request to read.
    /// </summary>
    private List<Applicant.Applicant> _apList;
    /// <summary>
    /// The same applicants in display order, as built by the last GetData call; gridList shows
    /// their ScoreInfo objects in this order.
    /// </summary>
    private List<Applicant.Applicant> _sortedList;
    /// <summary>
    /// When true, applicants with isElite set are moved ahead of the rest, and each row's ScoreInfo
    /// gets the isElite flag.
    /// </summary>
    private bool _isAlarm;
    /// <summary>
    /// Loads the profiles, selects the first one when there is a list, and computes the first
    /// ranking, all behind a wait cursor that is cleared on both exit paths.
    /// </summary>
    public List(List<Applicant.Applicant> applicantList, bool isAlarm)
    {
      // ProcessRenderMode is a process-wide WPF setting, so software rendering applies to every
      // window of the application, not only to this control.
      RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;
      Mouse.OverrideCursor = Cursors.Wait;
      InitializeComponent();
      this._apList = applicantList;
      this._isAlarm = isAlarm;

      // With no applicant list the control stays empty; the wait cursor is reset before leaving.
      if (this._apList == null)
      {
        System.Windows.Input.Mouse.OverrideCursor = null;
        return;
      }
      // Profiles are ordered by e_rep descending, so index 0 is the entry with the highest e_rep
      // value.
      GetEliteCategoryData();
      if (this.cbElite.ItemsSource != null)
      {
        this.cbElite.SelectedIndex = 0;
      }

      // GetData reads the keyword labels and ratings currently on the form, which
      // cbElite_SelectedIndexChanged fills from the selected profile.
      GetData();
      System.Windows.Input.Mouse.OverrideCursor = null;
    }

    /// <summary>
    /// Turns off the WebView2 default context menu and browser accelerator keys once the report
    /// view's core has been created; the settings are only reachable after this event.
    /// </summary>
    private void webReport_CoreWebView2InitializationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
    {
      webReport.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
      webReport.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
    }

    private void btnInterview_Click(object sender, RoutedEventArgs e)
    {
      Request();
    }
    /// <summary>
    /// Shows the resume and AI report for the grid's current row. The row is matched back to its
    /// applicant by memIdx, and the report is loaded only for a non-negative recApplyIdx.
    /// </summary>
    private void TableViewScore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (gridList.CurrentItem == null)
      {
        return;
      }
      ScoreInfo data = (ScoreInfo)gridList.CurrentItem;
      int apidx = this._apList.FindIndex(ap => ap.personalInfo.memIdx == data.memIdx);
      if (apidx >= 0)
      {
        GetResumeReport(this._apList[apidx]);
      }

      if (data.recApplyIdx >= 0)
      {
        GetAIReport(data.recApplyIdx.ToString());
      }
    }
    /// <summary>
    /// Copies the chosen profile's three labels and ratings into the keyword controls, then reranks
    /// all applicants with those weights.
    /// </summary>
    private void cbElite_SelectedIndexChanged(object sender, RoutedEventArgs e)
    {
      if (this.cbElite.SelectedItem == null)
      {
        return;
      }

      EliteData data = (EliteData)this.cbElite.SelectedItem;
      lblKeyword1.Label = data.lblItem1;
      lblKeyword2.Label = data.lblItem2;
      lblKeyword3.Label = data.lblItem3;
      this.ratingKeyword1.Value = data.ratingItem1;
      this.ratingKeyword2.Value = data.ratingItem2;
      this.ratingKeyword3.Value = data.ratingItem3;

      GetData();
    }

    /// <summary>
    /// Opens the drop-down on a click anywhere on the combo box, not only on its button.
    /// </summary>
    private void cbElite_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      if (!this.cbElite.IsPopupOpen)
      {
        this.cbElite.IsPopupOpen = true;
      }
    }

    /// <summary>
    /// Reloads the profiles from the database and reranks with the labels and ratings already on
    /// the form.
    /// </summary>
    private void btnRefresh_Click(object sender, RoutedEventArgs e)
    {
      GetEliteCategoryData();
      GetData();
    }

    /// <summary>
    /// ShowDialog blocks until the AddElite window closes, so the profile list is reloaded only
    /// after a possible new entry has been saved.
    /// </summary>
    private void btnCreate_Click(object sender, RoutedEventArgs e)
    {
      AddElite add = new AddElite(null, false);
      add.ShowDialog();

      GetEliteCategoryData();
    }

    /// <summary>
    /// Marks the current row's applicant as selected and enables the interview button. This handler
    /// relies on the checked box belonging to gridList's current row.
    /// </summary>
    private void CheckEdit_Checked(object sender, RoutedEventArgs e)
    {
      if (gridList.CurrentItem == null)
      {
        return;
      }
      ScoreInfo data = (ScoreInfo)gridList.CurrentItem;

      int apidx = this._apList.FindIndex(ap => ap.personalInfo.memIdx == data.memIdx);
      if (apidx >= 0)
      {
        this._apList[apidx].personalInfo.isSelected = true;
      }

      this.btnInterview.IsEnabled = true;
      this.btnInterview.Background = new SolidColorBrush(Color.FromRgb(65, 150, 245));
    }

    /// <summary>
    /// Clears the current row's selection flag. The interview button is greyed out only when no
    /// applicant in _apList is still selected.
    /// </summary>
    private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
    {
      if (gridList.CurrentItem == null)
      {
        return;
      }
      ScoreInfo data = (ScoreInfo)gridList.CurrentItem;

      int apidx = this._apList.FindIndex(ap => ap.personalInfo.memIdx == data.memIdx);
      if (apidx >= 0)
      {
        this._apList[apidx].personalInfo.isSelected = false;
      }

      if (this._apList.AsEnumerable().Where(ap => ap.personalInfo.isSelected == true).Count() == 0)
      {
        this.btnInterview.IsEnabled = false;
        this.btnInterview.Background = new SolidColorBrush(Color.FromRgb(194, 194, 194));
      }
    }

    /// <summary>
    /// Fills cbElite with this company's weighting profiles. A null or empty result still sets an
    /// empty list, so ItemsSource is never left null after this call.
    /// </summary>
    private void GetEliteCategoryData()
    {
      List<EliteData> dataList = new List<EliteData>();
      SqlHelper sqlHelper = SqlHelper.GetInstance();
      // The company ID is escaped before being placed inside the quoted SQL literal; a null ID
      // becomes an empty string.
      string companyId = MySql.Data.MySqlClient.MySqlHelper.EscapeString(Data.CompanyID ?? "");
      string sqlString = string.Format("select * from  elite where c_idx='{0}' order by e_rep desc", companyId);
      DataTable datatable = sqlHelper.ExecuteDataTable(sqlString);
      if (datatable == null || datatable.Rows.Count == 0)
      {
        this.cbElite.ItemsSource = dataList;
        return;
      }

      foreach (DataRow row in datatable.Rows)
      {
        EliteData data = new EliteData();
        data.idx = Convert.ToInt32(row["e_idx"]);
        // An empty e_rep is read as 0; any other value must convert to an integer.
        if (row["e_rep"].ToString() == "")
        {
          data.rep = 0;
        }
        else
        {
          data.rep = Convert.ToInt32(row["e_rep"]);
        }
        data.category = (row["e_category"].ToString());
        data.comment = (row["e_comment"].ToString());
        data.companyID = Data.CompanyID;
        data.eliteValues = (row["e_values"].ToString());

        // e_values holds three "label:rating" pairs separated by "/". For example,
        // "고학력:5/자격증:3/능동성:4" gives lblItem1 = "고학력" and ratingItem1 = 5. Any other number of
        // parts leaves the labels and ratings at their defaults, and a rating that is not an
        // integer makes Convert.ToInt32 throw.
        string[] stringArr = data.eliteValues.Split("/");
        if (stringArr.Length == 3)
        {
          data.lblItem1 = (stringArr[0].Split(":")[0]);
          data.lblItem2 = (stringArr[1].Split(":")[0]);
          data.lblItem3 = (stringArr[2].Split(":")[0]);

          data.ratingItem1 = Convert.ToInt32(stringArr[0].Split(":")[1]);
          data.ratingItem2 = Convert.ToInt32(stringArr[1].Split(":")[1]);
          data.ratingItem3 = Convert.ToInt32(stringArr[2].Split(":")[1]);
        }
        data.writer = (row["e_writer"].ToString());

        dataList.Add(data);
      }

      this.cbElite.ItemsSource = dataList;
    }

    /// <summary>
    /// Scores each applicant as the sum, over the twelve metrics, of metric value × rating², then
    /// sorts, builds the grid rows and previews the top applicant. A metric whose keyword was not
    /// chosen has a weight of 0. For example, 고학력 rated 5 and 자격증 rated 3, with school rank score 2
    /// and license score 4, give 2×25 + 4×9 = 86.
    /// </summary>
    private void GetData()
    {
      // With no applicant list there is nothing to rank, so the grid stays empty.
      if (this._apList == null)
      {
        return;
      }
      // Every rescore clears all check box selections.
      foreach (Applicant.Applicant data in this._apList)
      {
        data.personalInfo.isSelected = false;
      }

      Job_Elite jobElite = new Job_Elite(this._apList);
      // The ranking results are deep-copied because the same Applicant objects are reused by the
      // next ranking call. Keeping only references would let a later call overwrite rankingScore
      // or aIReportInfo.score before the scores are read.
      List<Applicant.Applicant> presortEduSchoolList = CloneList((from r in jobElite.GetResumeRanking("edu", "schoolRank") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortEduGradeList = CloneList((from r in jobElite.GetResumeRanking("edu", "gradeSore") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortCareerList = CloneList((from r in jobElite.GetResumeRanking("career", "year") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortLicenseList = CloneList((from r in jobElite.GetResumeRanking("license", "count") orderby r.personalInfo.recApplyIdx select r).ToList());
      Cal_AIReport cal_AIReport = new Cal_AIReport(this._apList);
      List<Applicant.Applicant> presortActivityList = CloneList((from r in cal_AIReport.AnalysisAIGrade("activity") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortAlacrityList = CloneList((from r in cal_AIReport.AnalysisAIGrade("alacrity") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortStabilityList = CloneList((from r in cal_AIReport.AnalysisAIGrade("stability") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortWillpowerList = CloneList((from r in cal_AIReport.AnalysisAIGrade("willpower") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortAttractionList = CloneList((from r in cal_AIReport.AnalysisAIGrade("attraction") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortAffirmativeList = CloneList((from r in cal_AIReport.AnalysisAIGrade("affirmative") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortReliabilityList = CloneList((from r in cal_AIReport.AnalysisAIGrade("reliability") orderby r.personalInfo.recApplyIdx select r).ToList());
      List<Applicant.Applicant> presortAggressivenessList = CloneList((from r in cal_AIReport.AnalysisAIGrade("aggressiveness") orderby r.personalInfo.recApplyIdx select r).ToList());

      // Each ranking list and _apList are sorted by recApplyIdx, so index i in all thirteen lists
      // refers to the same applicant. The loop below therefore needs every ranking to return
      // exactly one entry per applicant.
      this._apList = (from r in this._apList orderby r.personalInfo.recApplyIdx select r).ToList();

      double pivotSchoolPoint = 0;
      double pivotGradePoint = 0;
      double pivotCareerPoint = 0;
      double pivotLicensePoint = 0;
      double pivotActivityPoint = 0;
      double pivotAlacrityPoint = 0;
      double pivotStabilityPoint = 0;
      double pivotWillpowerPoint = 0;
      double pivotAttractionPoint = 0;
      double pivotAffirmativePoint = 0;
      double pivotReliabilityPoint = 0;
      double pivotAggressivenessPoint = 0;

      double schoolPoint = 0;
      double gradePoint = 0;
      double careerPoint = 0;
      double licensePoint = 0;
      double activityPoint = 0;
      double alacrityPoint = 0;
      double stabilityPoint = 0;
      double willpowerPoint = 0;
      double attractionPoint = 0;
      double affirmativePoint = 0;
      double reliabilityPoint = 0;
      double aggressivenessPoint = 0;

      // Each call sets the weight of at most one metric. If two slots use the same keyword, the
      // later call overwrites the earlier rating.
      GetEliteRateValue(lblKeyword1.Label.ToString(), this.ratingKeyword1.Value, ref pivotSchoolPoint, ref pivotGradePoint, ref pivotCareerPoint, ref pivotLicensePoint, ref pivotActivityPoint, ref pivotAlacrityPoint, ref pivotStabilityPoint, ref pivotWillpowerPoint, ref pivotAttractionPoint, ref pivotAffirmativePoint, ref pivotReliabilityPoint, ref pivotAggressivenessPoint);
      GetEliteRateValue(lblKeyword2.Label.ToString(), this.ratingKeyword2.Value, ref pivotSchoolPoint, ref pivotGradePoint, ref pivotCareerPoint, ref pivotLicensePoint, ref pivotActivityPoint, ref pivotAlacrityPoint, ref pivotStabilityPoint, ref pivotWillpowerPoint, ref pivotAttractionPoint, ref pivotAffirmativePoint, ref pivotReliabilityPoint, ref pivotAggressivenessPoint);
      GetEliteRateValue(lblKeyword3.Label.ToString(), this.ratingKeyword3.Value, ref pivotSchoolPoint, ref pivotGradePoint, ref pivotCareerPoint, ref pivotLicensePoint, ref pivotActivityPoint, ref pivotAlacrityPoint, ref pivotStabilityPoint, ref pivotWillpowerPoint, ref pivotAttractionPoint, ref pivotAffirmativePoint, ref pivotReliabilityPoint, ref pivotAggressivenessPoint);


      for (int i = 0; i < this._apList.Count; i++)
      {
        schoolPoint = presortEduSchoolList[i].personalInfo.rankingScore;
        gradePoint = presortEduGradeList[i].personalInfo.rankingScore;
        careerPoint = presortCareerList[i].personalInfo.rankingScore;
        licensePoint = presortLicenseList[i].personalInfo.rankingScore;
        activityPoint = presortActivityList[i].aIReportInfo.score;
        alacrityPoint = presortAlacrityList[i].aIReportInfo.score;
        stabilityPoint = presortStabilityList[i].aIReportInfo.score;
        willpowerPoint = presortWillpowerList[i].aIReportInfo.score;
        attractionPoint = presortAttractionList[i].aIReportInfo.score;
        affirmativePoint = presortAffirmativeList[i].aIReportInfo.score;
        reliabilityPoint = presortReliabilityList[i].aIReportInfo.score;
        aggressivenessPoint = presortAggressivenessList[i].aIReportInfo.score;

        this._apList[i].score = schoolPoint * pivotSchoolPoint * pivotSchoolPoint +
                                gradePoint * pivotGradePoint * pivotGradePoint +
                                careerPoint * pivotCareerPoint * pivotCareerPoint +
                                licensePoint * pivotLicensePoint * pivotLicensePoint +
                                activityPoint * pivotActivityPoint * pivotActivityPoint +
                                alacrityPoint * pivotAlacrityPoint * pivotAlacrityPoint +
                                stabilityPoint * pivotStabilityPoint * pivotStabilityPoint +
                                willpowerPoint * pivotWillpowerPoint * pivotWillpowerPoint +
                                attractionPoint * pivotAttractionPoint * pivotAttractionPoint +
                                affirmativePoint * pivotAffirmativePoint * pivotAffirmativePoint +
                                reliabilityPoint * pivotReliabilityPoint * pivotReliabilityPoint +
                                aggressivenessPoint * pivotAggressivenessPoint * pivotAggressivenessPoint;
      }

      // With no first keyword, applicants are ordered by finalresult only. Otherwise applicants
      // whose analysisResume is not empty are ranked by the new score, and those with an empty
      // analysisResume are appended after them, ordered by finalresult.
      if (lblKeyword1.Label.ToString() == "") 
      {
        this._sortedList = (from r in this._apList orderby r.personalInfo.finalresult descending select r).ToList();
      } 
      else 
      {
        this._sortedList = (
          from r in this._apList where r.personalInfo.analysisResume != "" orderby r.score descending select r)
          .Concat((from r in this._apList where r.personalInfo.analysisResume == "" orderby r.personalInfo.finalresult descending select r)).ToList();
      }

      if(this._isAlarm == true)
      {
        // LINQ ordering is stable, so elite applicants come first while each group keeps its score
        // order.
        this._sortedList = this._sortedList.OrderByDescending(x => x.isElite).ThenBy(x => x.isElite).ToList();
      }


      // Ranks are 1-based and follow _sortedList order.
      int rankingNum = 1;
      foreach (Applicant.Applicant data in this._sortedList)
      {
        data.scoreInfo = new ScoreInfo();
        if (this._isAlarm == true)
        {
          if (data.isElite == true)
          {
            data.scoreInfo.isElite = true;
          } 
          else 
          {
            data.scoreInfo.isElite = false;
          }
        }
        data.scoreInfo.order = rankingNum++;
        data.scoreInfo.memIdx = data.personalInfo.memIdx;
        data.scoreInfo.recApplyIdx = data.personalInfo.recApplyIdx;
        // The school text is built from the school name or "-", then schoolGb, then
        // "score/totalScore" when both are non-zero. For example, name A, gb B, 3.5 and 4.5 give
        // "A B 3.5/4.5".
        if (!String.IsNullOrEmpty(data.personalInfo.schoolName)){
          data.scoreInfo.schoolScore = data.personalInfo.schoolName;
        }
        else
        {
          data.scoreInfo.schoolScore = "-";
        }

        if(string.IsNullOrEmpty(data.personalInfo.schoolGb)==false)
        {                   
          data.scoreInfo.schoolScore += " " + data.personalInfo.schoolGb;
        }

        if (data.personalInfo.score != 0 && data.personalInfo.totalScore != 0)
        {
          data.scoreInfo.schoolScore += " " + data.personalInfo.score + "/" + data.personalInfo.totalScore;
        }
        

        if (!(String.IsNullOrEmpty(data.personalInfo.career)))
        {
          data.scoreInfo.careerScore = data.personalInfo.career;
        }
        else
        {
          data.scoreInfo.careerScore = "-";
        }

        // Without resume analysis, the license column shows "-". Otherwise it shows a count, taken
        // from licenseList when that list has entries and from licenseCnt when it does not.
        if (data.personalInfo.analysisResume == "")
        {
          data.scoreInfo.licenseScore = "-";
        }
        else
        {
          if (data.personalInfo.licenseList != null && data.personalInfo.licenseList.Count > 0)
          {
            data.scoreInfo.licenseScore = "자격증 총 " + data.personalInfo.licenseList.Count + "개";
          }
          else
          {
            data.scoreInfo.licenseScore = "자격증 총 " + data.personalInfo.licenseCnt + "개";
          }
        }

        // An age of 0 is treated as unknown and left out of the displayed name.
        if (data.personalInfo.age == 0) 
        {
          data.scoreInfo.name = string.Format("{0}", data.personalInfo.name);
        }
        else
        {
          data.scoreInfo.name = string.Format("{0} ({1})", data.personalInfo.name, data.personalInfo.age);
        }

        data.scoreInfo.photo = data.personalInfo.photo;
        data.scoreInfo.phone = data.personalInfo.phone;
        // A negative AI value leaves the matching ScoreInfo field at its default, so that column
        // stays unfilled for this applicant.
        if (data.aIReportInfo.activity >= 0)
        {
          data.scoreInfo.activityScore = data.aIReportInfo.activity.ToString();
        }
        if (data.aIReportInfo.affirmative >= 0)
        {
          data.scoreInfo.affirmativeScore = data.aIReportInfo.affirmative.ToString();
        }
        if (data.aIReportInfo.aggressiveness >= 0)
        {
          data.scoreInfo.aggressivenessScore = data.aIReportInfo.aggressiveness.ToString();
        }
        if (data.aIReportInfo.alacrity >= 0)
        {
          data.scoreInfo.alacrityScore = data.aIReportInfo.alacrity.ToString();
        }
        if (data.aIReportInfo.attraction >= 0)
        {
          data.scoreInfo.attractionScore = data.aIReportInfo.attraction.ToString();
        }
        if (data.aIReportInfo.reliability >= 0)
        {
          data.scoreInfo.reliabilityScore = data.aIReportInfo.reliability.ToString();
        }
        if (data.aIReportInfo.stability >= 0)
        {
          data.scoreInfo.stabilityScore = data.aIReportInfo.stability.ToString();
        }
        if (data.aIReportInfo.willpower >= 0)
        {
          data.scoreInfo.willpowerScore = data.aIReportInfo.willpower.ToString();
        }
      }

      this.gridList.ItemsSource = this._sortedList.Select(ap => ap.scoreInfo).ToList();

      // After each ranking, the top applicant's resume and AI report are shown, without needing a
      // row click.
      if (this._sortedList.Count > 0)
      {
        GetResumeReport(this._sortedList[0]);
        GetAIReport(this._sortedList[0].personalInfo.recApplyIdx.ToString());
      }

    }

    /// <summary>
    /// Replaces this control's whole content. Request receives the full applicant list, including
    /// its isSelected flags; NoRequest is shown when nothing is selected or the list is null.
    /// </summary>
    private void Request()
    {
      int checkedCnt = 0;
      if (this._apList != null)
      {
        checkedCnt = this._apList.AsEnumerable().Where(ap => ap.personalInfo.isSelected == true).Count();
      }
      else
      {
        checkedCnt = 0;
      }

      if (checkedCnt > 0)
      {
        this.Content = new Request(this._apList);
      }
      else
      {
        this.Content = new NoRequest();
      }
    }

    /// <summary>
    /// Writes a DWORD named after this process's executable under the current user's browser
    /// emulation key, then points webReport at the report address for the given applicant index.
    /// When the key does not exist, rk is null and the registry write is skipped.
    /// </summary>
    private void GetAIReport(string applierIdx)
    {
      String applicationName = System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe";
      using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION", true))
      {
        rk?.SetValue(applicationName, 11001, RegistryValueKind.DWord);
      }

      var uri = new Uri(string.Format("{0}{1}", "https://api.report-service.example/interview/20/link_report.php?key=", applierIdx), UriKind.RelativeOrAbsolute);
      // If the built address is not absolute, the web view keeps its current page.
      if (uri.IsAbsoluteUri == false)
      {
        return;
      }
      this.webReport.Source = uri;
    }

    /// <summary>
    /// Maps one keyword label to the metric weight it controls and assigns the rating to it. A
    /// label that matches none of the twelve strings, including an empty label, leaves every weight
    /// unchanged.
    /// </summary>
    private void GetEliteRateValue(string keyword, double point, ref double school, ref double grade, ref double career, ref double license, ref double activity, ref double alacrity, ref double stability, ref double willpower, ref double attraction, ref double affirmative, ref double reliability, ref double aggressiveness)
    {
      if (keyword == "고학력") school = point;
      else if (keyword == "고학점") grade = point;
      else if (keyword == "경력많음") career = point;
      else if (keyword == "자격증") license = point;
      else if (keyword == "능동성") activity = point;
      else if (keyword == "대응성") alacrity = point;
      else if (keyword == "안정성") stability = point;
      else if (keyword == "의지력") willpower = point;
      else if (keyword == "이미지") attraction = point;
      else if (keyword == "긍정성") affirmative = point;
      else if (keyword == "신뢰성") reliability = point;
      else if (keyword == "적극성") aggressiveness = point;
    }
    /// <summary>
    /// Loads full resume details for one applicant and shows them as a one-row report. When age is
    /// 0, no schools are listed and schoolName is null, a message with the name is shown instead of
    /// the preview. A null applicant changes nothing.
    /// </summary>
    private void GetResumeReport(Applicant.Applicant data)
    {
      if (data != null)
      {
        Job_Elite jobElite = new Job_Elite(this._apList);
        data = jobElite.GetResumeDetailInfo(data);

        if (data.personalInfo.age == 0 && data.schoolInfo.schoolList.Count == 0 && data.personalInfo.schoolName == null)
        {
          txtName.Text = data.personalInfo.name + " ";
          txtMessage.Visibility = Visibility.Visible;
          previewResume.Visibility = Visibility.Hidden;

          return;
        }

        ValreVio.Applicant.Report.Resume report = new ValreVio.Applicant.Report.Resume();
        List<Applicant.Applicant> datalist = new List<Applicant.Applicant>();
        datalist.Add(data);
        report.DataSource = datalist;

        txtMessage.Visibility = Visibility.Hidden;
        previewResume.Visibility = Visibility.Visible;

        previewResume.DocumentSource = report;
      }
    }

    //deep copy
    public static List<T> CloneList<T>(List<T> oldList)
    {
      // Round-trips the list through BinaryFormatter in memory, so the result shares no objects
      // with the input. Every type reachable from T must be serializable, or Serialize throws.
      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      MemoryStream stream = new MemoryStream();
      formatter.Serialize(stream, oldList);
      // The stream is rewound so that Deserialize reads from the start of the bytes just written.
      stream.Position = 0;
      return (List<T>)formatter.Deserialize(stream);
    }
  }
}
