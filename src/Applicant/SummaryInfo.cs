/*
 * Bucketing helpers that turn raw applicant figures into small integer band codes, plus a
 * serializable score card. SummaryInfo's Get*Value methods each map one raw number to a code:
 * career in months, age in years, salary in the 만원 units its labels use, gender as a code and
 * license as a count. GetSalaryConvertValue goes the other way, from a salary code to its label,
 * so chaining it after GetSalaryValue yields the range text for a raw salary. All methods work
 * only on their argument. ScoreInfo is a separate per-applicant card whose scores are strings.
 */
using System;

namespace ValreVio.Applicant
{
	[Serializable]
    public class SummaryInfo
    {
        /// <summary>
        /// Plain public fields, not properties; the Get*Value methods take their input as an
        /// argument and never read or write these.
        /// </summary>
        public int age;
        public int gender;
        public int career;
        public int hopeSalary;
        public int lastSalary;
        public int license;

        /// <summary>
        /// Maps months to a band. -1 stays -1 and 0 stays 0. Then come yearly bands with inclusive
        /// upper bounds: 1–12 gives 1, 13–24 gives 2, and so on up to 109–120 giving 10. After
        /// that, 121–180 gives 11, 181–300 gives 12 and anything above 300 gives 13. For example,
        /// 12 months is band 1 and 13 is band 2. Negatives other than -1 match no branch and return
        /// 0.
        /// </summary>
        public int GetCareerValue(int career)
        {
            int value = 0;

            if(career == -1)
            {
                value = -1;
            }
            else if (career == 0)
            {
                value = 0;
            }
            else if (0 < career && career <= 12)
            {
                value = 1;
            }
            else if (12 < career && career <= 24)
            {
                value = 2;
            }
            else if (24 < career && career <= 36)
            {
                value = 3;
            }
            else if (36 < career && career <= 48)
            {
                value = 4;
            }
            else if (48 < career && career <= 60)
            {
                value = 5;
            }
            else if (60 < career && career <= 72)
            {
                value = 6;
            }
            else if (72 < career && career <= 84)
            {
                value = 7;
            }
            else if (84 < career && career <= 96)
            {
                value = 8;
            }
            else if (96 < career && career <= 108)
            {
                value = 9;
            }
            else if (108 < career && career <= 120)
            {
                value = 10;
            }
            else if (120 < career && career <= 180)
            {
                value = 11;
            }
            else if (180 < career && career <= 300)
            {
                value = 12;
            }
            else if (300 < career)
            {
                value = 13;
            }

            return value;
        }

        /// <summary>
        /// Passes 0, 1 and 2 through unchanged and collapses any other input to 0, the same code
        /// PersonalInfo shows as "미입력".
        /// </summary>
        public int GetGenderValue(int gender)
        {
            int value = 0;

            if(gender == 0)
            {
                value = 0;
            }
            else if(gender == 1)
            {
                value = 1;
            }
            else if(gender == 2)
            {
                value = 2;
            }

            return value;
        }

        /// <summary>
        /// Returns -1 through 10 unchanged and caps anything above 10 at 11. Negatives other than
        /// -1 match no branch and return 0. For example, 7 gives 7, 15 gives 11 and -4 gives 0.
        /// </summary>
        public int GetLicenseValue(int license)
        {
            int value = 0;

            if(license == -1)
            {
                value = -1;
            }
            else if(license == 0)
            {
                value = 0;
            }
            else if(license == 1)
            {
                value = 1;
            }
            else if(license == 2)
            {
                value = 2;
            }
            else if (license == 3)
            {
                value = 3;
            }
            else if (license == 4)
            {
                value = 4;
            }
            else if (license == 5)
            {
                value = 5;
            }
            else if (license == 6)
            {
                value = 6;
            }
            else if (license == 7)
            {
                value = 7;
            }
            else if (license == 8)
            {
                value = 8;
            }
            else if (license == 9)
            {
                value = 9;
            }
            else if (license == 10)
            {
                value = 10;
            }
            else if(10 < license)
            {
                value = 11;
            }

             return value;
        }

        /// <summary>
        /// 0 returns 0. Any other age up to 20, negatives included, returns 1. Then come five-year
        /// bands with inclusive upper bounds, from 21–25 as 2 to 66–70 as 11, and anything over 70
        /// gives 12. For example, 33 falls in 31–35 and returns 4.
        /// </summary>
        public int GetAgeValue(int age)
        {
            int value = 0;

             if(age == 0)
            {
                value = 0;
            }
            else if(age <= 20)
            {
                value = 1;
            }
            else if(20 < age && age <= 25)
            {
                value = 2;
            }
            else if (25 < age && age <= 30)
            {
                value = 3;
            }
            else if (30 < age && age <= 35)
            {
                value = 4;
            }
            else if (35 < age && age <= 40)
            {
                value = 5;
            }
            else if (40 < age && age <= 45)
            {
                value = 6;
            }
            else if (45 < age && age <= 50)
            {
                value = 7;
            }
            else if (50 < age && age <= 55)
            {
                value = 8;
            }
            else if (55 < age && age <= 60)
            {
                value = 9;
            }
            else if (60 < age && age <= 65)
            {
                value = 10;
            }
            else if (65 < age && age <= 70)
            {
                value = 11;
            }
            else if (70 < age)
            {
                value = 12;
            }
            return value;
        }

