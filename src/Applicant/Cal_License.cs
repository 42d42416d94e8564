/*
 * Ranks applicants by their license data in four separate ways. Each turns a raw count or point
 * total into a dense rank and then into a rank-based score. The constructor first splits every
 * non-null licenseInfo's licenseList by kind into a general list and a language list, which the
 * general and language analyses read. All four analyses write the same order, score and
 * hasLicenseInfo fields on the shared LicenseInfo objects, so each call overwrites what the
 * previous call left. The priority and suitability analyses also read licenseCount, which only the
 * general analysis sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;


namespace ValreVio.Applicant
{
    internal class Cal_License
    {
        /// <summary>
        /// These are the caller's Applicant objects; every analysis changes their licenseInfo in
        /// place and returns a reordered view of this same list.
        /// </summary>
        private List<Applicant> _list;
        public Cal_License(List<Applicant> list) {
            _list = list;

            // Licenses whose kind is neither "자격증/면허증" nor "어학시험" go into neither list, but they
            // stay in licenseList, which the priority and suitability analyses scan.
            foreach (var ce in _list.Select(ap => ap.licenseInfo).Where(ap => ap != null).ToList()) {

                var generalLicenseList = new List<License>();
                var languageLicenseList = new List<License>();

                if (ce != null) {
                    var glist = ce.licenseList
                        .Where(x => x.kind== "자격증/면허증")
                        .ToList();
                    ce.generalLicenseList = glist;
                    var qlist = ce.licenseList
                    .Where(x => x.kind == "어학시험")
                    .ToList();
                    ce.languageLicenseList = qlist;

                    
                }

            }
        }

        /// <summary>
        /// Scores each applicant by how many general licenses they hold, then ranks them; every
        /// licenseInfo is marked hasLicenseInfo, so an applicant with zero licenses still gets a
        /// rank score rather than 0.
        /// </summary>
        public List<Applicant> AnalysisGeneralLicense() {
            var i = 0;
            List<LicenseInfo> list = _list.Select(ap => ap.licenseInfo).Where(ap => ap != null).ToList();

            foreach (var ol in list) {
                ol.licenseCount = ol.generalLicenseList.Count;
                i++;
                ol.hasLicenseInfo = true;
                ol.score = ol.licenseCount;
            }
            // Dense ranking over the sorted list: equal scores share an order, and the next
            // different score gets the next number with no gaps, so counts 2, 2, 0 give orders 1,
            // 1, 2.
            list = list.OrderByDescending(r => r.score).ToList();
            var temporder = 1;
            double presentScore = 0, compareScore=0;
            for (var i1 = 0; i1 < list.Count; i1++) {
                compareScore=list[i1].score;
                if (i1 != 0)
                    if (presentScore != compareScore) {
                        temporder++;
                    }
                presentScore = list[i1].score;
                list[i1].order = temporder;
            }
            // The rank is flipped into a score out of the number of licenseInfo entries, score =
            // max - (order - 1); continuing counts 2, 2, 0 with max 3 gives scores 3, 3, 2.
            var max = list.Count;
            list.Count(g => !g.hasLicenseInfo);
            foreach (var ol in list) {
                if (ol.hasLicenseInfo) {
                    ol.score = max - (ol.order - 1);
                }
                else {
                    ol.score = 0;
                }
            }


            // Applicants without licenseInfo are left out; the rest are sorted by the new rank
            // score, highest first.
            return _list.Where(r => r.licenseInfo != null).OrderByDescending(r => r.licenseInfo.score).ToList();
        }

        /// <summary>
        /// Scores language tests against report_language_license, whose columns a1 (test name), a2
        /// (criterion) and a3 (points) are paired by row index; a test collects points from every
        /// row whose name equals the license name, and all of an applicant's tests are summed into
        /// lanScore.
        /// </summary>
        public List<Applicant> AnalysisLanguageLicense() {
            var i = 0;
            List<LicenseInfo> list = _list.Select(ap => ap.licenseInfo).Where(ap => ap != null).ToList();
            var lname = GetValues("a1", "report_language_license");
            var llev = GetValues("a2", "report_language_license");
            var lscore = GetValues("a3", "report_language_license");
            
            
            foreach (var ol in list) {
                // An applicant with no language tests gets score 0 here, while hasLicenseInfo is
                // left untouched and keeps whatever an earlier call set.
                if (ol.languageLicenseList.Count == 0) {
                    ol.order= 0;
                    ol.score= 0;
                }
                else {
                    ol.lanScore = 0;
                    foreach (var f in ol.languageLicenseList) {
                        //분석 이름
                        var fname = f.name;
                        //취득 단계
                        var sgrade = 0;
                        var lgrade = 0;
                        // The result text is both parsed into sgrade and compared whole against
                        // criteria that are not bands.
                        string check = f.result;
                        // Only the text before the last '점' is used, with every non-digit removed.
                        // For example, "850점" gives 850. Text before the '점' that has no digits
                        // gives 0.
                        if (check.Contains("점"))
                            Int32.TryParse(Regex.Replace(check.Substring(0, check.LastIndexOf('점')), @"[^0-9]", ""), out sgrade);



                        for (var j = 0; j < lname.Count; j++) {
                            if (fname == lname[j]) {
                                //다를 경우 비교해야 할 값 2개 

                                string crit = llev[j];

                                int val1=0, val2=0;

                                // A "low~high" criterion is an inclusive score band. Spaces around
                                // a side are trimmed; an empty side or one that is not all digits
                                // stays 0.
                                if (crit != "" && crit.Contains('~')) {
                                    string[] parts = crit.Split('~', StringSplitOptions.TrimEntries);

                                    if (parts[0] != "" && parts[0].All(Char.IsDigit)) {
                                        val1 = Int32.Parse(parts[0].Trim());
                                    }
                                    if (parts[1] != "" && parts[1].All(Char.IsDigit)) {
                                        val2 = Int32.Parse(parts[1].Trim());
                                    }
                                    // Example: criterion "800~900" with points "5" and sgrade 850
                                    // adds 5, and several matching rows for the same test all add.
                                    if (val1 <= sgrade && sgrade <= val2) {
                                        // Band rows whose points text is not all digits add
                                        // nothing.
                                        if (lscore[j].All(Char.IsDigit)) {
                                            var temp = Int32.Parse(lscore[j].Trim());
                                            lgrade += temp;
                                            
                                        }
                                    }
                                    
                                        
                                }else if (crit == check) {
                                    var temp = Int32.Parse(lscore[j].Trim());
                                    lgrade += temp;
                                }

                            }
                        }

                        ol.lanScore = ol.lanScore + lgrade;

                    }




                    // This sequential order is replaced by the dense rank below; only the score
                    // set here carries forward.
                    i++;
                    ol.order = i;
                    ol.hasLicenseInfo = true;
                    ol.score = ol.lanScore;

                    
                }



            }
            // Same dense ranking as the general analysis, applied to the summed language points.
            list = list.OrderByDescending(r => r.score).ToList();
            var temporder = 1;
            double presentScore = 0, compareScore = 0;


            for (var i1 = 0; i1 < list.Count; i1++) {
                compareScore = list[i1].score;
                if (i1 != 0) {
                    if (presentScore != compareScore) {
                        temporder++;
                    }
                }
                presentScore = list[i1].score;
                list[i1].order = temporder;
            }
            // Only entries with hasLicenseInfo get max - (order - 1); all others get 0.
            var max = list.Count;
            list.Count(g => !g.hasLicenseInfo);
            foreach (var ol in list) {
                if (ol.hasLicenseInfo) {
                    ol.score = max - (ol.order - 1);
                }
                else {
                    ol.score = 0;
                }
            }


            return _list.Where(r => r.licenseInfo != null).OrderByDescending(r => r.licenseInfo.score).ToList();
        }

       /// <summary>
       /// For each applicant, counts how many entries of column a2 in report_priority_license
       /// appear as substrings of their license names, across every kind of license in licenseList.
       /// </summary>
       public List<Applicant> AnalysisPriorityLicense() {
            // 우대자격증 리스트
            var pname = GetValues("a2", "report_priority_license");
            string name;
            var i = 0;
            List<LicenseInfo> list = _list.Select(ap => ap.licenseInfo).Where(ap => ap != null).ToList();
            foreach (var ol in list) {
                i++;
                ol.order = i;
                ol.score = 0;
                List<string> secondlist = new List<string>();
                
                // licenseCount is set only by AnalysisGeneralLicense; if that has not run, every
                // applicant takes this branch and scores 0.
                if (ol.licenseCount == 0) {
                    ol.score = 0;
                }
                else {
                    // A license that matches several entries counts each one, and one entry
                    // matched by two licenses counts twice; for example, names "A B" and "A" with
                    // entries "A" and "B" give a count of 3.
                    foreach (var f in ol.licenseList) {
                        name = f.name;
                        foreach(var p in pname) {
                            if (name.Contains(p)) {
                                secondlist.Add(p);
                            }
                        }
                    }
                    if (secondlist.Count == 0) {
                        ol.score = 0;
                    }
                    else {
                        ol.score = secondlist.Count;
                    }
                    // plicenseList keeps the matched entries, duplicates included.
                    ol.plicenseList = secondlist;


                }
            }
            list = list.OrderByDescending(r => r.score).ToList();
            var temporder = 1;
            double presentScore = 0, compareScore = 0;


            for (var i1 = 0; i1 < list.Count; i1++) {
                compareScore = list[i1].score;
                if (i1 != 0) {
                    if (presentScore != compareScore) {
                        temporder++;
                    }
                }
                presentScore = list[i1].score;
                list[i1].order = temporder;
            }
            var max = list.Count;
            list.Count(g => !g.hasLicenseInfo);
            foreach (var ol in list) {
                // Unlike the other analyses, a raw count of 0 forces score 0 even though
                // zero-count entries still hold a rank: counts 2, 1, 0, 0 give orders 1, 2, 3, 3
                // and, with max 4, scores 4, 3, 0, 0.
                if (ol.hasLicenseInfo && ol.score != 0) {
                    ol.score = max - (ol.order - 1);
                }
                else {
                    ol.score = 0;
                }
            }


            return _list.Where(r => r.licenseInfo != null).OrderByDescending(r => r.licenseInfo.score).ToList();
        }

        /// <summary>
        /// Counts the distinct wanted licenses an applicant holds for the kind given in
        /// selectedResult, using columns a1 (kind) and a2 (license name) of
        /// report_suitability_license, paired by row index.
        /// </summary>
        public List<Applicant> AnalysisSuitabilityLicense(string selectedResult) {
            //a1 희망 자격증 종류, a2 희망 자격증
            var hname = GetValues("a1", "report_suitability_license");
            var hcer = GetValues("a2", "report_suitability_license");
            List<LicenseInfo> list = _list.Select(ap => ap.licenseInfo).Where(ap => ap != null).ToList();

            

            string name;
            foreach (var ol in list) {
                List<string> secondlist = new List<string>();
                // An applicant with no general licenses gets order 0 and score 0, and its
                // plicenseList is left as it was.
                if (ol.licenseCount == 0) {
                    ol.order = 0;
                    ol.score = 0;
                }
                else {

                    
                    foreach (var f in ol.licenseList) {
                        
                        name = f.name;
                        // Every parenthesized part is removed before the comparison, so "Name
                        // (Level 1)" compares as "Name" once trimmed.
                        name = Regex.Replace(name, @"\(([^)]*)\)", string.Empty);
                        for (var j = 0; j < hcer.Count; j++) {
                            if (name.Trim() ==hcer[j].Trim()&&hname[j]==selectedResult) {
                                // Each table name counts once per applicant, however many licenses
                                // match it.
                                if (secondlist.Contains(hcer[j]) == false) {
                                    secondlist.Add(hcer[j]);
                                }
                            }
                        }
                    }


                    if (secondlist.Count == 0) {
                        ol.score = 0;
                    }
                    else {
                        ol.score = secondlist.Count;
                    }
                    ol.plicenseList = secondlist;


                }
            }
            list = list.OrderByDescending(r => r.score).ToList();
            var temporder = 1;
            double presentScore = 0, compareScore = 0;


            for (var i1 = 0; i1 < list.Count; i1++) {
                compareScore = list[i1].score;
                if (i1 != 0) {
                    if (presentScore != compareScore) {
                        temporder++;
                    }
                }
                presentScore = list[i1].score;
                list[i1].order = temporder;
            }
            var max = list.Count;
            list.Count(g => !g.hasLicenseInfo);
            foreach (var ol in list) {
                // Here a raw count of 0 still gets a rank score when hasLicenseInfo is true,
                // unlike in the priority analysis.
                if (ol.hasLicenseInfo) {
                    

                    ol.score = max - (ol.order - 1);
                }
                else {
                    ol.score = 0;
                }
            }


            return _list.Where(r => r.licenseInfo != null).OrderByDescending(r => r.licenseInfo.score).ToList();
        }
        /// <summary>
        /// Runs "SELECT column FROM table" and returns that column of every row as text, in row
        /// order, without trimming; a null table gives an empty list. Callers pair lists from
        /// separate calls on one table by index, so they rely on rows coming back in the same order
        /// each time.
        /// </summary>
        private List<string> GetValues(string column, string table) {
            //  지정한 테이블에서 지정한 열 값만 가져오는 메소드
            DataTable resultTable = SqlHelper.GetInstanceNewApp(true).ExecuteDataTable("SELECT " + column + " FROM " +  table);
            List<string> Values = new List<string>();

            if (resultTable == null)
            {
                return Values;
            }
            // resultTable의 모든 행에서 해당 열을 읽어와서 Values 리스트에 추가
            foreach (DataRow row in resultTable.Rows)
            {
                Values.Add(row[column].ToString());
            }

            
            return Values;
        }

    }
}
