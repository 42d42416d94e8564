/*
 * Builds a statistics summary of job applicants for a WPF user control. The constructor drops
 * applicants whose site is "직접입력" and passes the rest to three steps. ChartData turns each
 * SummaryInfo's integer codes into per-category counts and becomes the DataContext. GetSummaryData
 * writes headline texts (majority gender, average age, most common school, average career and a
 * salary figure) into named text blocks. GetRandomApplicantData builds one photo card per
 * applicant for the tile control. SummaryInfo fields hold category codes, while PersonalInfo
 * fields hold raw values and display text; the three steps read the same filtered list but none
 * uses another's results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.IO.Packaging;
using Color = System.Windows.Media.Color;
using Range = System.Range;

namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// Summary.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Summary : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Applicants left after the constructor's site filter.
        /// </summary>
        private List<Applicant> _applicantList;

        /// <summary>
        /// All work runs synchronously inside the constructor, so the control is fully filled
        /// before the caller gets it back, and a large list keeps the UI thread busy while the wait
        /// cursor shows.
        /// </summary>
        public Summary(List<Applicant> applicantList)
        {
            // Mouse.OverrideCursor applies to the whole application, so the wait cursor shows over
            // every window until the constructor sets it back to null at its end.
            Mouse.OverrideCursor = Cursors.Wait;
            // InitializeComponent must run before the steps below, because they assign
            // tileApplicant and the txt* elements, which it creates.
            InitializeComponent();

            // This value is replaced at once by a filtered copy; Where and ToList build a new
            // list, so the caller's list keeps all its entries, but the Applicant objects inside
            // are shared with it.
            _applicantList = applicantList;

            //직접입력 지원자 제거
            _applicantList = _applicantList.Where(ap => ap.personalInfo.site != "직접입력").ToList();

            // Taken after the filter, so the charts count the same applicants as the texts and the
            // cards.
            List<SummaryInfo> summaryInfoList = _applicantList.Select(ap => ap.summaryInfo).ToList();

            GetChartData(summaryInfoList);
            GetSummaryData(_applicantList);
            GetRandomApplicantData(_applicantList);

            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Builds one ApplicantPhoto card for every applicant, in list order, with no sampling or
        /// shuffling, and hands the whole list to the tile control.
        /// </summary>
        private void GetRandomApplicantData(List<Applicant> applicantList)
        {
            List<PersonalInfo> personalInfoList = applicantList.Select(ap => ap.personalInfo).ToList();

            List<ApplicantPhoto> applicantPhotoList = new List<ApplicantPhoto>();

            foreach (PersonalInfo info in personalInfoList)
            {
                // An empty or null photo is replaced with a built-in icon chosen by gender text:
                // "남" gets the man icon, and any other value, null included, gets the woman icon.
                // The assignment writes back onto the shared PersonalInfo object, so the default
                // stays on that applicant after this control is built.
                if (string.IsNullOrEmpty(info.photo))
                {
                    if (info.gender == "남")
                        info.photo = "pack://application:,,,/Images/Icon/man-large.png";
                    else
                        info.photo = "pack://application:,,,/Images/Icon/woman-large.png";
                }

                ApplicantPhoto item = new ApplicantPhoto();
                item.Name = info.name;
                // Age here is the raw value from PersonalInfo, so 27 becomes "27세";
                // SummaryInfo.age, used by the charts, is a band code instead.
                item.Age = string.Format("{0}세", info.age);
                item.Career = info.career;
                // The photo string must be an absolute URI, such as a pack URI or a file path. A
                // relative or malformed value leaves the card without a photo.
                item.Photo = Uri.TryCreate(info.photo, UriKind.Absolute, out Uri photoUri) ? new BitmapImage(photoUri) : null;
                // HopeSalary is copied as PersonalInfo's text form, unlike the integer code in
                // SummaryInfo.hopeSalary that the charts and GetSummaryData use.
                item.HopeSalary = info.hopeSalary;
                applicantPhotoList.Add(item);
            }

            // The finished list is assigned in one step as the tile control's content source.
            this.tileApplicant.ContentSource = applicantPhotoList;
        }

        /// <summary>
        /// Fills the headline text blocks from majorities and averages over the list. Gender and
        /// salary come from SummaryInfo codes, while age, school and career come from PersonalInfo
        /// values.
        /// </summary>
        private void GetSummaryData(List<Applicant> list)
        {
            // With only manually entered applicants the list is empty and the texts stay blank.
            if (list.Count == 0)
                return;
            string genderText = "";
            // The majority gender goes to 남성 only when code 1 strictly outnumbers code 2. A tie
            // or applicants with neither code show 여성.
            if (list.Count(x => x.summaryInfo.gender == 1) > list.Count(x => x.summaryInfo.gender == 2))
            {
                genderText = "남성";
            }
            else
            {
                genderText = "여성";
            }
            // The average age is truncated through Convert.ToInt32, which rounds half to even. For
            // example, 27.5 gives 28 and 26.5 gives 26.
            string ageText = Convert.ToInt32(list.Average(x => x.personalInfo.age)).ToString();
            // The most common school category is shown. Ties go to the group met first in the
            // list, because OrderByDescending keeps the original order for equal counts.
            string universityText = list.GroupBy(x => x.personalInfo.schoolGb).OrderByDescending(g => g.Count()).FirstOrDefault()?.Key?.ToString();
            // Career uses the same half-to-even rounding on the mean of intCareer. For example,
            // values 2 and 5 average 3.5 and give 4. The integer goes to GetCareerValue for
            // display text, and the fresh PersonalInfo serves only as the target of that call.
            string careertext = new PersonalInfo().GetCareerValue(Convert.ToInt32(list.Average(x => x.personalInfo.intCareer)));
            // Assigned in every branch below before it is read.
            int selectSalary;
            // Codes 0 and 1 are counted apart from the other codes and never enter the salary
            // average.
            int noneSalary = list.Where(x => x.summaryInfo.hopeSalary == 0).Count();
            int companyInternalSalary = list.Where(x => x.summaryInfo.hopeSalary == 1).Count();
            // When every applicant has code 0 or 1 there is nothing to average, so the more
            // frequent of the two wins and a tie gives 1. For example, codes 0, 1, 1 give 1, and
            // codes 0, 1 also give 1.
            if(list.Count()== noneSalary+ companyInternalSalary)
            {
                if(noneSalary> companyInternalSalary)
                {
                    selectSalary = 0;
                }
                else
                {
                    selectSalary = 1;
                }
            }
            else
            {
                // Reached only when at least one applicant has another code, so Average never sees
                // an empty sequence. Math.Round uses its default half-to-even rounding. Codes 0, 5
                // and 6 keep 5 and 6, average 5.5 and give 6, while codes 4 and 5 average 4.5 and
                // give 4.
                selectSalary = Convert.ToInt32(Math.Round(list.Where(x => x.summaryInfo.hopeSalary != 0 && x.summaryInfo.hopeSalary != 1).Average(x => x.summaryInfo.hopeSalary)));
            }
            
            SummaryInfo sInfo = new SummaryInfo();
            // The chosen code becomes display text through SummaryInfo.GetSalaryConvertValue, and
            // the new instance serves only as the call target.
            string salaryText = sInfo.GetSalaryConvertValue(selectSalary);

            this.txtCareer.Text = careertext;
            this.txtSchool.Text = universityText;
            this.txtSalary.Text = salaryText;
            // A null universityText is rendered as empty by the interpolation, so the text then
            // starts with " / " followed by the career text.
            this.txtSchoolNCareer.Text = $"{universityText} / {careertext}";
            this.txtAgeNGender.Text = $"{ageText}세 {genderText}";

        }

        /// <summary>
        /// The counts are computed once, during construction. The resulting object becomes the
        /// control's DataContext, so bound elements read its properties by name.
        /// </summary>
        private void GetChartData(List<SummaryInfo> list)
        {
            ChartData chartData = new ChartData(list);
            this.DataContext = chartData;
        }

        /// <summary>
        /// Display model for one applicant card. Every member is preformatted text except Photo,
        /// which is null when the photo string is not an absolute URI.
        /// </summary>
        public class ApplicantPhoto
        {
            public string HopeSalary
            {
                get;
                set;
            }

            public string Name
            {
                get;
                set;
            }

            public string Age
            {
                get;
                set;
            }

            public string Career
            {
                get;
                set;
            }

            public ImageSource Photo
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Chart series built entirely by the constructor from SummaryInfo codes. The setters are
        /// private, so the properties are not reassigned outside this class. Each bucket counts the
        /// applicants whose code equals that bucket's code exactly; codes outside a chart's range
        /// appear in no bucket.
        /// </summary>
        public class ChartData
        {
            /// <summary>
            /// Male (code 1) and female (code 2) totals. Applicants with any other gender code are
            /// in neither point, and a zero count is kept here.
            /// </summary>
            public Collection<DataPoint> GederData
            {
                get;
                private set;
            }

            /// <summary>
            /// Two series, 남성 then 여성, each with 12 age-band points for codes 1 to 12. Zero points
            /// are not pruned, so both series always have the same arguments in the same order.
            /// </summary>
            public ObservableCollection<DataSeries> AgeData
            {
                get;
                private set;
            }

            /// <summary>
            /// Two series, 남성 then 여성, each with 14 career points for codes 0 to 13. Zero points
            /// are kept, as with the age series.
            /// </summary>
            public ObservableCollection<DataSeries> CareerData
            {
                get;
                private set;
            }

            /// <summary>
            /// Last-salary buckets for codes 0 to 16, where Weight equals Value for each point.
            /// Empty buckets are removed, so the number of points depends on the data.
            /// </summary>
            public Collection<DataPoint> SarlaryData
            {
                get;
                private set;
            }

            /// <summary>
            /// Hope-salary buckets built the same way as the last-salary buckets, from
            /// SummaryInfo.hopeSalary codes 0 to 16, with empty buckets removed.
            /// </summary>
            public Collection<DataPoint> HopeSalaryData
            {
                get;
                private set;
            }


            /// <summary>
            /// One series of 12 license-count buckets for codes 0 to 11. It is not split by gender,
            /// and zero buckets are kept.
            /// </summary>
            public ObservableCollection<DataSeries> LicenseData
            {
                get;
                private set;
            }

            /// <summary>
            /// Each bucket makes its own Count pass over the list, 134 passes in all, and each pass
            /// is linear in the number of applicants. With an empty list every count is 0, and both
            /// salary collections end up empty after RemoveItem.
            /// </summary>
            public ChartData(List<SummaryInfo> applicantList)
            {
                //성별
                DataPoint data1 = new DataPoint("남성", applicantList.Count(x => x.gender == 1), 0d);
                DataPoint data2 = new DataPoint("여성", applicantList.Count(x => x.gender == 2), 0d);

                this.GederData = new Collection<DataPoint>() { data1, data2 };

                //연령대
                ObservableCollection<DataPoint> values = new ObservableCollection<DataPoint>();
                // The age code is a band number: code 1 fills the first label and code 12 the
                // last, with one point per code in that order.
                values.Add(new DataPoint("20세이하", applicantList.Count(x => x.gender == 1 && x.age == 1), 0d));
                values.Add(new DataPoint("21~25세", applicantList.Count(x => x.gender == 1 && x.age == 2), 0d));
                values.Add(new DataPoint("26~30세", applicantList.Count(x => x.gender == 1 && x.age == 3), 0d));
                values.Add(new DataPoint("31~35세", applicantList.Count(x => x.gender == 1 && x.age == 4), 0d));
                values.Add(new DataPoint("36~40세", applicantList.Count(x => x.gender == 1 && x.age == 5), 0d));
                values.Add(new DataPoint("41~45세", applicantList.Count(x => x.gender == 1 && x.age == 6), 0d));
                values.Add(new DataPoint("45~50세", applicantList.Count(x => x.gender == 1 && x.age == 7), 0d));
                values.Add(new DataPoint("51~55세", applicantList.Count(x => x.gender == 1 && x.age == 8), 0d));
                values.Add(new DataPoint("56~60세", applicantList.Count(x => x.gender == 1 && x.age == 9), 0d));
                values.Add(new DataPoint("61~65세", applicantList.Count(x => x.gender == 1 && x.age == 10), 0d));
                values.Add(new DataPoint("66~70세", applicantList.Count(x => x.gender == 1 && x.age == 11), 0d));
                values.Add(new DataPoint("71세이상", applicantList.Count(x => x.gender == 1 && x.age == 12), 0d));

                ObservableCollection<DataPoint> values2 = new ObservableCollection<DataPoint>();
                values2.Add(new DataPoint("20세이하", applicantList.Count(x => x.gender == 2 && x.age == 1), 0d));
                values2.Add(new DataPoint("21~25세", applicantList.Count(x => x.gender == 2 && x.age == 2), 0d));
                values2.Add(new DataPoint("26~30세", applicantList.Count(x => x.gender == 2 && x.age == 3), 0d));
                values2.Add(new DataPoint("31~35세", applicantList.Count(x => x.gender == 2 && x.age == 4), 0d));
                values2.Add(new DataPoint("36~40세", applicantList.Count(x => x.gender == 2 && x.age == 5), 0d));
                values2.Add(new DataPoint("41~45세", applicantList.Count(x => x.gender == 2 && x.age == 6), 0d));
                values2.Add(new DataPoint("45~50세", applicantList.Count(x => x.gender == 2 && x.age == 7), 0d));
                values2.Add(new DataPoint("51~55세", applicantList.Count(x => x.gender == 2 && x.age == 8), 0d));
                values2.Add(new DataPoint("56~60세", applicantList.Count(x => x.gender == 2 && x.age == 9), 0d));
                values2.Add(new DataPoint("61~65세", applicantList.Count(x => x.gender == 2 && x.age == 10), 0d));
                values2.Add(new DataPoint("66~70세", applicantList.Count(x => x.gender == 2 && x.age == 11), 0d));
                values2.Add(new DataPoint("71세이상", applicantList.Count(x => x.gender == 2 && x.age == 12), 0d));

                this.AgeData = new ObservableCollection<DataSeries>()
                    {
                        new DataSeries() { Name = "남성", Values = values },
                        new DataSeries() { Name = "여성", Values = values2 }
                    };

                //경력

                values = new ObservableCollection<DataPoint>();
                // Career codes start at 0, the first label, and run to 13; the order of points
                // matches the order of codes.
                values.Add(new DataPoint("신입", applicantList.Count(x => x.gender == 1 && x.career == 0), 0d));
                values.Add(new DataPoint("1년이하", applicantList.Count(x => x.gender == 1 && x.career == 1), 0d));
                values.Add(new DataPoint("2년이하", applicantList.Count(x => x.gender == 1 && x.career == 2), 0d));
                values.Add(new DataPoint("3년이하", applicantList.Count(x => x.gender == 1 && x.career == 3), 0d));
                values.Add(new DataPoint("4년이하", applicantList.Count(x => x.gender == 1 && x.career == 4), 0d));
                values.Add(new DataPoint("5년이하", applicantList.Count(x => x.gender == 1 && x.career == 5), 0d));
                values.Add(new DataPoint("6년이하", applicantList.Count(x => x.gender == 1 && x.career == 6), 0d));
                values.Add(new DataPoint("7년이하", applicantList.Count(x => x.gender == 1 && x.career == 7), 0d));
                values.Add(new DataPoint("8년이하", applicantList.Count(x => x.gender == 1 && x.career == 8), 0d));
                values.Add(new DataPoint("9년이하", applicantList.Count(x => x.gender == 1 && x.career == 9), 0d));
                values.Add(new DataPoint("10년이하", applicantList.Count(x => x.gender == 1 && x.career == 10), 0d));
                values.Add(new DataPoint("10년~15년", applicantList.Count(x => x.gender == 1 && x.career == 11), 0d));
                values.Add(new DataPoint("15년~20년", applicantList.Count(x => x.gender == 1 && x.career == 12), 0d));
                values.Add(new DataPoint("20년이상", applicantList.Count(x => x.gender == 1 && x.career == 13), 0d));

                values2 = new ObservableCollection<DataPoint>();
                values2.Add(new DataPoint("신입", applicantList.Count(x => x.gender == 2 && x.career == 0), 0d));
                values2.Add(new DataPoint("1년이하", applicantList.Count(x => x.gender == 2 && x.career == 1), 0d));
                values2.Add(new DataPoint("2년이하", applicantList.Count(x => x.gender == 2 && x.career == 2), 0d));
                values2.Add(new DataPoint("3년이하", applicantList.Count(x => x.gender == 2 && x.career == 3), 0d));
                values2.Add(new DataPoint("4년이하", applicantList.Count(x => x.gender == 2 && x.career == 4), 0d));
                values2.Add(new DataPoint("5년이하", applicantList.Count(x => x.gender == 2 && x.career == 5), 0d));
                values2.Add(new DataPoint("6년이하", applicantList.Count(x => x.gender == 2 && x.career == 6), 0d));
                values2.Add(new DataPoint("7년이하", applicantList.Count(x => x.gender == 2 && x.career == 7), 0d));
                values2.Add(new DataPoint("8년이하", applicantList.Count(x => x.gender == 2 && x.career == 8), 0d));
                values2.Add(new DataPoint("9년이하", applicantList.Count(x => x.gender == 2 && x.career == 9), 0d));
                values2.Add(new DataPoint("10년이하", applicantList.Count(x => x.gender == 2 && x.career == 10), 0d));
                values2.Add(new DataPoint("10년~15년", applicantList.Count(x => x.gender == 2 && x.career == 11), 0d));
                values2.Add(new DataPoint("15년~20년", applicantList.Count(x => x.gender == 2 && x.career == 12), 0d));
                values2.Add(new DataPoint("20년이상", applicantList.Count(x => x.gender == 2 && x.career == 13), 0d));

                this.CareerData = new ObservableCollection<DataSeries>()
                    {
                        new DataSeries() { Name = "남성", Values = values },
                        new DataSeries() { Name = "여성", Values = values2 }
                    };

                //최종급여
                this.SarlaryData = new Collection<DataPoint>();
                // Each salary point passes the same count as both Value and Weight, and the count
                // is computed twice.
                this.SarlaryData.Add(new DataPoint("미입력", applicantList.Count(x => x.lastSalary == 0), applicantList.Count(x => x.lastSalary == 0)));
                this.SarlaryData.Add(new DataPoint("회사내규", applicantList.Count(x => x.lastSalary == 1), applicantList.Count(x => x.lastSalary == 1)));
                this.SarlaryData.Add(new DataPoint("2500만원이하", applicantList.Count(x => x.lastSalary == 2), applicantList.Count(x => x.lastSalary == 2)));
                this.SarlaryData.Add(new DataPoint("2500~3000이하", applicantList.Count(x => x.lastSalary == 3), applicantList.Count(x => x.lastSalary == 3)));
                this.SarlaryData.Add(new DataPoint("3000~3500이하", applicantList.Count(x => x.lastSalary == 4), applicantList.Count(x => x.lastSalary == 4)));
                this.SarlaryData.Add(new DataPoint("3500~4000이하", applicantList.Count(x => x.lastSalary == 5), applicantList.Count(x => x.lastSalary == 5)));
                this.SarlaryData.Add(new DataPoint("4000~4500이하", applicantList.Count(x => x.lastSalary == 6), applicantList.Count(x => x.lastSalary == 6)));
                this.SarlaryData.Add(new DataPoint("4500~5000이하", applicantList.Count(x => x.lastSalary == 7), applicantList.Count(x => x.lastSalary == 7)));
                this.SarlaryData.Add(new DataPoint("5000~5500이하", applicantList.Count(x => x.lastSalary == 8), applicantList.Count(x => x.lastSalary == 8)));
                this.SarlaryData.Add(new DataPoint("5500~6000이하", applicantList.Count(x => x.lastSalary == 9), applicantList.Count(x => x.lastSalary == 9)));
                this.SarlaryData.Add(new DataPoint("6000~6500이하", applicantList.Count(x => x.lastSalary == 10), applicantList.Count(x => x.lastSalary == 10)));
                this.SarlaryData.Add(new DataPoint("6500~7000이하", applicantList.Count(x => x.lastSalary == 11), applicantList.Count(x => x.lastSalary == 11)));
                this.SarlaryData.Add(new DataPoint("7000~7500이하", applicantList.Count(x => x.lastSalary == 12), applicantList.Count(x => x.lastSalary == 12)));
                this.SarlaryData.Add(new DataPoint("7500~8000이하", applicantList.Count(x => x.lastSalary == 13), applicantList.Count(x => x.lastSalary == 13)));
                this.SarlaryData.Add(new DataPoint("8000~8500이하", applicantList.Count(x => x.lastSalary == 14), applicantList.Count(x => x.lastSalary == 14)));
                this.SarlaryData.Add(new DataPoint("8500~9000이하", applicantList.Count(x => x.lastSalary == 15), applicantList.Count(x => x.lastSalary == 15)));
                this.SarlaryData.Add(new DataPoint("9000초과", applicantList.Count(x => x.lastSalary == 16), applicantList.Count(x => x.lastSalary == 16)));
                // Drops the buckets with no applicants, so only salary codes that occur reach the
                // chart. For example, if every applicant has code 3, a single point remains.
                RemoveItem(this.SarlaryData);
                int sum = this.SarlaryData.Count;

                //희망급여
                this.HopeSalaryData = new Collection<DataPoint>();
                this.HopeSalaryData.Add(new DataPoint("미입력", applicantList.Count(x => x.hopeSalary == 0), applicantList.Count(x => x.hopeSalary == 0)));
                this.HopeSalaryData.Add(new DataPoint("회사내규", applicantList.Count(x => x.hopeSalary == 1), applicantList.Count(x => x.hopeSalary == 1)));
                this.HopeSalaryData.Add(new DataPoint("2500만원이하", applicantList.Count(x => x.hopeSalary == 2), applicantList.Count(x => x.hopeSalary == 2)));
                this.HopeSalaryData.Add(new DataPoint("2500~3000이하", applicantList.Count(x => x.hopeSalary == 3), applicantList.Count(x => x.hopeSalary == 3)));
                this.HopeSalaryData.Add(new DataPoint("3000~3500이하", applicantList.Count(x => x.hopeSalary == 4), applicantList.Count(x => x.hopeSalary == 4)));
                this.HopeSalaryData.Add(new DataPoint("3500~4000이하", applicantList.Count(x => x.hopeSalary == 5), applicantList.Count(x => x.hopeSalary == 5)));
                this.HopeSalaryData.Add(new DataPoint("4000~4500이하", applicantList.Count(x => x.hopeSalary == 6), applicantList.Count(x => x.hopeSalary == 6)));
                this.HopeSalaryData.Add(new DataPoint("4500~5000이하", applicantList.Count(x => x.hopeSalary == 7),applicantList.Count(x => x.hopeSalary == 7)));
                this.HopeSalaryData.Add(new DataPoint("5000~5500이하", applicantList.Count(x => x.hopeSalary == 8),applicantList.Count(x => x.hopeSalary == 8)));
                this.HopeSalaryData.Add(new DataPoint("5500~6000이하", applicantList.Count(x => x.hopeSalary == 9), applicantList.Count(x => x.hopeSalary == 9)));
                this.HopeSalaryData.Add(new DataPoint("6000~6500이하", applicantList.Count(x => x.hopeSalary == 10), applicantList.Count(x => x.hopeSalary == 10)));
                this.HopeSalaryData.Add(new DataPoint("6500~7000이하", applicantList.Count(x => x.hopeSalary == 11), applicantList.Count(x => x.hopeSalary == 11)));
                this.HopeSalaryData.Add(new DataPoint("7000~7500이하", applicantList.Count(x => x.hopeSalary == 12), applicantList.Count(x => x.hopeSalary == 12)));
                this.HopeSalaryData.Add(new DataPoint("7500~8000이하", applicantList.Count(x => x.hopeSalary == 13), applicantList.Count(x => x.hopeSalary == 13)));
                this.HopeSalaryData.Add(new DataPoint("8000~8500이하", applicantList.Count(x => x.hopeSalary == 14), applicantList.Count(x => x.hopeSalary == 14)));
                this.HopeSalaryData.Add(new DataPoint("8500~9000이하", applicantList.Count(x => x.hopeSalary == 15), applicantList.Count(x => x.hopeSalary == 15)));
                this.HopeSalaryData.Add(new DataPoint("9000초과", applicantList.Count(x => x.hopeSalary == 16), applicantList.Count(x => x.hopeSalary == 16)));
                // Removes the empty hope-salary buckets in the same way as for last salary.
                RemoveItem(this.HopeSalaryData);

                //자격증

                values = new ObservableCollection<DataPoint>();
                // License counts are taken over all applicants, regardless of gender.
                values.Add(new DataPoint("없음", applicantList.Count(x => x.license == 0), 0d));
                values.Add(new DataPoint("1개", applicantList.Count(x => x.license == 1), 0d));
                values.Add(new DataPoint("2개", applicantList.Count(x => x.license == 2), 0d));
                values.Add(new DataPoint("3개", applicantList.Count(x => x.license == 3), 0d));
                values.Add(new DataPoint("4개", applicantList.Count(x => x.license == 4), 0d));
                values.Add(new DataPoint("5개", applicantList.Count(x => x.license == 5), 0d));
                values.Add(new DataPoint("6개", applicantList.Count(x => x.license == 6), 0d));
                values.Add(new DataPoint("7개", applicantList.Count(x => x.license == 7), 0d));
                values.Add(new DataPoint("8개", applicantList.Count(x => x.license == 8), 0d));
                values.Add(new DataPoint("9개", applicantList.Count(x => x.license == 9), 0d));
                values.Add(new DataPoint("10개", applicantList.Count(x => x.license == 10), 0d));
                values.Add(new DataPoint("11개이상", applicantList.Count(x => x.license == 11), 0d));

                this.LicenseData = new ObservableCollection<DataSeries>()
                    {
                        new DataSeries() { Name = "자격증", Values = values }
                    };
            }

            /// <summary>
            /// Removes in place every point whose Value is exactly 0 and keeps the rest in order.
            /// After RemoveAt, the next item shifts into index i, so i is stepped back to check
            /// that item too; without this, the second of two adjacent zeros would stay. For
            /// example, values 0, 3, 0, 0, 2 leave 3, 2. The exact comparison suffices here because
            /// the counts are whole numbers.
            /// </summary>
            public void RemoveItem(Collection<DataPoint> collection)
            {
                for (int i = 0; i < collection.Count; i++)
                {
                    if (collection[i].Value == 0)
                    {
                        collection.RemoveAt(i);
                        i--;
                    }
                }
            }

            /// <summary>
            /// Label and value pair for one chart bucket, fixed once constructed. Weight defaults
            /// to 0 and is set to the count only for the salary points.
            /// </summary>
            public class DataPoint
            {
                public string Argument
                {
                    get;
                    private set;
                }

                public double Value
                {
                    get;
                    private set;
                }

                public double Weight
                {
                    get;
                    private set;
                }

                public DataPoint(string argument, double value, double weight = 0d)
                {
                    this.Argument = argument;
                    this.Value = value;
                    this.Weight = weight;
                }
            }

            /// <summary>
            /// Named list of points for a multi-series chart; unlike DataPoint, both properties can
            /// be reassigned after construction.
            /// </summary>
            public class DataSeries
            {
                public string Name
                {
                    get;
                    set;
                }

                public ObservableCollection<DataPoint> Values
                {
                    get;
                    set;
                }

            }
        }
    }
}
