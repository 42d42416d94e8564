/*
 * Builds and enriches a list of applicant records straight from database queries.
 * GetEliteApplicantList first runs GetPersonalInfo, which appends one Applicant per applier row
 * that passes the filters, and then GetResumeInfo, which fills resume fields into entries already
 * in the list by matching resIdx, so the two must run in that order. The list is the one handed to
 * the constructor and is changed in place. GetResumeRanking scores that list from each entry's
 * stored resume analysis JSON and returns a new ordering, while GetResumeDetailInfo loads school,
 * career and license rows for one applicant on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Data;
using ValreVio.Applicant;
using Newtonsoft.Json.Linq;


namespace ValreVio.Elite
{
    class Job_Elite
    {
        /// <summary>
        /// Holds the caller's own list reference, so applicants appended by GetPersonalInfo appear
        /// in the caller's list too; a null list makes GetEliteApplicantList return null and both
        /// loaders return without querying.
        /// </summary>
        private List<Applicant.Applicant> _apList;  

        public Job_Elite(List<Applicant.Applicant> apList) { _apList = apList; }

        
        // Elite 도출
        public List<Applicant.Applicant> GetEliteApplicantList()
        {
            if(_apList == null)
            {
                return null;
            }
            // Resume enrichment only touches applicants already in the list, so personal rows must
            // be loaded first; each call appends again, so calling this twice duplicates entries.
            GetPersonalInfo();            
            GetResumeInfo();                    
            return _apList;
        }

        // 개인정보 및 AI자기소개서 분석
        public void GetPersonalInfo()
        {
            if(_apList == null)
            {
                return;
            }
            SqlHelper _sql = SqlHelper.GetInstanceNewApp(true);
            string sql = "";
            // Selects applier rows with status 4, shared, not deleted and not type B, joined to a
            // T-type report row with process 2 and a file row of type A. finalResult takes the
            // text after the last "sum": key up to the next comma and strips quotes and spaces;
            // for {"sum": "85", "grade": "A"} that gives 85. Only rows whose extracted value is
            // greater than 80 are kept, ordered by that value descending.
            sql = "select m.mem_name as name,  a.idx as aidx, a.app_reg_date as date, m.idx as memIdx, m.mem_gender as gender, m.mem_tel as phone, m.mem_email as email,  m.mem_pay as salary " +
                        ",  m.mem_education as education" +
                        ",  m.mem_address as address, m.mem_gender as gender " +
                            ",  m.mem_age as age" +
                            ",  m.mem_major as school" + 
                            ",  m.mem_career as career" +
                            ",  r.repo_analysis as result, r.repo_process as process, f.file_save_name as photo, a.app_like_count as like_cnt, a.rec_idx as recIdx, a.res_idx as resIdx, a.app_count as view_cnt " +
                            ", REPLACE(REPLACE(SUBSTRING_INDEX(SUBSTRING_INDEX(r.repo_analysis, '\"sum\":', -1), ',', 1), '\"', ''), ' ', '') as finalResult " +
                            ", (SELECT job_depth_text FROM iv_job_category WHERE job_depth_2 IS NULL AND job_depth_1 = (SELECT job_depth_1 FROM iv_job_category WHERE idx = a.job_idx)) category1 " +
                            ", (SELECT job_depth_text FROM iv_job_category WHERE idx = a.job_idx) category2 " +
                            ", (SELECT res_analysis FROM iv_resume WHERE idx = a.res_idx) analysis_resume " +
                            " from iv_member as m join iv_applier as a on a.mem_idx = m.idx " +
                            " join iv_report_result as r on a.idx = r.applier_idx" +
                            " join(select file_save_name, file_type, idx from iv_file ) as f on a.file_idx_thumb = f.idx" +
                            " where (a.app_iv_stat != 5 or a.app_iv_stat != -1)" +
                            " and a.app_iv_stat = 4" +
                            " and a.app_type != 'B'" +
                            " and a.delyn = 'N'" +
                            " and r.que_type = 'T'" +
                            " and r.repo_process = 2" +
                            " and f.file_type = 'A'" +
                            " and REPLACE(REPLACE(SUBSTRING_INDEX(SUBSTRING_INDEX(r.repo_analysis, '\"sum\":', -1), ',', 1), '\"', ''), ' ', '') > 80" +
                            " and(a.app_share != 0 )" +
                            " order by REPLACE(REPLACE(SUBSTRING_INDEX(SUBSTRING_INDEX(r.repo_analysis, '\"sum\":', -1), ',', 1), '\"', ''), ' ', '') desc ";
            // A null table leaves the list unchanged; an empty one simply adds nothing.
            DataTable table = _sql.ExecuteDataTable(sql);
            if(table == null)
            {
                return;
            }
            foreach(DataRow row in table.Rows)
            {
                Applicant.Applicant applicant = new Applicant.Applicant();
                PersonalInfo personalInfo = new PersonalInfo();
                AIReportInfo aIReportInfo = new AIReportInfo();

                // An empty age keeps the default; any other text goes through Convert.ToInt32.
                if (row["age"].ToString() != "") { personalInfo.age = Convert.ToInt32(row["age"]); }

                personalInfo.area = row["address"].ToString();
                personalInfo.applyDept = null;
                personalInfo.applyDate = row["date"].ToString();
                personalInfo.jobTitle = null;
                personalInfo.site = "인재풀";
                personalInfo.gubun = 3;
                // DataRow lookup by column name falls back to a case-insensitive match, so this
                // reads the finalResult alias.
                personalInfo.finalresult = row["finalresult"].ToString();

                string career = "";
                int val = 0;
                

                career = row["career"].ToString();
                // An empty career gives -1; any other text must parse as an integer or
                // Convert.ToInt32 throws and the exception leaves the whole load.
                if (career == null || career == "") val = -1;
                else val = Convert.ToInt32(career);
                personalInfo.phone = row["phone"].ToString();
                personalInfo.email = row["email"].ToString();
                personalInfo.graduation = row["education"].ToString();

                // Each id is assigned only when its text parses, so a null or non-numeric id
                // leaves the field at whatever PersonalInfo starts with.
                if (int.TryParse(row["memIdx"].ToString(), out val))
                {
                    personalInfo.memIdx = val;
                }

                if (int.TryParse(row["aidx"].ToString(), out val))
                {
                    personalInfo.recApplyIdx = val;
                }
                if (int.TryParse(row["recIdx"].ToString(), out val))
                {
                    personalInfo.recIdx = Convert.ToInt32(row["recIdx"]);                    
                }
                if (int.TryParse(row["resIdx"].ToString(), out val))
                {
                    personalInfo.resIdx = val;
                }

                personalInfo.name = row["name"].ToString();
                // The photo becomes the stored file name appended to a fixed media base address.
                personalInfo.photo = "https://media.example/" + row["photo"].ToString();
                personalInfo.hopeSalary = row["salary"].ToString();
                personalInfo.gender = row["gender"].ToString();

                //공통찌꺼기
                personalInfo.intGender = 0;
                // Gender text containing 남 gives 1, containing 여 gives 2, anything else stays 0;
                // GetResumeInfo maps its M code to the same values.
                if (personalInfo.gender.Contains("남")) personalInfo.intGender = 1;
                else if (personalInfo.gender.Contains("여")) personalInfo.intGender = 2;
                applicant.personalInfo = personalInfo;
                personalInfo.analysisResume = row["analysis_resume"].ToString(); // 스펙
                // The report JSON is read as flat text: braces are removed and the rest is split
                // on commas, so {"sum": "85", "grade": "A"} yields the pieces "sum": "85" and
                // "grade": "A". A value that itself contains a comma or colon splits differently.
                string values = row["result"].ToString();
                values = values.Replace("{", "");
                values = values.Replace("}", "");
                foreach (string detail in values.Split(','))
                {
                    // Keys are matched as substrings anywhere in the piece, and the first matching
                    // branch wins, so the order of these checks decides which field a piece fills.
                    if (detail.Contains("sum"))
                    {
                        aIReportInfo.score = GetScore(detail, "sum");
                    }
                    else if (detail.Contains("grade")) {
                        if (detail.Split(':').Length == 2)
                        {
                            // Takes the single character at index 2 of the value part: for
                            // "grade": "A" the part is space, quote, A, quote, so index 2 is A. A
                            // value part shorter than three characters throws.
                            aIReportInfo.grade = detail.Split(':')[1].ToString().Substring(2, 1);
                        }
                    }
                    else if (detail.Contains("activity"))
                    {
                        aIReportInfo.activity = GetScore(detail, "activity");
                    }
                    else if (detail.Contains("alacrity"))
                    {
                        aIReportInfo.alacrity = GetScore(detail, "alacrity");
                    }
                    else if (detail.Contains("stability"))
                    {
                        aIReportInfo.stability = GetScore(detail, "stability");
                    }
                    else if (detail.Contains("willpower"))
                    {
                        aIReportInfo.willpower = GetScore(detail, "willpower");
                    }
                    else if (detail.Contains("attraction"))
                    {
                        aIReportInfo.attraction = GetScore(detail, "attraction");
                    }
                    else if (detail.Contains("affirmative"))
                    {
                        aIReportInfo.affirmative = GetScore(detail, "affirmative");

                    }
                    else if (detail.Contains("reliability"))
                    {
                        aIReportInfo.reliability = GetScore(detail, "reliability");
                    }
                    else if (detail.Contains("aggressiveness"))
                    {
                        aIReportInfo.aggressiveness = GetScore(detail, "aggressiveness");
                    }
                }
                // Marked as present even when no key matched, leaving the scores at their
                // defaults.
                aIReportInfo.hasInfo = true;

                applicant.aIReportInfo = aIReportInfo;
                //공통찌꺼기
                applicant.schoolInfo = new SchoolInfo();
                applicant.careerInfo = new CareerInfo();
                applicant.licenseInfo = new LicenseInfo();
                _apList.Add(applicant);
            }            
        }

       // 인재풀 정보 조회
        public void GetResumeInfo()
        {
            if(_apList == null) { return; }

            // 인재정보 조회
            SqlHelper _sql = SqlHelper.GetInstanceNewApp(true);
            string sql = "";
            // Selects resumes that are not deleted and linked to a shared, status-4, non-B applier
            // row. The conditions on a turn the outer join into an inner one, since rows with no
            // applier fail them, and a resume linked to several applier rows comes back once per
            // link.
            sql = " select  rs.mem_idx as memIdx, rs.idx as resIdx" +
                "  ,  rs.res_title as res_title" +
                "  ,  rs.res_birth as res_birth" +
                "  ,  rs.res_gender as res_gender" +
                "  ,  rs.res_tel as res_tel" +
                "  ,  rs.res_email as res_email" +
                "  ,  rs.res_bohun_yn as res_bohun_yn" +
                "  ,  rs.res_military_type as res_military_type" +
                "  ,  rs.res_military_start_date as res_military_start_date" +
                "  ,  rs.res_military_end_date as res_military_end_date" +
                "  ,  rs.res_address as res_address, rs.res_address_detail as res_address_detail, rs.res_address_postcode as res_address_postcode" +
                "  ,  rs.res_intro_contents as res_intro_contents, rs.res_analysis as analysis" +
                "  FROM iv_resume as rs" +
                "  LEFT OUTER JOIN iv_applier as a on a.res_idx = rs.idx" +
                "  where  (a.app_iv_stat != 5 or a.app_iv_stat != -1)" +
                "  and a.app_iv_stat = 4" +
                "  and a.app_type != 'B'" +
                "  and a.delyn = 'N'" +
                "  and rs.delyn = 'N'" +
                "  and(a.app_share != 0) ";

            DataTable table = (_sql.ExecuteDataTable(sql));
            // No rows leaves every applicant unchanged.
            if (table == null || table.Rows.Count < 1) { return; }

            foreach (DataRow row in table.Rows)
            {
                // Each row is compared against every applicant by resIdx text, so the work grows
                // with rows times applicants; the break stops at the first applicant with the same
                // resIdx.
                foreach(var ap in _apList)
                {
                    if(ap.personalInfo.resIdx.ToString() == row["resIdx"].ToString()) //인재풀 이력서가 있으면..
                    {
                        int val = 0;
                        ap.personalInfo.resumeTitle = row["res_title"].ToString();
                        if (int.TryParse(row["resIdx"].ToString(),out val))
                        {
                            ap.personalInfo.resIdx = val;
                        }
                        // res_birth is kept only when it parses as a whole integer; anything else
                        // leaves birthYear as it was.
                        if (int.TryParse(row["res_birth"].ToString(), out val))
                        {
                            ap.personalInfo.birthYear = val;
                        }
                        // Gender from the resume is used only when the personal row gave none; any
                        // code other than M becomes 여 and 2.
                        if (string.IsNullOrEmpty(ap.personalInfo.gender) && !string.IsNullOrEmpty(row["res_gender"].ToString()))
                        {
                            ap.personalInfo.gender = row["res_gender"].ToString() == "M" ? "남" : "여";
                            ap.personalInfo.intGender = row["res_gender"].ToString() == "M" ? 1 : 2; 
                        }
                        if (!string.IsNullOrEmpty(row["res_address"].ToString()))
                        {
                            // The three parts are joined with single spaces and trimmed, so an
                            // empty detail and postcode drop the trailing spaces, but an empty
                            // middle part leaves two spaces inside, as in "addr  12345".
                            ap.personalInfo.address = string.Format("{0} {1} {2}", row["res_address"].ToString(), row["res_address_detail"].ToString(), row["res_address_postcode"].ToString());
                            ap.personalInfo.address = ap.personalInfo.address.Trim();
                        }

                        // Created before the analysis block so the contents assignment below
                        // always has an object to write to.
                        if(ap.coverLetterInfo == null) { ap.coverLetterInfo = new CoverLetterInfo(); }

                        //AI 분석 데이터
                        string analysis = row["analysis"].ToString();
                        // Each lookup below parses the analysis JSON again; text that is not valid
                        // JSON throws from JObject.Parse.
                        if (analysis != "")
                        {
                            ap.personalInfo.schoolName = GetResumeSingleValue(analysis, "edu", "name");
                            ap.personalInfo.schoolMajor = GetResumeSingleValue(analysis, "edu", "dep");
                            if (GetResumeSingleValue(analysis, "career", "year") != "")
                            {
                                // The analysis "year" value is in years. It is stored as
                                // rounded months: 2.5 years gives 30.
                                double years = Convert.ToDouble( GetResumeSingleValue(analysis, "career", "year"));
                                // Convert.ToInt32 rounds halves to the even neighbour, so 0.375
                                // years, which is 4.5 months, becomes 4.
                                ap.personalInfo.intCareer = Convert.ToInt32(years * 12);
                                ap.personalInfo.career = ap.personalInfo.GetCareerValue(ap.personalInfo.intCareer);
                            }
                            if (GetResumeSingleValue(analysis, "edu", "gradeSore") != "")
                            {
                                double gradeScore = Convert.ToDouble(GetResumeSingleValue(analysis, "edu", "gradeSore"));
                                ap.personalInfo.score = gradeScore;
                            }
                            if (GetResumeSingleValue(analysis, "license", "count") != "")
                            {
                                ap.personalInfo.licenseCnt = Convert.ToInt32(GetResumeSingleValue(analysis, "license", "count"));
                            }
                        }

                        // 자기소개서
                        ap.coverLetterInfo.contents = row["res_intro_contents"].ToString();
                        
                        // Preferences are built only once per applicant, so a later row for the
                        // same resume adds nothing here.
                        if (ap.preferenceInfo == null)
                        {                            
                            // 우대사항 보훈
                            PreferenceInfo preferenceInfo = new PreferenceInfo();
                            if (row["res_bohun_yn"].ToString() == "Y")
                            {
                                Preference pref = new Preference();
                                pref.title = "보훈";
                                pref.content = "보훈대상";
                                preferenceInfo.preferenceList.Add(pref);
                            }
                            // Military service is listed only for the exact text 군필, with the
                            // start and end dates joined by a tilde.
                            if (row["res_military_type"].ToString() == "군필")
                            {
                                Preference pref = new Preference();
                                pref.title = "군필";
                                pref.content = string.Format("{0}~{1}", row["res_military_start_date"].ToString(), row["res_military_end_date"].ToString());
                                preferenceInfo.preferenceList.Add(pref);
                            }
                            ap.preferenceInfo = preferenceInfo;                            
                        }                        
                        break;
                    }
                }
            }
        }


        // 인재풀에서 AI 분석 랭킹 가져오기
        public List<Applicant.Applicant> GetResumeRanking(string category, string value)
        {
            //데이터 파싱 
            foreach (var applicant in _apList)
            {
                // Applicants with no résumé analysis, or without this value in it, get 0 rather
                // than keeping the weight of an earlier ranking.
                applicant.personalInfo.rankingScore = 0;
                // An empty analysis leaves the score at 0.
                if (!string.IsNullOrEmpty(applicant.personalInfo.analysisResume))
                {
                    string values = applicant.personalInfo.analysisResume;
                    // Invalid JSON throws here before any lookup.
                    JObject root = JObject.Parse(values);
                    string single = GetResumeSingleValue(values, category, value);
                    if (single != "")
                    {
                        applicant.personalInfo.rankingScore = Convert.ToDouble(single);
                    }
                }
            }
            // 랭킹점수 부여
            List<Applicant.Applicant> tempList = null;
            // schoolRank is sorted ascending, so a smaller raw value ranks higher; every other
            // value is sorted descending.
            if (value != "schoolRank")
            {
                tempList = _apList.OrderByDescending(ap => ap.personalInfo.rankingScore).ToList();
            }
            else
            {
                tempList = _apList.OrderBy(ap => ap.personalInfo.rankingScore).ToList();
            }
            // Each nonzero score is replaced by Count minus its position among nonzero scores,
            // while zeros stay 0. Raw scores 90, 70, 0, 80 sort to 90, 80, 70, 0 and become 4, 3,
            // 2, 0; schoolRank values 3, 1, 0, 2 sort to 0, 1, 2, 3, so 0 stays and raw 1 gets 4,
            // raw 2 gets 3 and raw 3 gets 2.
            int rank = 0;
            foreach (var applicant in tempList)
            {
                if(applicant.personalInfo.rankingScore == 0)
                {
                    applicant.personalInfo.rankingScore = 0;
                }
                else
                {
                    applicant.personalInfo.rankingScore = tempList.Count - rank++;
                }                
            }


            // The result is sorted ascending on the new scores, so unranked applicants come first
            // and the best-ranked one last, as in 0, 2, 3, 4; ties keep the list's order and
            // _apList itself is not reordered.
            return _apList.OrderBy(ap => ap.personalInfo.rankingScore).ToList();
        }

        
        /// <summary>
        /// Reads root[category][keyword] as text from a JSON analysis. A missing category or
        /// keyword gives "".
        /// </summary>
        private string GetResumeSingleValue(string values, string category, string keyword)
        {
            string result = "";
            JObject root = JObject.Parse(values);            
            // A category that is present but holds anything other than an object, including a JSON
            // null, makes this cast throw.
            JObject sub = (JObject)root[category];
            if (sub != null && sub.ContainsKey(keyword))
            {
                // A string value comes back as its text without the surrounding quotes.
                result = sub[keyword].ToString();
            }
            return result;
        }

        // 인재풀 세부 정보 가져오기(이력서)
        public Applicant.Applicant GetResumeDetailInfo(Applicant.Applicant applicant)
        {
            // A null applicant returns null. Career loading copies intCareer, which GetResumeInfo
            // fills from the analysis, so totalmonths reflects it only after that method has run.
            if (applicant == null) { return null; }
            GetSchoolInfo(applicant);
            GetCareerInfo(applicant);
            GetLicenseInfo(applicant);
            return applicant;
        }

        /// <summary>
        /// Replaces the applicant's school info with rows from the resume's education table; a
        /// resIdx of 0 or no rows leaves an empty SchoolInfo in its place.
        /// </summary>
        private void GetSchoolInfo(Applicant.Applicant ap)
        {
            string sql = "";
            int resIdx = 0;
            SqlHelper _sql = SqlHelper.GetInstanceNewApp(true);
            SchoolInfo schoolInfo = new SchoolInfo();
            resIdx = ap.personalInfo.resIdx;
            if (resIdx != 0)
            {
                // 학력
                sql = "select res_edu_school as name, res_edu_score as score, res_edu_department as department, res_edu_admission as admission, res_edu_graduate as graduate" +
                        ", res_edu_school_type as type, res_edu_graduate_type as status " +
                        " from iv_resume_education where res_idx = '" + resIdx.ToString() + "' " +
                        " and delyn='N'";
                DataTable table = (_sql.ExecuteDataTable(sql));
                if (table != null && table.Rows.Count > 0)
                {
                    foreach (DataRow row in table.Rows)
                    {                        
                        ValreVio.Applicant.School school = new ValreVio.Applicant.School();
                        school.admissionDate = row["admission"].ToString();
                        school.graduationDate = row["graduate"].ToString();
                        school.schooldate = string.Format("{0}~{1}", school.admissionDate, school.graduationDate) ;
                        school.status = row["status"].ToString();
                        school.name = row["name"].ToString();                        
                        school.major= row["department"].ToString();
                        school.grade= row["score"].ToString();
                        schoolInfo.schoolList.Add(school);
                    }
                    // 공통찌꺼기
                    schoolInfo.name = schoolInfo.schoolList[0].name.ToString();
                    // An empty grade leaves the default; other text must parse as a double or this
                    // throws.
                    if(schoolInfo.schoolList[0].grade.ToString() != "") { schoolInfo.grade = Convert.ToDouble(schoolInfo.schoolList[0].grade); }
                    // The grade scale is fixed at 4.5 whatever the rows hold.
                    schoolInfo.totalScore = 4.5;
                    schoolInfo.major = schoolInfo.schoolList[0].major;
                    // Summary fields are copied to PersonalInfo only when schoolGb is still empty,
                    // and then they overwrite the school name and major taken from the analysis.
                    if(string.IsNullOrEmpty(ap.personalInfo.schoolGb))
                    {                        
                        ap.personalInfo.schoolGb = schoolInfo.name;
                        ap.personalInfo.schoolName = schoolInfo.name;
                        ap.personalInfo.schoolMajor = schoolInfo.major;
                    }
                }
            }
            ap.schoolInfo = schoolInfo;
        }

        /// <summary>
        /// Builds one list from two queries, licenses first and language tests after, each tagged
        /// by kind; a resIdx of 0 leaves it empty.
        /// </summary>
        private void GetLicenseInfo(Applicant.Applicant ap)
        {
            string sql = "";
            int resIdx = 0;
            SqlHelper _sql = SqlHelper.GetInstanceNewApp(true);
            LicenseInfo licenseInfo = new LicenseInfo();
            resIdx = ap.personalInfo.resIdx;

            if (resIdx != 0)
            {
                // 자격증
                sql = " select res_license_name as name, res_license_public_org as org, res_license_level as level, res_license_obtain_date as date " +
                        " from iv_resume_license where res_idx = '" + resIdx.ToString() + "'" +
                        " and delyn='N'";
                DataTable table = (_sql.ExecuteDataTable(sql));
                if (table != null && table.Rows.Count > 0)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        ValreVio.Applicant.License license = new ValreVio.Applicant.License();
                        license.date = row["date"].ToString();
                        license.kind = "자격증/면허증";
                        license.name = row["name"].ToString();
                        license.host = row["org"].ToString();
                        license.result = row["level"].ToString();
                        licenseInfo.licenseList.Add(license);
                    }
                }
                // Reuses the same list, so language entries follow the licenses.
                sql = " select res_language_name as name, res_language_score as score, res_language_level as level, res_language_obtain_date as date " +
                        " from iv_resume_language where res_idx = '" + resIdx.ToString() + "'" +
                        " and delyn='N'";
                table = (_sql.ExecuteDataTable(sql));
                if (table != null && table.Rows.Count > 0)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        ValreVio.Applicant.License license = new ValreVio.Applicant.License();
                        license.date = row["date"].ToString();
                        license.kind = "어학시험";
                        license.name = row["name"].ToString();                                                
                        // Score and level are joined with no separator, so 900 and an empty level
                        // give 900; no host is set for language entries.
                        license.result = row["score"].ToString() + row["level"].ToString();
                        licenseInfo.licenseList.Add(license);
                    }
                }
            }
            ap.licenseInfo = licenseInfo;
        }

        // 경력
        private void GetCareerInfo(Applicant.Applicant ap)
        {
            string sql = "";
            int resIdx = 0;
            SqlHelper _sql = SqlHelper.GetInstanceNewApp(true);
            CareerInfo careerInfo = new CareerInfo();
            resIdx = ap.personalInfo.resIdx;
            if (resIdx != 0)
            {
                sql = " select res_career_company_name as name, res_career_join_date as joindate, res_career_leave_date as leavedate, res_career_dept as dept" +
                        ",  res_career_contents as content " +
                        "  from iv_resume_career where res_idx = '" + resIdx.ToString() + "'" +
                        " and delyn='N'";
                DataTable table = (_sql.ExecuteDataTable(sql));
                if (table != null && table.Rows.Count > 0)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        ValreVio.Applicant.Career career = new ValreVio.Applicant.Career();
                        career.detail = row["content"].ToString();
                        career.date = string.Format("{0}~{1}", row["joindate"].ToString(), row["leavedate"].ToString());
                        career.company = row["name"].ToString();
                        career.department = row["dept"].ToString();
                        careerInfo.careerList.Add(career);
                    }
                    // 공통찌꺼기
                    careerInfo.totalmonths = ap.personalInfo.intCareer;
                    // Total months come from PersonalInfo rather than the rows, and the recent
                    // company is taken from the first returned row, which the query does not
                    // order.
                    ap.personalInfo.recentCompany = careerInfo.careerList[0].company.ToString();
                }
            }
            // With resIdx 0 or no rows an empty CareerInfo replaces the placeholder.
            ap.careerInfo = careerInfo;
        }

        /// <summary>
        /// Returns the part after the single colon with quotes removed, parsed and divided by 5:
        /// "sum": "85" gives 85 / 5 = 17. A piece without exactly one colon, or text that does not
        /// parse, gives 0.
        /// </summary>
        private double GetScore(string val, string keyword)
        {
            double result = 0;
            if(val.Split(':').Length == 2)
            {
                double.TryParse(val.Split(':')[1].ToString().Replace("\"", ""), out result);
                result = result / 5;
            }            
            return result;
        }
    }
}
