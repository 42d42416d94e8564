/*
 * Loads one page of interview rounds for the current company and turns each applicant in those
 * rounds into an Interview row with AI report traits, a weighted total and a rank.
 * GetInterviewResultList pages the round ids and fetches their applicants in one query. Then,
 * round by round, it fetches report results through a second helper instance and passes both to
 * GetInterviewList. GetInterviewList first sums career and licence totals over the whole round,
 * then fills each Interview, scores it against a "keyword:weight" list, sorts the round by total
 * and assigns ranks. GetCareer formats career months, and GetScore reads one trait value from the
 * report text.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace ValreVio.Applicant.Form
{
    /// <summary>
    /// Has no fields, so each call builds its results from fresh queries.
    /// </summary>
    public class InterviewResult
    {
        /// <summary>
        /// Returns null, not an empty list, when the page holds no rounds or none of their
        /// applicants pass the filters, so callers must check for null. count and startRow become
        /// LIMIT and OFFSET over round ids in descending order, so startRow counts rounds, not
        /// applicants. mainEliteName and mainEliteValues are passed on to GetInterviewList as the
        /// fallback keyword set.
        /// </summary>
        public List<Interview> GetInterviewResultList(int count, int startRow, string mainEliteName = "", string mainEliteValues = "")
        {
            SqlHelper sqlHelper = SqlHelper.GetInstance();
            sqlHelper = SqlHelper.GetInstance();
            // The company id is escaped before it goes into query text, and all three queries of
            // the first instance use it.
            string companyId = EscapeSql(Data.CompanyID);
            // Only rounds with at least one applicant of this company are paged, so a page of
            // count rounds can later yield many applicant rows.
            DataTable sqlTable = sqlHelper.ExecuteDataTable($"select f_idx from final_interview  where f_idx in (select f_idx from applicant where c_idx = '{companyId}') and  c_idx = '{companyId}' order by f_idx desc, f_idx limit {count.ToString()} offset {startRow.ToString()} ");

            // A page past the last round has no rounds to show.
            if (sqlTable == null || sqlTable.Rows.Count == 0)
            {
                return null;
            }

          
            string parameter = "";

            foreach (DataRow dataRow in sqlTable.Rows)
            {
                // Builds an OR filter over the paged ids. For example, ids 7 and 5 give "f.f_idx=7
                // or f.f_idx=5 or ", and the trailing "or" is cut off below.
                parameter += "f.f_idx=" + dataRow["f_idx"].ToString() + " or ";
            }

            // One row per applicant: applicant columns joined with the applicant's round and the
            // round's interview, plus that interview's elite category and values read by
            // subqueries. The round filter is appended below. These column aliases are the names
            // GetInterviewList reads.
            string query =
                $"select f.f_idx as f_idx, i.i_title as title,f.f_start_date as start_date, f.f_end_date as end_date, " +
                $" f.f_manager as manager," +  
                $" (select  e_category from elite WHERE e_idx = i.e_idx) elite_name," +
                $"(select  e_values from elite where e_idx = i.e_idx) elite_value," +
                $" ap.ap_idx as ap_idx, ap.ap_site as apsite, ap.ap_name as name, ap.ap_address as address, " +
                $" ap.ap_title as job_title,  ap.ap_phone as phone, ap.ap_career as career, " +
                $" ap.ap_age as age, ap.ap_gender as gender, ap.ap_hopeSalary as hopeSalary, ap.ap_photo as photo," +
                $" ap.ap_education as education,ap.ap_school as school, " +
                $" ap.ap_major as major, ap.ap_filename as ap_filename,  ap.ap_ai_result as ai_result, " +
                $"  ap.ap_ai_result_check as ap_ai_result_check, ap.ap_status as status, ap.ap_resume_info as resumeInfo, " +
                $"  ap.c_idx as c_idx from applicant ap " +
                $" left  join final_interview f on ap.f_idx = f.f_idx" +
                $" join interview as i on f.i_idx = i.i_idx" +
                $" where ap.c_idx = '{companyId}' " +
                $"  and date(f.f_date) > date('2022-06-29')";
                      
               
    
            if (!String.IsNullOrEmpty(parameter))
            {
                // Trim drops the trailing space, and then the last "or" is removed. LastIndexOf
                // runs on the untrimmed text but finds the same index, because the only trimmed
                // character comes after it.
                parameter = parameter.Trim().Remove(parameter.LastIndexOf("or"), 2);
                query += " and (" + parameter + " )   order by f_idx desc ";
            }
            else
            {
                query += "order by f_idx desc ";
            }


            DataTable table = sqlHelper.ExecuteDataTable(query);
            // Rounds exist but none of their applicants pass the company and date conditions, so
            // this is the second null return.
            if (table == null || table.Rows.Count == 0)
            {
                return null;
            }

            DataRow[] dr;

            Util util = new Util();
            // sqlTable is reused to hold the rounds to loop over, taken from table by f_idx
            // through Util.SelectDistinct. The applicant rows stay in table.
            sqlTable = util.SelectDistinct(table, "f_idx");

            List<Interview> interviewList = new List<Interview>();
            // From here on, sqlHelper is the instance from GetInstanceNewApp(true). The report
            // tables below are queried through it, not through the first instance.
            sqlHelper = SqlHelper.GetInstanceNewApp(true); 
            
            foreach (DataRow row in sqlTable.Rows)
            {
                // Picks this round's applicant rows out of the in-memory table, so applicants need
                // no query per round.
                dr = table.Select("f_idx = " + row["f_idx"].ToString());

                if (dr != null)
                {
                    parameter = "";

                    foreach (DataRow drRow in dr)
                    {
                        // Each applicant's ap_idx is matched against old_ap_idx in
                        // iv_company_suggest_applicant, which links it to the report side's
                        // app_idx.
                        parameter += "old_ap_idx=" + drRow["ap_idx"].ToString() + " or ";
                    }
                    parameter = parameter.Trim().Remove(parameter.LastIndexOf("or"), 2);


                    // Keeps report rows only for applicants with app_iv_stat of 3 or more other
                    // than 5, not deleted, with que_type 'T' and a thumbnail of file_type 'A'. An
                    // applicant missing any of these has no row, and its trait values stay 0.
                    // old_ap_idx is selected so rows can be matched back to applicants.
                    DataTable resultTable = sqlHelper.ExecuteDataTable($" select a.app_reg_date as reg_date, r.repo_analysis as result, r.applier_idx as ap_idx, f.file_save_name as photo, s.old_ap_idx as old_ap_idx " +
                        $" from  iv_applier as a join iv_report_result as r " +
                        $" on a.idx = r.applier_idx join (select file_save_name,file_type,idx from iv_file) as f " +
                        $" on a.file_idx_thumb = f.idx join iv_company_suggest_applicant as s  " +
                        $" on s.app_idx = r.applier_idx " +
                        $" where (a.app_iv_stat != 5 and a.app_iv_stat != -1) and a.app_iv_stat >= 3 and a.delyn = 'N' and r.que_type = 'T' and f.file_type = 'A' and r.applier_idx in (select app_idx from iv_company_suggest_applicant where {parameter})");

                    // Each round is scored and ranked on its own, so ranks restart at 1 per round,
                    // and the career and licence shares use only that round's totals.
                    List <Interview> extractList = GetInterviewList(dr, resultTable, mainEliteName, mainEliteValues);
                    
                    // The first round's list is taken as is and later rounds are appended. The
                    // result keeps the round order of the distinct table and, within a round,
                    // descending totalScore.
                    if (interviewList.Count == 0)
                    {
                        interviewList = extractList;
                    }
                    else
                    {
                        interviewList.AddRange(extractList);
                    }
                }
            }

            return interviewList;
        }

        private static string EscapeSql(object value)
        {
            // Converts the value to text and escapes it for use inside a quoted MySQL string
            // literal; a null text becomes an empty string.
            return MySqlHelper.EscapeString(Convert.ToString(value) ?? "");
        }

        /// <summary>
        /// ApplicantRows are the applicant rows of one round, and dtReportScore holds their report
        /// rows, possibly null or empty. Returns the round's Interview list sorted by totalScore,
        /// highest first, with ranks filled in.
        /// </summary>
        private List<Interview> GetInterviewList(DataRow[] ApplicantRows, DataTable dtReportScore,string mainEliteName, string mainEliteValues)
        {
            List<Interview> interviewList = new List<Interview>();

            int totalCareer = 0;
            int totalLicense = 0;

            // The "경력많음" and "자격증" shares below divide by the whole round's totals, so both
            // are summed over every applicant of the round before any of them is scored. A blank
            // career adds nothing.
            foreach (DataRow row in ApplicantRows)
            {
                int.TryParse(row["career"].ToString(), out int months);
                totalCareer += months;

                // Only licence items whose number parses are counted, so "자격증:2" adds 2 and an
                // item with a non-numeric value adds nothing.
                foreach (string info in row["resumeInfo"].ToString().Split("/"))
                {
                    if (info.Contains("자격증") && Int32.TryParse(info.Replace("자격증:", "").Trim(), out int num))
                    {
                        totalLicense += num;
                    }
                }
            }

            foreach (DataRow row in ApplicantRows)
            {
                Interview interviewDto = new Interview();

                interviewDto.fIdx = row["f_idx"].ToString();
                interviewDto.interviewTitle = row["title"].ToString();
                // Keeps characters 2 through 9 of the value's text, so the text must be at least
                // 10 characters long or Substring throws. A text in yyyy-MM-dd form yields
                // yy-MM-dd.
                interviewDto.startDate = row["start_date"].ToString().Substring(2,8).Trim();
                interviewDto.endDate = row["end_date"].ToString().Substring(2,8).Trim();

                // A round with no elite values falls back to the caller's set, but only when a
                // caller name is given. Otherwise eliteName stays null and the applicant is left
                // unranked below.
                if (row["elite_value"].ToString() == "")
                {
                    if(mainEliteName != "")
                    {
                        interviewDto.eliteName = mainEliteName;
                        interviewDto.eliteValues = mainEliteValues;
                    }
                }
                else
                {              
                    interviewDto.eliteName = row["elite_name"].ToString();
                    interviewDto.eliteValues = row["elite_value"].ToString();
                }


                interviewDto.manager = row["manager"].ToString();
                // groupIdx is a display label, not an index: the two dates with dots instead of
                // dashes, the interview title and the manager. All rows of one round share it.
                interviewDto.groupIdx = $"{interviewDto.startDate.Replace("-", ".")}-{interviewDto.endDate.Replace("-", ".")}  인터뷰명: {interviewDto.interviewTitle} (담당자: {interviewDto.manager})";
                interviewDto.apIdx = row["ap_idx"].ToString();                
                // The site text "인재풀" is shown as "추천인재".
                interviewDto.site = row["apsite"].ToString().Replace("인재풀", "추천인재");
                interviewDto.name = row["name"].ToString();
                interviewDto.jobTitle = row["job_title"].ToString();
                interviewDto.phone = row["phone"].ToString();
                interviewDto.address = row["address"].ToString();
                
                interviewDto.career = row["career"].ToString();

                // intCareer stores a blank career as -1 and "0" as 0, which GetCareer shows as
                // "미입력" and "신입". Any other text must be an integer, or Convert.ToInt32 throws.
                if(row["career"].ToString() == "")
                {
                    interviewDto.intCareer = -1;
                }
                else if (row["career"].ToString() == "0")
                {
                    interviewDto.intCareer = 0;
                }
                else
                {
                    interviewDto.intCareer = Convert.ToInt32(row["career"]);
                }
                        


                // career first holds the raw text and is replaced here by GetCareer's formatted
                // string.
                interviewDto.career = GetCareer(interviewDto.intCareer);


                // A blank or "0" age leaves age at its default of 0.
                if(row["age"].ToString() != "" && row["age"].ToString() != "0")
                interviewDto.age = Convert.ToInt32(row["age"]);

                interviewDto.gender = row["gender"].ToString();
                interviewDto.hopeSalary = row["hopeSalary"].ToString();
                interviewDto.education = row["phone"].ToString();
                interviewDto.photo = row["photo"].ToString();

                // A blank photo is replaced by an icon here: a gender icon when gender is known,
                // otherwise the generic icon. A report thumbnail further down can replace either.
                if (interviewDto.photo == "" && !String.IsNullOrEmpty(interviewDto.gender))
                {
                    if (interviewDto.gender == "남")
                    {
                        interviewDto.photo = "pack://application:,,,/Images/Icon/man-large.png";
                    }
                    else if (interviewDto.gender == "여")
                    {
                        interviewDto.photo = "pack://application:,,,/Images/Icon/woman-large.png";
                    }
                    else
                    {
                        interviewDto.photo = "pack://application:,,,/Images/Icon/Person-large.png";
                    }
                }
                else if (interviewDto.photo == "")
                {
                    interviewDto.photo = "pack://application:,,,/Images/Icon/Person-large.png";
                }


                interviewDto.education = row["education"].ToString();
                interviewDto.school = row["school"].ToString();
                interviewDto.major = row["major"].ToString();
                if (!String.IsNullOrEmpty(row["resumeInfo"].ToString()))
                {
                    // resumeInfo is a "/"-separated list of "label:value" items. The checks run in
                    // order with continue, so each item is handled by the first label it contains,
                    // and a value that does not parse is stored as -1.
                    string[] strSplit = row["resumeInfo"].ToString().Split("/");
                    double parsed = 0;
                    foreach (string info in strSplit)
                    {
                        if (info.Contains("학교"))
                        {       
                            if(double.TryParse(info.Replace("학교:", "").Trim(), out parsed))
                            {
                                interviewDto.schoolScore = parsed;
                            }    
                            else
                            {
                                interviewDto.schoolScore = -1;
                            }
                                

                            continue;
                        }
                        if (info.Contains("학점"))
                        {
                            if (double.TryParse(info.Replace("학점:", "").Trim(), out parsed))
                            {
                                interviewDto.gradeScore = parsed;
                            }
                            else
                            {
                                interviewDto.gradeScore = -1;
                            }

                            continue;
                        }
                        if (info.Contains("만점"))
                        {
                            if (double.TryParse(info.Replace("만점:", "").Trim(), out parsed))
                            {
                                interviewDto.totalgradeScore = parsed;
                            }
                            else
                            {
                                interviewDto.totalgradeScore = -1;
                            }
                            

                            continue;
                        }
                        if (info.Contains("경력"))
                        {
                            // The "경력" item only marks career as present and its value is not
                            // read. careerScore takes intCareer, so a blank career gives -1 here,
                            // while the round total counted it as 0.
                            interviewDto.careerScore = interviewDto.intCareer;
                            
                            continue;
                        }
                        if (info.Contains("자격증"))
                        {
                            int num = 0;
                            // Unlike the round total, which skips an unparsable licence count,
                            // this stores it as -1.
                            if (Int32.TryParse(info.Replace("자격증:", "").Trim(), out num))
                            {
                                interviewDto.licenseScore = num;
                            }
                            else
                            {
                                interviewDto.licenseScore = -1;
                            }

                            continue;
                        }
                    }
                }



                interviewDto.fileName = row["ap_filename"].ToString();

                interviewDto.status = row["status"].ToString();

                // ai_result picks the path. "발송전" and a re-test request skip report lookup and
                // keyword scoring, so their totalScore stays 0 and they get no rank.
                string airesult = row["ai_result"].ToString();
                if (airesult == "발송전")
                {
                    interviewDto.ai_resultMessage = "발송전";
                }
                else if (airesult.Contains("재응시요청/"))
                {

                    interviewDto.ai_resultMessage = "재응시요청";
                    interviewDto.status = "재응시요청";
                    // For a re-test request, ai_result becomes name/ap_idx/original text.
                    interviewDto.ai_result = row["name"].ToString() + "/" + row["ap_idx"].ToString() + "/" + row["ai_result"].ToString();
                }
                else
                {

                    if (dtReportScore != null && dtReportScore.Rows.Count != 0)
                    {
                        DataRow dr = null;
                        // Matches the report row by old_ap_idx; if several rows match, the first
                        // is used.
                        dr = dtReportScore.Select("old_ap_idx = " + row["ap_idx"].ToString()).FirstOrDefault<DataRow>();

                        interviewDto.ai_result = airesult;

                        if (dr != null)
                        {
                            string photo = dr["photo"].ToString();
                            interviewDto.regDate = dr["reg_date"].ToString();

                            // The report text is read as a flat object: braces are removed, then
                            // the text is split on commas into "key":value items. Each item goes
                            // to the first key in the chain below that it contains.
                            string[] result = dr["result"].ToString().Replace("{", "").Replace("}", "").Split(',');

                            foreach (string a in result)
                            {
                                
                                
                                if (a.Contains("activity"))
                                {
                                    interviewDto.activity = GetScore(a, "activity");
                                    continue;
                                }
                                if (a.Contains("alacrity"))
                                {
                                    interviewDto.alacrity = GetScore(a, "alacrity");
                                    continue;
                                }
                                if (a.Contains("stability"))
                                {
                                    interviewDto.stability = GetScore(a, "stability");
                                    continue;
                                }
                                if (a.Contains("willpower"))
                                {
                                    interviewDto.willpower = GetScore(a, "willpower");
                                    continue;
                                }
                                if (a.Contains("attraction"))
                                {
                                    interviewDto.attraction = GetScore(a, "attraction");
                                    continue;
                                }
                                if (a.Contains("affirmative"))
                                {
                                    interviewDto.affirmative = GetScore(a, "affirmative");
                                    continue;
                                }
                                if (a.Contains("reliability"))
                                {
                                    interviewDto.reliability = GetScore(a, "reliability");
                                    continue;
                                }
                                if (a.Contains("aggressiveness"))
                                {
                                    interviewDto.aggressiveness = GetScore(a, "aggressiveness");
                                    continue;
                                }


                            }
                            // A non-empty report thumbnail file name replaces the photo or icon
                            // chosen above with an address on the media host.
                            if (photo != "")
                            {
                                interviewDto.photo = "https://media.photohost.example/" + photo;
                            }
                        }
                    }
                    else
                    {
                        interviewDto.ai_result = airesult;
                    }

                    // "분석불가" also sets the status. Otherwise the message follows
                    // ap_ai_result_check: "1" gives "보기" and anything else gives "미열람". Only these
                    // two messages make an applicant rankable.
                    if (airesult.Contains("분석불가"))
                    {
                        interviewDto.status = "A.I. 분석 불가";
                        interviewDto.ai_resultMessage = "분석불가";
                    }
                    else if (row["ap_ai_result_check"].ToString() != "1" || row["ap_ai_result_check"].ToString() == "")
                    {
                        interviewDto.ai_resultMessage = "미열람";
                    }
                    else
                    {
                        interviewDto.ai_resultMessage = "보기";
                    }


                    // eliteValues is a "/"-separated list of "keyword:weight" items. Items without
                    // exactly one ":" are skipped, and a weight that is not an integer makes
                    // Convert.ToInt32 throw. Each recognised keyword adds weighted points to
                    // totalScore, and unknown keywords add nothing. Scoring also runs for "분석불가"
                    // rows, whose trait values are 0 when no report row matched.
                    if (!String.IsNullOrEmpty(interviewDto.eliteValues))
                    {
                        foreach (string value in interviewDto.eliteValues.Split("/"))
                        {
                            string[] pair = value.Split(":");
                            if (pair.Length == 2)
                            {
                                string valueKeyword = pair[0];
                                int weight = Convert.ToInt32(pair[1]);


                                double baseScore = 0;
                                if (pair[0] == "적극성")
                                {
                                    // Trait values from GetScore are multiplied by 10 before the
                                    // weight. For example, a trait of 9 with weight 2 adds 180;
                                    // the other trait keywords below work the same way.
                                    baseScore = interviewDto.aggressiveness * 10;
                                    interviewDto.aggressivenessScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.aggressivenessScore;

                                    continue;
                                }
                                else if (pair[0] == "대응성")
                                {
                                    baseScore = interviewDto.alacrity * 10;
                                    interviewDto.alacrityScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.alacrityScore;

                                    continue;
                                }
                                else if (pair[0] == "고학력")
                                {
                                    // The raw school value is scaled by 100/1355, and the field is
                                    // then overwritten with the weighted result. For example, 271
                                    // gives 20, and with weight 3 that is 60. A repeated "고학력"
                                    // item would scale the already weighted value again.
                                    baseScore = interviewDto.schoolScore * 100 / 1355;
                                    interviewDto.schoolScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.schoolScore;

                                    continue;
                                }

                                else if (pair[0] == "안정성")
                                {
                                    baseScore = interviewDto.stability * 10;
                                    interviewDto.stabilityScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.stabilityScore;

                                    continue;
                                }
                                else if (pair[0] == "의지력")
                                {
                                    baseScore = interviewDto.willpower * 10;
                                    interviewDto.willpowerScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.willpowerScore;

                                    continue;
                                }
                                else if (pair[0] == "경력많음")
                                {
                                    // totalCareer is the career months of the whole round, so the
                                    // share does not depend on the row order.
                                    if (totalCareer != 0)
                                    {
                                        // careerScore holds intCareer only if resumeInfo had a
                                        // "경력" item; otherwise it is still 0 here. Example: 24
                                        // months with a round total of 48 gives 50, then times the
                                        // weight.
                                        baseScore = interviewDto.careerScore * 100 / totalCareer;
                                    }
                                    else
                                    {
                                        baseScore = 0;
                                    }

                                    // careerScore is overwritten with the weighted share, so after
                                    // this loop it no longer holds months.
                                    interviewDto.careerScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.careerScore;

                                    continue;
                                }
                                else if (pair[0] == "신뢰성")
                                {
                                    baseScore = interviewDto.reliability * 10;
                                    interviewDto.reliabilityScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.reliabilityScore;

                                    continue;
                                }
                                else if (pair[0] == "능동성")
                                {
                                    baseScore = interviewDto.activity * 10;
                                    interviewDto.activityScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.activityScore;

                                    continue;
                                }
                                else if (pair[0] == "고학점")
                                {
                                    // A missing or zero maximum defaults to 4.5. For example, 3.6
                                    // out of 4.5 gives 80, then times the weight; gradeScore is
                                    // overwritten with the result.
                                    if(interviewDto.totalgradeScore == 0)
                                    {
                                        interviewDto.totalgradeScore = 4.5;
                                    }

                                    baseScore = interviewDto.gradeScore * 100 / interviewDto.totalgradeScore;
                                    interviewDto.gradeScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.gradeScore;

                                    continue;
                                }
                                else if (pair[0] == "긍정성")
                                {
                                    baseScore = interviewDto.affirmative * 10;
                                    interviewDto.affirmativeScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.affirmativeScore;

                                    continue;
                                }
                                else if (pair[0] == "이미지")
                                {
                                    baseScore = interviewDto.attraction * 10;
                                    interviewDto.attractionScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.attractionScore;

                                    continue;
                                }
                                else if (valueKeyword == "자격증")
                                {
                                    
                                    // Same rule as career: totalLicense is the licence count of
                                    // the whole round.
                                    if(totalLicense != 0)
                                    {
                                        // Example: 2 licences out of a round total of 5 gives 40,
                                        // then times the weight. An unparsed count stored as -1
                                        // gives a negative share.
                                        baseScore = interviewDto.licenseScore * 100 / totalLicense;
                                    }
                                    else
                                    {
                                        baseScore = 0;
                                    }

                                    
                                    interviewDto.licenseScore = baseScore * weight;
                                    interviewDto.totalScore += interviewDto.licenseScore;

                                    continue;
                                }

                            }
                        }
                    }
                }


                interviewList.Add(interviewDto);

            }

            // OrderByDescending keeps query order for equal totals, so tied applicants stay in row
            // order.
            List<Interview> list = interviewList.OrderByDescending(x => x.totalScore).ToList();
            int cnt = 0;
            double beforeScore = double.NaN;
            double currentScore = 0;
            foreach (Interview interview in list)
            {
                currentScore = interview.totalScore;

                // Only applicants with a "보기" or "미열람" message and a keyword set take part in
                // ranking. The rest get an empty rank and do not change beforeScore or the
                // counter.
                if (interview.ai_resultMessage == "보기" || interview.ai_resultMessage == "미열람")
                {
                    if (!String.IsNullOrEmpty(interview.eliteName))
                    {
                        // Dense ranking: the counter moves only when the score differs from the
                        // previous ranked applicant, so equal totals share a rank. Example: totals
                        // 90, 90, 70 give ranks 1, 1, 2. beforeScore starts as NaN, which no total
                        // equals, so the first ranked applicant gets 1 even with a total of 0.
                        if (beforeScore != currentScore)
                        {
                            interview.rank = (cnt++).ToString();
                        }

                        beforeScore = interview.totalScore;
                        interview.rank = cnt.ToString();

                    }
                    else
                    {

                        interview.rank = "";
                    }
                }
                else
                {
                    interview.rank = "";
                }
            }


            return list;

        }

        /// <summary>
        /// Formats career months for display: 0 is "신입", -1 is "미입력", under 12 is "N개월", and
        /// anything else is whole years plus any leftover months. Example: 30 gives "2년 6개월" and 24
        /// gives "2년". Other negative values fall into the month branch.
        /// </summary>
        public string GetCareer(int value)
        {
            string outCareer = "미입력";

            if (value == 0)
            {
                outCareer = "신입";
            }
            else if (value == -1)
            {
                outCareer = "미입력";
            }
            else if (value < 12)
            {
                outCareer = value.ToString() + "개월";
            }
            else
            {
                outCareer = (value / 12).ToString() + "년";

                if (value % 12 != 0)
                {
                    outCareer = outCareer + " " + (value % 12).ToString() + "개월";
                }

            }


            return outCareer;
        }

        private double GetScore(string val, string keyword)
        {
            // Reads the number after the ':' of one "key":value item, strips quotes and divides it
            // by 5. Example: "activity":45 gives 9. An item that does not split into exactly two
            // parts, or whose value does not parse, gives 0.
            double result = 0;
            if (val.Split(':').Length == 2)
            {
                double.TryParse(val.Split(':')[1].ToString().Replace("\"", ""), out result);
                result /= 5;
            }

            return result;
        }
    }



    /// <summary>
    /// Carries one applicant row of an interview round to the display: applicant fields, AI report
    /// traits, keyword-weighted points and their total and rank.
    /// </summary>
    public class Interview
    {
        /// <summary>
        /// Display label built from the round's dates, title and manager, shared by all applicants
        /// of that round.
        /// </summary>
        public string groupIdx { get; set; }
        public string apIdx { get; set; }
        public string date { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string regDate { get; set; }
        public string eliteName { get; set; }
        public string eliteValues { get; set; }       
        public string jobTitle { get; set; }
        public string gender { get; set; }
        public string interviewTitle { get; set; }
        public string name { get; set; }
        public string address { get; set; }
        public string photo { get; set; }
        /// <summary>
        /// 0 when the age is blank or "0".
        /// </summary>
        public int age { get; set; }
        public string phone { get; set; }
        /// <summary>
        /// Career in months; -1 when blank.
        /// </summary>
        public int intCareer { get; set; }
        /// <summary>
        /// Formatted career text from GetCareer once the row is filled.
        /// </summary>
        public string career { get; set; }
        public string hopeSalary { get; set; }//희망연봉
        public string education { get; set; }//학력
        public string school { get; set; }
        public string major { get; set; }
        public string site { get; set; }
        public string status { get; set; }//진행상태
        public string ai_result { get; set; }//AI 분석 결과
        public string ai_resultMessage { get; set; }//AI 분석결과 공개 유무
        public string ai_reSend { get; set; }//재응시 유무
        public string manager { get; set; } //담당자



        public string fileName { get; set; }//파일명
        public string fIdx { get; set; }
        public string grade { get; set; }
        /// <summary>
        /// Dense rank within the round as text; empty when the applicant is not ranked.
        /// </summary>
        public string rank { get; set; }

        //  AI 분석결과(선택 키워드에 대한 총점)
        public double totalScore { get; set; }
        /// <summary>
        /// Report trait values, each the raw number divided by 5; 0 when no report row matched.
        /// </summary>
        public double activity { get; set; }
        public double alacrity { get; set; }
        public double stability { get; set; }
        public double willpower { get; set; }
        public double attraction { get; set; }
        public double affirmative { get; set; }
        public double reliability { get; set; }
        public double aggressiveness { get; set; }

        /// <summary>
        /// schoolScore, gradeScore, careerScore and licenseScore first hold raw resume values and
        /// then, once their keyword is scored, the weighted points.
        /// </summary>
        public double schoolScore { get; set; }  //고학력
        public double gradeScore { get; set; }    //고학점
        /// <summary>
        /// Maximum grade from resumeInfo; 4.5 is used when it is 0 at scoring time.
        /// </summary>
        public double totalgradeScore { get; set; }
        public double careerScore { get; set; }    //경력많음
        public double licenseScore { get; set; }    //자격증
        /// <summary>
        /// Weighted points per trait keyword: trait times 10 times weight.
        /// </summary>
        public double activityScore { get; set; }  //능동성
        public double alacrityScore { get; set; }  //대응성
        public double stabilityScore { get; set; }  //안정성
        public double willpowerScore { get; set; }   //의지력
        public double attractionScore { get; set; }     //이미지
        public double affirmativeScore { get; set; }   //긍정성
        public double reliabilityScore { get; set; }   //신뢰성
        public double aggressivenessScore { get; set; }  //적극성

    }
}