        /// <summary>
        /// 0 and 1 pass through as codes, matching the "미입력" and "회사내규" labels. Every other value
        /// up to 2500, negatives included, gives 2; because that test comes first, 2500 itself is
        /// band 2 and band 3 covers 2501–2999. Later bands span 500 with inclusive lower bounds,
        /// for example 3000–3499 as 4 and 8500–8999 as 15. 9000 or more gives 16. For example, 4200
        /// gives 6.
        /// </summary>
        public int GetSalaryValue(int salary)
        {
            int value = 0;

            if(salary == 0)
            {
                value = 0;
            }
            else if(salary == 1)
            {
                value = 1;
            }
            else if(salary <= 2500)
            {
                value = 2;
            }
            else if(2500 <= salary && salary < 3000)
            {
                value = 3;
            }
            else if (3000 <= salary && salary < 3500)
            {
                value = 4;
            }
            else if (3500 <= salary && salary < 4000)
            {
                value = 5;
            }
            else if (4000 <= salary && salary < 4500)
            {
                value = 6;
            }
            else if (4500 <= salary && salary < 5000)
            {
                value = 7;
            }
            else if (5000 <= salary && salary < 5500)
            {
                value = 8;
            }
            else if (5500 <= salary && salary < 6000)
            {
                value = 9;
            }
            else if (6000 <= salary && salary < 6500)
            {
                value = 10;
            }
            else if (6500 <= salary && salary < 7000)
            {
                value = 11;
            }
            else if (7000 <= salary && salary < 7500)
            {
                value = 12;
            }
            else if (7500 <= salary && salary < 8000)
            {
                value = 13;
            }
            else if (8000 <= salary && salary < 8500)
            {
                value = 14;
            }
            else if (8500 <= salary && salary < 9000)
            {
                value = 15;
            }
            else if(9000 <= salary)
            {
                value = 16;
            }

            return value;
        }

        /// <summary>
        /// Turns a band code from GetSalaryValue into its display label: 0 is "미입력", 1 is "회사내규",
        /// and 2 through 16 are the range texts. Any other code, such as -1 or 17, returns an empty
        /// string.
        /// </summary>
        public string GetSalaryConvertValue(int salary)
        {
            string value = "";

            if (salary == 0)
            {
                value = "미입력";
            }
            else if (salary == 1)
            {
                value = "회사내규";
            }
            else if (salary == 2)
            {
                value = "2500만원 이하";
            }
            else if (salary == 3)
            {
                value = "2500~3000만원";
            }
            else if (salary == 4)
            {
                value = "3000~3500만원";
            }
            else if (salary == 5)
            {
                value = "3500~4000만원";
            }
            else if (salary == 6)
            {
                value = "4000~4500만원";
            }
            else if (salary == 7)
            {
                value = "4500~5000만원";
            }
            else if (salary == 8)
            {
                value = "5000~5500만원";
            }
            else if (salary == 9)
            {
                value = "5500~6000만원";
            }
            else if (salary == 10)
            {
                value = "6000~6500만원";
            }
            else if (salary == 11)
            {
                value = "6500~7000만원";
            }
            else if (salary == 12)
            {
                value = "7000~7500만원";
            }
            else if (salary == 13)
            {
                value = "7500~8000만원";
            }
            else if (salary == 14)
            {
                value = "8000~8500만원";
            }
            else if (salary == 15)
            {
                value = "8500~9000만원";
            }
            else if (salary == 16)
            {
                value = "9000만원초과";
            }

            return value;
        }
    }

    /// <summary>
    /// Per-applicant score card with identifiers, contact, photo, an elite flag and one field per
    /// section or trait score. Unlike AIReportInfo, every score here is a string, so any number
    /// formatting happens wherever the card is filled.
    /// </summary>
    [Serializable]
    public class ScoreInfo
    {
        public string phone { get; set; }       //연락처
        public int order { get; set; }          //순서
        public int memIdx { get; set; }
        public int recApplyIdx { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        public string schoolScore { get; set; }
        public string careerScore { get; set; }
        public string licenseScore { get; set; }
        public string aggressivenessScore { get; set; }
        public string stabilityScore { get; set; }
        public string reliabilityScore { get; set; }
        public string affirmativeScore { get; set; }
        public string alacrityScore { get; set; }
        public string willpowerScore { get; set; }
        public string activityScore { get; set; }
        public string attractionScore { get; set; }
        public bool isElite { get; set; }
    }
}
