/*
 * Scores applicants' career records in four separate passes: total career length, how often jobs
 * changed, whether there is a long gap without work, and how highly past employers are ranked.
 * Every pass writes a raw value into each CareerInfo score and sorts in descending order. It then
 * gives equal scores a shared dense rank and turns rank into points: count minus rank plus one, or
 * zero when hasInfo is false. The applicants that have a career record are returned sorted by
 * those points. The passes share the same CareerInfo objects, and each one overwrites score, order
 * and hasInfo, so only the latest pass's points remain. AnalysisTakeOffPeriod reads the join and
 * resign dates that AnalysisCareerChange parses from each entry's date text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ValreVio.Applicant
{
    class Cal_Career
    {
        private List<Applicant> _list = null;

        public Cal_Career(List<Applicant> list)
        {
            _list = list;
        }

        /// <summary>
        /// 1. 총 경력기간 계산식
        /// </summary>
        /// <returns></returns>
        public List<Applicant> AnalysisTotalYears()
        {
            // Sequential counter for applicants that have a career length; the ranking loop below
            // replaces these orders.
            int order = 0;

            foreach (Applicant app in _list)
            {
                if (app != null)
                {
                    //*************** 일단 초기화 **********************
                    CareerInfo report = new CareerInfo();
                    // An applicant with no career record gets an empty CareerInfo marked as having
                    // no info. It therefore still appears in this pass's result, and in later
                    // passes, with zero points. The applicant's own score is also set to 0.
                    if (app.careerInfo == null)
                    {
                        app.careerInfo = report;

                        app.careerInfo.hasInfo = false;

                        app.score = 0;
                    }
                    
                        // 항목 없으면 false로 바꿈.//
                        else if (app.personalInfo == null || app.personalInfo.intCareer == 0)
                    {
                        // A missing personal record or a career of zero marks the entry as having
                        // no info. The score it already had is still used in the sort, but its
                        // points end as 0.
                        app.careerInfo.hasInfo = false;
                        app.score = 0;
                    }
                    else
                    {
                        // The raw score is the career length stored in totalmonths, so longer
                        // careers rank first: 60 beats 24.
                        app.careerInfo.totalmonths = app.personalInfo.intCareer;
                        order++;
                        app.careerInfo.order = order;
                        app.careerInfo.hasInfo = true;
                        app.careerInfo.score = app.careerInfo.totalmonths;
                    }
                    
                }
            }

            // Includes the placeholder records created above.
            List<CareerInfo> reportlist =
                                _list.Select(ap => ap.careerInfo)
                                .Where(ap => ap != null)
                                .ToList();

            reportlist = reportlist.OrderByDescending(r => r.score).ToList();

            //점수와 order정리
            int index = 1;
            double currentScore = 0, beforeScore = 0;
            // Same dense ranking as every pass: equal scores share a rank, and the rank goes up by
            // one at each new value.
            for (int i = 0; i < reportlist.Count; i++)
            {
                currentScore = reportlist[i].score;

                if (i != 0)
                {
                    if (beforeScore != currentScore)
                        index++;
                }
                beforeScore = reportlist[i].score;

                reportlist[i].order = index;
            }

            int count = reportlist.Count;


            foreach (CareerInfo item in reportlist)
            {
                if (item.hasInfo)
                {
                    // Example: four entries with raw scores 60, 60, 24, 0 get orders 1, 1, 2, 3.
                    // The first three become 4, 4, 3; the last has no info and becomes 0.
                    item.score = count - (item.order - 1);
                }
                else
                {
                    item.score = 0;
                }
            }


            return _list.Where(r => r.careerInfo != null).OrderByDescending(r => r.careerInfo.score).ToList();

        }
        /// <summary>
        /// 2. 이직횟수 계산식
        /// </summary>
        /// <returns></returns>
        public List<Applicant> AnalysisCareerChange()
        {
            // This list has no null filter, so every applicant must already have a careerInfo.
            // AnalysisTotalYears creates one for applicants that lack it.
            List<CareerInfo> reportlist =
                                _list.Select(ap => ap.careerInfo)
                                .ToList();

            foreach (CareerInfo report in reportlist)
            {
                DateTime joinDate = new DateTime();
                DateTime resignDate = new DateTime();

                int countChange = 0;

                // The number of career entries is used as the number of jobs.
                countChange = report.careerList.Count();
                
                // An empty career list means no info and zero points.
                if (report.careerList.Count == 0)
                {
                    report.hasInfo = false;
                    report.score = 0;
                }
                else
                {
                    foreach (Career item in report.careerList)
                    {
                        string date = item.date;
                        // Entries without a tilde keep whatever dates they already hold.
                        if (date.Contains("~"))
                        {
                            // An entry with that marker takes its join date from the first seven
                            // characters and its resign date from the current time.
                            if (date.Contains("~ 재직중"))
                            {
                                string joindate = date.Substring(0, 7);
                                item.joinDate = Convert.ToDateTime(joindate);
                                item.resignDate = DateTime.Now;
                            }
                            else
                            {
                                // Otherwise the first 17 characters must hold a join date and a
                                // resign date separated by a tilde. Anything after them is
                                // ignored, and both halves are trimmed before conversion.
                                // Convert.ToDateTime throws if a half is not a date in the current
                                // culture.
                                string[] dates = date.Substring(0, 17).Split('~');

                                item.joinDate = Convert.ToDateTime(dates[0].Trim());
                                item.resignDate = Convert.ToDateTime(dates[1].Trim());
                            }
                        }
                    }
                    // The span runs from the earliest join date to the latest resign date across
                    // all entries.
                    joinDate = report.careerList.Min(t => t.joinDate);
                    resignDate = report.careerList.Max(t => t.resignDate);

                    // Only calendar years are compared, so December of one year to January of the
                    // next gives 1.
                    int diffYear = resignDate.Year - joinDate.Year;
                    // A span of zero or one calendar year is never flagged, which also keeps the
                    // division below from using zero.
                    if (diffYear == 1)
                    {
                        report.hasInfo = true;
                        report.overChange = 2;
                    }
                    else if (diffYear == 0)
                    {
                        report.hasInfo = true;
                        report.overChange = 2;
                    }
                    else
                    {
                        // Jobs per year of span; a rate above 0.6 flags frequent change. Example:
                        // 4 jobs over 5 years gives 0.8 and is flagged as 1, with count 4 and
                        // years 5 kept. 3 jobs over 5 years gives exactly 0.6 and is not flagged.
                        double changeYear = (double)countChange / (double)diffYear;
                        double maxChange = 0.6;

                        if (changeYear > maxChange)
                        {
                            report.hasInfo = true;
                            report.overChange = 1;
                            report.overChangeCount = countChange;
                            report.overChangeYear = diffYear;
                        }
                        else
                        {
                            report.hasInfo = true;
                            report.overChange = 2;
                        }
                    }
                    // overChange becomes the raw score, so the unflagged value 2 sorts above the
                    // flagged 1 and earns more points.
                    report.score = report.overChange;
                }
            }
            reportlist = reportlist.OrderByDescending(r => r.score).ToList();

            //점수와 order정리
            int index = 1;
            double currentScore = 0, beforeScore = 0;
            for (int i = 0; i < reportlist.Count; i++)
            {
                currentScore = reportlist[i].score;

                if (i != 0)
                {
                    if (beforeScore != currentScore)
                        index++;
                }
                beforeScore = reportlist[i].score;
                reportlist[i].order = index;
            }

            int count = reportlist.Count;


            foreach (CareerInfo item in reportlist)
            {
                if (item.hasInfo)
                {
                    // Entries with an empty career list have no info and end with 0; all others
                    // are ranked 2 above 1.
                    item.score = count - (item.order - 1);
                }
                else
                {
                    item.score = 0;
                }
            }

            return _list.Where(r => r.careerInfo != null).OrderByDescending(r => r.careerInfo.score).ToList();

        }

        /// <summary>
        /// 개월수 계산법
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static int GetMonthsBetween(DateTime from, DateTime to)
        {
            // The order of the arguments does not matter, because the later date is always moved
            // into to.
            if (from > to) return GetMonthsBetween(to, from);

            // Whole calendar months between the two year-month pairs, ignoring days. Example: Jan
            // 31 to Mar 1 gives 2.
            var monthDiff = Math.Abs((to.Year * 12 + (to.Month - 1)) - (from.Year * 12 + (from.Month - 1)));

            // One is taken off when the last month is not complete. For Jan 31 to Mar 1, to.Day 1
            // is below from.Day 31, so the result is 1. Jan 15 to Mar 20 stays 2.
            if (from.AddMonths(monthDiff) > to || to.Day < from.Day)
            {
                return monthDiff - 1;
            }
            else
            {
                return monthDiff;
            }
        }
        
        /// <summary>
        /// 3. 잠적기간 계산식
        /// </summary>
        /// <returns></returns>
        public List<Applicant> AnalysisTakeOffPeriod()
        {
            List<CareerInfo> reportlist =
                                _list.Select(ap => ap.careerInfo)
                                .Where(ap => ap != null)
                                .ToList();

            foreach (CareerInfo report in reportlist)
            {
                DateTime NowDate = new DateTime();
                DateTime OldDate = new DateTime();
                int overTakeOff = 0;
                int computeEmptyMonth = 0;

                // Entries start as having info; only an empty career list clears it.
                report.hasInfo = true;

                if (report.careerList.Count != 0)
                {
                    // Gap from today back to the latest resign date. An ongoing job, whose resign
                    // date was set to the time its dates were parsed, gives a gap of about 0. A
                    // gap of more than nine whole months flags the entry with 1 and skips the gap
                    // checks between jobs.
                    computeEmptyMonth = GetMonthsBetween(DateTime.Now.Date, report.careerList.Max(t => t.resignDate));
                    if (computeEmptyMonth > 9)
                    {
                        overTakeOff = 1;
                        report.emptyWorkMonth = computeEmptyMonth;
                        report.overTakeOff = overTakeOff;
                        report.score = report.overTakeOff;
                        report.hasInfo = true;
                        continue;
                    }
                }
                else
                {
                    // With no entries the loop below does not run, so overTakeOff stays 0 and the
                    // entry ends with zero points.
                    report.hasInfo = false;
                }

                for (int i = 0; i < report.careerList.Count; i++)
                {
                    if (report.careerList.Count() == 0)
                    {
                        overTakeOff = 0;
                        report.hasInfo = false;
                        report.score = overTakeOff;

                        break;
                    }
                    else
                    {
                        if (report.careerList.Count() == 1)
                        {
                            // A single job is checked for the gap from its resign date to now.
                            OldDate = report.careerList[i].resignDate;
                            NowDate = DateTime.Now;
                        }
                        else
                        {
                            // With several entries, entry i+1 is treated as the job before entry
                            // i. The gap is therefore i's join date minus i+1's resign date, which
                            // assumes the list runs newest first. The last index has no
                            // predecessor, so the loop stops there.
                            if (i + 1 >= report.careerList.Count())
                                break;

                            NowDate = report.careerList[i].joinDate;
                            OldDate = report.careerList[i + 1].resignDate;
                        }

                        // Overlapping jobs count as no gap.
                        if (NowDate > OldDate)
                        {
                            computeEmptyMonth = GetMonthsBetween(NowDate, OldDate);
                        }
                        else
                        {
                            computeEmptyMonth = 0;
                        }

                        // The first gap above nine months flags the entry with 1 and stops the
                        // loop; each shorter gap sets 2. Example: a resign date of Jan 10 followed
                        // by a join date of Dec 1 in the same year gives 11 months minus 1, which
                        // is 10, so the entry is flagged.
                        if (computeEmptyMonth > 9)
                        {
                            report.emptyWorkMonth = computeEmptyMonth;
                            
                            overTakeOff = 1;

                            report.score = overTakeOff;

                            break;
                        }
                        else
                        {
                            overTakeOff = 2;

                            report.score = overTakeOff;
                        }
                    }
                }
                report.overTakeOff = overTakeOff;
            }
            // As in the job-change pass, 2 (no long gap) sorts above 1 (long gap).
            reportlist = reportlist.OrderByDescending(r => r.score).ToList();

            //점수와 order정리
            int index = 1;
            double currentScore = 0, beforeScore = 0;
            for (int i = 0; i < reportlist.Count; i++)
            {
                currentScore = reportlist[i].score;

                if (i != 0)
                {
                    if (beforeScore != currentScore)
                        index++;
                }
                beforeScore = reportlist[i].score;

                reportlist[i].order = index;
            }

            int count = reportlist.Count;


            foreach (CareerInfo item in reportlist)
            {
                if (item.hasInfo)
                {
                    item.score = count - (item.order - 1);
                }
                else
                {
                    item.score = 0;
                }
            }

            return _list.Where(r => r.careerInfo != null).OrderByDescending(r => r.careerInfo.score).ToList();
        }

        /// <summary>
        /// 이전회사 DB
        /// </summary>
        public List<Applicant> AnalysisFormerCompany()
        {
            int order = 0;

            // Two ranked company lists read from the report_company table. Names made only of
            // ASCII letters, digits and hyphens are looked up in column a3, and all other names in
            // column a2. A name's position in the list as returned decides its points.
            List<string> bigcompany = GetValues("a2");
            List<string> sportscompany = GetValues("a3");

            List<CareerInfo> reportlist = _list.Select(ap => ap.careerInfo).Where(ap => ap != null).ToList();

            foreach (CareerInfo report in reportlist)
            {
                if (report != null)
                {
                    
                    List<string> rankedCompanyList = new List<string>();

                    int compute = 0;

                    foreach (Career item in report.careerList)
                    {
                        string companyName = item.company;

                        //정규식
                        if (Regex.IsMatch(companyName, @"^[A-Za-z0-9-]+$"))
                        {
                            if (sportscompany.Contains(companyName))
                            {
                                // FindIndex returns the first match, so a name listed twice scores
                                // by its earliest position.
                                order = sportscompany.FindIndex(x => x == companyName);
                                if (order > -1)
                                {
                                    // Points are the list size minus the index. In a list of 10,
                                    // index 0 earns 10 and index 2 earns 8. Points from every
                                    // matching past employer add up, including repeats of the same
                                    // company.
                                    int comp = sportscompany.Count - order;
                                    compute += comp;
                                    report.order = order + 1;
                                    rankedCompanyList.Add(item.company);
                                }
                                else
                                {
                                    report.order = sportscompany.Count + 1;
                                }
                            }
                        }
                        else
                        {
                            if (bigcompany.Contains(companyName))
                            {
                                order = bigcompany.FindIndex(x => x == companyName);
                                if (order > -1)
                                {
                                    int comp = bigcompany.Count - order;
                                    compute += comp;
                                    report.order = order + 1;
                                    rankedCompanyList.Add(item.company);
                                }
                                else
                                {
                                    report.order = bigcompany.Count + 1;
                                }
                            }
                        }
                    }
                    // The entry has info only if at least one past employer is found in a list.
                    if (rankedCompanyList.Count() > 0)
                    {
                        report.hasInfo = true;
                    }
                    else
                    {
                        report.hasInfo = false;
                    }

                    // The raw score is the summed points; the order set here is replaced by the
                    // ranking below.
                    report.score = compute;
                    order = order + 1;
                    report.order = order;
                    report.rankedCompanyList = rankedCompanyList;
                }
            }

            reportlist = reportlist.OrderByDescending(r => r.score).ToList();

            //점수와 order정리
            int index = 1;
            double currentScore = 0, beforeScore = 0;
            for (int i = 0; i < reportlist.Count; i++)
            {
                currentScore = reportlist[i].score;

                if (i != 0)
                {
                    if (beforeScore != currentScore)
                        index++;
                }
                beforeScore = reportlist[i].score;

                reportlist[i].order = index;
            }

            int count = reportlist.Count;


            foreach (CareerInfo item in reportlist)
            {
                if (item.hasInfo)
                {
                    // Entries with no listed employer end with 0 even if their rank is high.
                    item.score = count - (item.order - 1);
                }
                else
                {
                    item.score = 0;
                }
            }
            return _list.Where(r => r.careerInfo != null).OrderByDescending(r => r.careerInfo.score).ToList();
        }

        /// <summary>
        /// Get Mysql list
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private List<string> GetValues(string column)
        {
            // The column name is joined into the query text, so it must be a column of
            // report_company. Here it is only called with fixed names.
            var dt = SqlHelper.GetInstanceNewApp(true).ExecuteDataTable("SELECT " + column + " FROM report_company");
            List<string> values = new List<string>();
            // A null table gives an empty list, so no company matches and every entry in that
            // category ends with zero points.
            if (dt == null)
                return values;
            foreach (var eachRow in dt.Rows)
            {
                // Each row's value in the requested column is added as text, in row order.
                values.Add(((System.Data.DataRow)eachRow)[column].ToString());
            }
            return values;
        }
    }
}
