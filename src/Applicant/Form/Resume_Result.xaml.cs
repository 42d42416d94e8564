/*
 * Ranks job applicants by weighted résumé criteria and lets the user pick some of them for an
 * interview request. The constructor keeps the given applicants except those whose site is the
 * manual-entry value. Pressing confirm reads ten ratings and the job category into fields. A
 * BackgroundWorker then fetches missing résumés, runs the school, career and license analyses,
 * totals a weighted score per applicant and builds ranked display rows, which the completion
 * handler binds to the grid. Checkbox and row-click handlers find the applicant behind the current
 * grid row by matching phone numbers in _apList, the list every handler shares.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing.PreviewControl;
using ValreVio.Applicant.Report;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace ValreVio.Applicant.Form
{
   /// <summary>
   /// Resume_Result.xaml에 대한 상호 작용 논리
   /// </summary>
   public partial class Resume_Result : UserControl
   {
      /// <summary>
      /// Serves as the control's DataContext; btnConfirm shows it before the analysis starts and
      /// the completion handler hides it.
      /// </summary>
      WaitIndicator wait;
      BackgroundWorker _wkJob;
      /// <summary>
      /// Applicants as filtered by the constructor; DoWork replaces it with a copy ordered by
      /// recApplyIdx, and selection flags are kept on its items.
      /// </summary>
      List<Applicant> _apList;
      /// <summary>
      /// The same applicant objects ordered by descending total score, built by DoWork and read by
      /// the completion handler.
      /// </summary>
      List<Applicant> _sortedList;

      String iniPath = System.Windows.Forms.Application.StartupPath + @"Table\weight.ini";

      public Resume_Result(List<Applicant> applicantList)
      {
         Mouse.OverrideCursor = Cursors.Wait;
         // This switches the whole process to software rendering, not only this control.
         RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;

         InitializeComponent();

         _apList = applicantList;
         // Removes applicants whose site is the manual-entry value, so they are never analysed,
         // ranked or passed on to Request.
         _apList = _apList.Where(ap => ap.personalInfo.site != "직접입력").ToList();
         if (_apList == null)
            return;

         wait = new WaitIndicator();
         DataContext = wait;

         Mouse.OverrideCursor = null;
      }

      /// <summary>
      /// Weights for the ten criteria: btnConfirm stores each rating multiplied by ten, and DoWork
      /// reads them on the worker thread.
      /// </summary>
      private double schoolVal, gradeVal, careerVal, moveCntVal, blankVal, formerCompanyVal;
      private double licenseCntVal, LanguageVal, licenseRankVal, licenseJobVal;

      /// <summary>
      /// Job category text from cbCategory, captured on the UI thread so the worker thread can pass
      /// it to AnalysisSuitabilityLicense.
      /// </summary>
      private string _category;

      private void btnInterview_Click(object sender, RoutedEventArgs e)
      {
         // Passes the full list; Request receives every applicant, with isSelected marking the
         // checked ones.
         this.Content = new Request(_apList);
      }

      private void CheckEdit_Unchecked(object sender, RoutedEventArgs e)
      {
         if (gridList.CurrentItem == null)
            return;

         ScoreInfo data = (ScoreInfo)gridList.CurrentItem;

         // The grid row carries only display data, so the phone number links it back to the
         // applicant. When two applicants share a phone number, only the first match is changed.
         int idx = _apList.FindIndex(ap => ap.personalInfo.phone == data.phone);
         if (idx >= 0)
         {
            _apList[idx].personalInfo.isSelected = false;
         }

         // The interview button stays enabled while at least one applicant is still selected.
         if (_apList.AsEnumerable().Where(ap => ap.personalInfo.isSelected).Count() == 0)
         {
            btnInterview.IsEnabled = false;
            btnInterview.Background = new SolidColorBrush(Color.FromRgb(194,194,194));
         }
      }

      private void SetApplicantInfo(List<Applicant> apList)
      {
         Job_Saramin jobSaramin = new Job_Saramin();

         Job_JobKorea jobJobkorea = new Job_JobKorea();

         foreach (Applicant ap in apList)
         {
            // Résumés are fetched only while schoolInfo is null, so a later confirm does not fetch
            // an applicant again. Sites other than the two named ones are not fetched.
            if (ap.schoolInfo == null)
            {
               if (ap.personalInfo.site == "Saramin")
               {
                  jobSaramin.GetResume(ap);
               }
               else if (ap.personalInfo.site == "Jobkorea")
               {
                  jobJobkorea.GetResume(ap);
               }
            }
            // Cal_School and Cal_License leave out applicants without that section, and their
            // results are read by position, so a section still missing counts as an empty one.
            if (ap.schoolInfo == null)
               ap.schoolInfo = new SchoolInfo();
            if (ap.licenseInfo == null)
               ap.licenseInfo = new LicenseInfo();
         }
      }

      private void TableViewScore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
      {
         if (gridList.CurrentItem == null)
            return;

         ScoreInfo data = (ScoreInfo)gridList.CurrentItem;

         int idx = _apList.FindIndex(ap => ap.personalInfo.phone == data.phone);
         if (idx >= 0)
         {
            GetResumeReport(_apList[idx]);
         }
      }

      /// <summary>
      /// Wraps the single applicant in a list as the report's data source. A null applicant, such
      /// as the first of an empty ranking, leaves the preview unchanged.
      /// </summary>
      private void GetResumeReport(Applicant data)
      {
         if(data != null)
         {
            ValreVio.Applicant.Report.Resume r = new ValreVio.Applicant.Report.Resume();

            List<Applicant> lstData = new List<Applicant>();
            lstData.Add(data);

            r.DataSource = lstData;
            previewResume.DocumentSource = r;
         }
      }

      /// <summary>
      /// Makes a deep copy through a JSON round trip. The copies share no objects with the input,
      /// so later writes to the original applicants cannot change them.
      /// </summary>
      public static List<T> CloneList<T>(List<T> oldList)
      {
         string json = JsonConvert.SerializeObject(oldList);

         return JsonConvert.DeserializeObject<List<T>>(json);
      }

      private void btnConfirm_Click(object sender, RoutedEventArgs e)
      {
         // Selections are cleared because the grid is rebuilt with new rows; this runs even when
         // the category check below stops the analysis.
         foreach (Applicant ap in _apList)
         {
            ap.personalInfo.isSelected = false;
         }

         // A missing rating control counts as weight zero, which drops that criterion from the
         // total.
         schoolVal = ratingSchool == null ? 0 : ratingSchool.Value;
         gradeVal = ratingGrade == null ? 0 : ratingGrade.Value;
         careerVal = ratingCareer == null ? 0 : ratingCareer.Value;
         moveCntVal = ratingMoveCnt == null ? 0 : ratingMoveCnt.Value;
         blankVal = ratingBlank == null ? 0 : ratingBlank.Value;
         formerCompanyVal =  ratingCompany == null ? 0 : ratingCompany.Value;

         licenseCntVal = ratingLicenseCnt == null ? 0 : ratingLicenseCnt.Value;

         LanguageVal = ratingLicenseLanguage == null ? 0 : ratingLicenseLanguage.Value;

         licenseRankVal = ratingLicenseRank == null ? 0 : ratingLicenseRank.Value;
         licenseJobVal = ratingLicenseJob == null ? 0 : ratingLicenseJob.Value;

         // Turns a rating into a weight ten times its value; for example, a rating of 3 becomes
         // 30.
         schoolVal = 100 * schoolVal / 10;
         gradeVal = 100 * gradeVal / 10;
         careerVal = 100 * careerVal / 10;
         moveCntVal = 100 * moveCntVal / 10;
         blankVal = 100 * blankVal / 10;
         formerCompanyVal = 100 * formerCompanyVal / 10;

         licenseCntVal = 100 * licenseCntVal / 10;
         LanguageVal = 100 * LanguageVal / 10;
         licenseRankVal = 100 * licenseRankVal / 10;
         licenseJobVal = 100 * licenseJobVal / 10;

         _category = cbCategory.EditText;

         // The job-suitability criterion needs a real category, so the analysis stops while the
         // placeholder text is still selected.
         if (licenseJobVal > 0 && _category == "직무를 선택해주세요.")
         {
            MessageBoxResult result = DevExpress.Xpf.Core.ThemedMessageBox.Show("cylerio 인터뷰", "직무 연관성을 위해 직무를 선택해 주세요.", MessageBoxButton.OK);

            return;
         }

         wait.IsWaitIndicatorVisible = true;

         // A new worker is created on each confirm, so its handlers are attached to that worker
         // only.
         _wkJob = new System.ComponentModel.BackgroundWorker();
         _wkJob.DoWork += _wkJob_DoWork;
         _wkJob.RunWorkerCompleted += _wkJob_RunWorkerCompleted;
         _wkJob.RunWorkerAsync();
      }

      private void _wkJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         wait.IsWaitIndicatorVisible = false;

         // A résumé fetch or an analysis that threw leaves no new ranking to show.
         if (e.Error != null)
         {
            DevExpress.Xpf.Core.ThemedMessageBox.Show("cylerio 인터뷰", "지원자 분석에 실패하였습니다.", MessageBoxButton.OK);
            return;
         }

         // Runs on the UI thread once DoWork has finished, so the grid and the preview can be
         // updated here.
         gridList.ItemsSource = _sortedList.Select(ap => ap.scoreInfo).ToList();

         GetResumeReport(_sortedList.FirstOrDefault());
      }
      private void _wkJob_DoWork(object sender, DoWorkEventArgs e)
      {
         SetApplicantInfo(_apList);

         Cal_School calSchool = new Cal_School(_apList);
         // Each analysis result is ordered by recApplyIdx and copied right away, keeping the
         // scores that analysis produced. This stops a later analysis from overwriting them in the
         // shared applicant objects before the loop below reads them.
         var schoolInfoAp = CloneList<Applicant>(calSchool.AnalysisSchool().OrderBy(r => r.personalInfo.recApplyIdx).ToList());
         var schoolGradeInfoAp = CloneList<Applicant>(calSchool.AnalysisSchoolGrade().OrderBy(r => r.personalInfo.recApplyIdx).ToList());

         Cal_Career calCareer = new Cal_Career(_apList);
         var careerInfoAp = CloneList<Applicant>(calCareer.AnalysisTotalYears().OrderBy(r => r.personalInfo.recApplyIdx).ToList());
         var moveCntInfoAp = CloneList<Applicant>(calCareer.AnalysisCareerChange().OrderBy(r => r.personalInfo.recApplyIdx).ToList());
         var careerGapInfoAp = CloneList<Applicant>(calCareer.AnalysisTakeOffPeriod().OrderBy(r => r.personalInfo.recApplyIdx).ToList());
         var formerCompanyInfoAp = CloneList<Applicant>(calCareer.AnalysisFormerCompany().OrderBy(r => r.personalInfo.recApplyIdx).ToList());

         Cal_License calLicense = new Cal_License(_apList);
         var licenseAp = CloneList<Applicant>(calLicense.AnalysisGeneralLicense().OrderBy(r => r.personalInfo.recApplyIdx).ToList());
         var languageAp = CloneList<Applicant>(calLicense.AnalysisLanguageLicense().OrderBy(r => r.personalInfo.recApplyIdx).ToList());
         var rankLicenseAp = CloneList<Applicant>(calLicense.AnalysisPriorityLicense().OrderBy(r => r.personalInfo.recApplyIdx).ToList());
         var jobLicenseAp = CloneList<Applicant>(calLicense.AnalysisSuitabilityLicense(_category).OrderBy(r => r.personalInfo.recApplyIdx).ToList());

         double schoolScore = 0, schoolGradeScore = 0, careerScore = 0, moveCntScore = 0, careerGapScore = 0, formerCompanyScore = 0, licenseScore = 0, languageScore = 0, rankLicenseScore = 0, jobLicenseScore = 0;
         // Put in the same recApplyIdx order as the analysis lists, so index i refers to the same
         // applicant in every list.
         _apList = _apList.OrderBy(r => r.personalInfo.recApplyIdx).ToList();
         for (int i = 0; i < _apList.Count; i++)
         {
            schoolScore = schoolInfoAp[i].schoolInfo.score;
            schoolGradeScore = schoolGradeInfoAp[i].schoolInfo.score;
            careerScore = careerInfoAp[i].careerInfo.score;
            moveCntScore = moveCntInfoAp[i].careerInfo.score;
            careerGapScore = careerGapInfoAp[i].careerInfo.score;
            formerCompanyScore = formerCompanyInfoAp[i].careerInfo.score;
            licenseScore = licenseAp[i].licenseInfo.score;
            languageScore = languageAp[i].licenseInfo.lanScore;
            rankLicenseScore = rankLicenseAp[i].licenseInfo.score;
            jobLicenseScore = jobLicenseAp[i].licenseInfo.score;

            // Each criterion score is multiplied by the square of its weight. For example, a
            // school score of 0.8 with a rating of 5 gives a weight of 50 and adds 0.8 × 2500 =
            // 2000.
            _apList[i].score =
               (schoolScore * schoolVal * schoolVal)
               + (schoolGradeScore * gradeVal * gradeVal)
               + (careerScore * careerVal * careerVal)
               + (moveCntScore * moveCntVal * moveCntVal)
               + (careerGapScore * blankVal * blankVal)
               + (formerCompanyScore * formerCompanyVal * formerCompanyVal)
               + (licenseScore * licenseCntVal * licenseCntVal)
               + (languageScore * LanguageVal * LanguageVal)
               + (rankLicenseScore * licenseRankVal * licenseRankVal)
               + (jobLicenseScore * licenseJobVal * licenseJobVal);
         }

         // Holds the same objects as _apList, so the ScoreInfo rows built below belong to those
         // applicants too.
         _sortedList = _apList.OrderByDescending(r => r.score).ToList();
         
         int rank = 1;
         double before = 0;
         double after = 0;
         foreach (Applicant ap in _sortedList)
         {
            ap.scoreInfo = new ScoreInfo();

            // Builds the school text from whichever parts are present. If the school name is
            // empty, the text starts with a space, because appending to a null string gives just
            // the appended part.
            if (!string.IsNullOrEmpty(ap.personalInfo.schoolName))
            {
               ap.scoreInfo.schoolScore = ap.personalInfo.schoolName;
            }
            if (!string.IsNullOrEmpty(ap.personalInfo.schoolGb))
            {
               ap.scoreInfo.schoolScore += " " + ap.personalInfo.schoolGb;
            }
            if (ap.personalInfo.score != 0 && ap.personalInfo.totalScore != 0)
            {
               ap.scoreInfo.schoolScore += " " + (ap.personalInfo.score.ToString() + "/" + ap.personalInfo.totalScore.ToString());
            }

            if (!string.IsNullOrEmpty(ap.personalInfo.career))
            {
               ap.scoreInfo.careerScore = ap.personalInfo.career;
               // Only the flag values 1 and 2 add a remark; any other value adds nothing.
               if (ap.careerInfo.overChange == 1)
               {
                  ap.scoreInfo.careerScore += "/이직 많음";
               }
               else if (ap.careerInfo.overChange == 2)
               {
                  ap.scoreInfo.careerScore += "/이직 정상";
               }

               if (ap.careerInfo.overTakeOff == 1)
               {
                  ap.scoreInfo.careerScore += "/공백기 많음";
               }
               else if (ap.careerInfo.overTakeOff == 2)
               {
                  ap.scoreInfo.careerScore += "/공백기 정상";
               }
            }
            else
            {
               ap.scoreInfo.careerScore = "정보 없음";
            }

            ap.scoreInfo.licenseScore = "자격증 총 " + ap.licenseInfo.licenseCount + "개";

            ap.scoreInfo.name = string.Format("{0} ({1})", ap.personalInfo.name, ap.personalInfo.age);
            ap.scoreInfo.photo = ap.personalInfo.photo;
            ap.scoreInfo.phone = ap.personalInfo.phone;
         }

         // Dense ranking: equal scores share a rank and the next different score gets the next
         // number, so scores 90, 90 and 70 get ranks 1, 1 and 2.
         for (int k = 0; k < _sortedList.Count; k++)
         {
            after = _sortedList[k].score;

            if (k != 0)
            {
               if (before != after)
               {
                  rank++;
               }
            }

            before = _sortedList[k].score;

            // A total of zero is shown with order 0 instead of a rank, but the rank counter still
            // moves on past it.
            if (_sortedList[k].score == 0)
            {
               _sortedList[k].scoreInfo.order = 0;
            }
            else
            {
               _sortedList[k].scoreInfo.order = rank;
            }
         }
      }

      private void btnInit_Click(object sender, RoutedEventArgs e)
      {
         // Resets the ratings only; the grid keeps its current ranking until confirm is pressed
         // again.
         ratingSchool.Value = 0;
         ratingGrade.Value = 0;
         ratingCareer.Value = 0;
         ratingMoveCnt.Value = 0;
         ratingBlank.Value = 0;
         ratingCompany.Value = 0;
         ratingLicenseCnt.Value = 0;
         ratingLicenseLanguage.Value = 0;
         ratingLicenseRank.Value = 0;
         ratingLicenseJob.Value = 0;
      }

      private void CheckEdit_Checked(object sender, RoutedEventArgs e)
      {
         if (gridList.CurrentItem == null)
            return;

         ScoreInfo data = (ScoreInfo)gridList.CurrentItem;

         int idx = _apList.FindIndex(ap => ap.personalInfo.phone == data.phone);
         if (idx >= 0)
         {
            _apList[idx].personalInfo.isSelected = true;
         }

         // Any checked row is enough to turn the interview button on.
         btnInterview.IsEnabled = true;
         btnInterview.Background = new SolidColorBrush(Color.FromRgb(65, 150, 245));
      }
   }
}
