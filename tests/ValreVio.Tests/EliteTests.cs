/*
 * Builds talent-pool applicants in the second database and checks how Job_Elite and Cal_AIReport
 * read and rank them. Applier writes one applicant across the member, file, résumé, applier and
 * report tables, linking rows by the ids that earlier inserts returned. ElitesOf adds three such
 * applicants under a unique name prefix and reads them back through GetEliteApplicantList. The
 * tests then check the mapped fields and the keyword rankings. The last test fills the résumé
 * detail tables itself and checks what GetResumeDetailInfo copies from them.
 */
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using ValreVio.Applicant;
using ValreVio.Elite;
using Xunit;

namespace ValreVio.Tests
{
    public class EliteTests
    {
        /// <summary>
        /// Parameters are named p0, p1, ... by position. The appended SELECT LAST_INSERT_ID() makes
        /// ExecuteScalar return the new row's id, so callers can link the next insert to it.
        /// </summary>
        static int Insert(string sql, params object[] values)
        {
            MySqlParameter[] ps = values.Select((v, i) => new MySqlParameter("p" + i, v)).ToArray();
            return SqlHelper.GetInstanceNewApp(true).ExecuteScalar(sql + "; SELECT LAST_INSERT_ID();", ps);
        }

        // One talent-pool applicant as the second database holds it: member, thumbnail, résumé with
        // its AI analysis, finished and shared application, and the interview report with its "sum".
        static void Applier(string name, string sum, int activity, double gradeSore, int schoolRank)
        {
            int mem = Insert("insert into iv_member (mem_name, mem_gender, mem_age, mem_tel, mem_career) values (@p0, '남', 29, '010-1234-5678', 3)", name);
            int file = Insert("insert into iv_file (file_save_name, file_type) values ('thumb.jpg', 'A')");
            // The grade and school rank are written as JSON strings, which GetResumeRanking later
            // reads by section and key, e.g. "edu" and "gradeSore".
            string analysis = "{\"edu\":{\"name\":\"한국대학교\",\"dep\":\"경영학\",\"gradeSore\":\"" + gradeSore + "\",\"schoolRank\":\"" + schoolRank + "\"}," +
                              "\"career\":{\"year\":\"2.5\"},\"license\":{\"count\":\"3\"}}";
            int res = Insert("insert into iv_resume (mem_idx, res_title, res_birth, res_gender, res_bohun_yn, res_military_type, res_military_start_date, res_military_end_date, res_intro_contents, res_analysis) " +
                             "values (@p0, '이력서', 1995, 'M', 'Y', '군필', '2015-01', '2016-10', '자기소개', @p1)", mem, analysis);
            int aidx = Insert("insert into iv_applier (mem_idx, res_idx, rec_idx, file_idx_thumb, app_iv_stat, app_type, app_share, app_reg_date) " +
                              "values (@p0, @p1, 7, @p2, 4, 'A', 1, now())", mem, res, file);
            Insert("insert into iv_report_result (applier_idx, que_type, repo_process, repo_analysis) values (@p0, 'T', 2, @p1)", aidx,
                   "{\"sum\": \"" + sum + "\", \"grade\": \"A\", \"activity\": \"" + activity + "\", \"alacrity\": \"70\", \"stability\": \"60\", \"willpower\": \"50\", " +
                   "\"attraction\": \"40\", \"affirmative\": \"30\", \"reliability\": \"20\", \"aggressiveness\": \"10\"}");
        }

        // Three applicants of this test, two above the score line of 80 and one below, read back
        // through the talent-pool query (other tests' applicants are left out).
        static List<Applicant.Applicant> ElitesOf(string prefix)
        {
            Applier(prefix + "A", "92.5", 80, 4.1, 2);
            Applier(prefix + "B", "85", 90, 3.5, 1);
            Applier(prefix + "C", "70", 95, 4.5, 1);
            // The prefix filter keeps only this call's applicants, since the shared database also
            // holds rows from other tests.
            return new Job_Elite(new List<Applicant.Applicant>()).GetEliteApplicantList()
                .Where(ap => ap.personalInfo.name.StartsWith(prefix)).ToList();
        }

        [Fact]
        public void EliteListTakesOnlyApplicantsAboveTheScoreLineWithTheirReports()
        {
            TestDb.Use();
            string prefix = TestDb.NewId("el");
            List<Applicant.Applicant> list = ElitesOf(prefix);

            // C is dropped because its sum of 70 is below 80, and A and B come back in the order
            // they were inserted.
            Assert.Equal(new[] { prefix + "A", prefix + "B" }, list.Select(ap => ap.personalInfo.name));
            Applicant.Applicant a = list[0];
            Assert.Equal("92.5", a.personalInfo.finalresult);
            // The member's gender '남' maps to 1.
            Assert.Equal(1, a.personalInfo.intGender);
            Assert.True(a.aIReportInfo.hasInfo);
            Assert.Equal("A", a.aIReportInfo.grade);
            // Each report value is read divided by 5: 92.5 / 5 = 18.5, 80 / 5 = 16 and 10 / 5 = 2.
            Assert.Equal(18.5, a.aIReportInfo.score);
            Assert.Equal(16, a.aIReportInfo.activity);
            Assert.Equal(2, a.aIReportInfo.aggressiveness);
            // the résumé and its analysis
            Assert.Equal(1995, a.personalInfo.birthYear);
            Assert.Equal("한국대학교", a.personalInfo.schoolName);
            // Career years in the analysis become months: 2.5 * 12 = 30.
            Assert.Equal(30, a.personalInfo.intCareer);
            Assert.Equal(4.1, a.personalInfo.score);
            Assert.Equal(3, a.personalInfo.licenseCnt);
            Assert.Equal("자기소개", a.coverLetterInfo.contents);
            // The 'Y' in res_bohun_yn gives the first preference, and the military type follows as
            // its own entry.
            Assert.Equal(new[] { "보훈", "군필" }, a.preferenceInfo.preferenceList.Select(p => p.title));
        }

        [Fact]
        public void ResumeRankingAndAIGradeRankTheApplicantsByKeyword()
        {
            TestDb.Use();
            string prefix = TestDb.NewId("rk");
            List<Applicant.Applicant> list = ElitesOf(prefix);
            Applicant.Applicant a = list[0], b = list[1];

            // a higher grade ranks higher; the best gets the applicant count and comes last
            Assert.Equal(new[] { b, a }, new Job_Elite(list).GetResumeRanking("edu", "gradeSore"));
            Assert.Equal(2, a.personalInfo.rankingScore);
            Assert.Equal(1, b.personalInfo.rankingScore);
            // for the school rank a smaller number is better
            Assert.Equal(new[] { a, b }, new Job_Elite(list).GetResumeRanking("edu", "schoolRank"));
            Assert.Equal(2, b.personalInfo.rankingScore);
            // an analysis without the value or without its whole section ranks 0, and an applicant
            // with no analysis drops the weight of the ranking before (A had 1)
            a.personalInfo.analysisResume = "";
            b.personalInfo.analysisResume = "{\"edu\":{\"name\":\"한국대학교\"}}";
            Assert.Equal(new[] { a, b }, new Job_Elite(list).GetResumeRanking("edu", "gradeSore"));
            Assert.Equal(new[] { 0.0, 0.0 }, list.Select(ap => ap.personalInfo.rankingScore));
            // Neither analysis has a career year, so both score 0 and keep their list order.
            Assert.Equal(new[] { a, b }, new Job_Elite(list).GetResumeRanking("career", "year"));

            // B's activity (90) beats A's (80): B first with the top rank score
            Assert.Equal(new[] { b, a }, new Cal_AIReport(list).AnalysisAIGrade("activity"));
            Assert.Equal(2, b.aIReportInfo.score);
            Assert.Equal(1, a.aIReportInfo.score);
        }

        [Fact]
        public void ResumeDetailInfoFillsSchoolCareerAndLicenceFromTheResumeTables()
        {
            TestDb.Use();
            int res = Insert("insert into iv_resume (res_title) values (@p0)", TestDb.NewId("rs"));
            Insert("insert into iv_resume_education (res_idx, res_edu_school, res_edu_school_type, res_edu_department, res_edu_score, res_edu_admission, res_edu_graduate, res_edu_graduate_type) " +
                   "values (@p0, '한국대학교', '대학교', '경영학', 3.85, '2014-03', '2018-02', '졸업')", res);
            // A row marked delyn 'Y' is skipped, which is why a single school is expected.
            Insert("insert into iv_resume_education (res_idx, res_edu_school, delyn) values (@p0, '지운학교', 'Y')", res);
            Insert("insert into iv_resume_career (res_idx, res_career_company_name, res_career_dept, res_career_join_date, res_career_leave_date, res_career_contents) " +
                   "values (@p0, '가나상사', '영업부', '2018-03', '2020-08', '영업관리')", res);
            Insert("insert into iv_resume_license (res_idx, res_license_name, res_license_public_org, res_license_level, res_license_obtain_date) values (@p0, '정보처리기사', '산업인력공단', '1급', '2017-05')", res);
            Insert("insert into iv_resume_language (res_idx, res_language_name, res_language_score, res_language_level, res_language_obtain_date) values (@p0, 'TOEIC', '900', '', '2019-01')", res);

            // Only resIdx is set, and GetResumeDetailInfo fills the rest from the résumé tables.
            Applicant.Applicant ap = new Applicant.Applicant { personalInfo = new PersonalInfo { resIdx = res } };
            new Job_Elite(new List<Applicant.Applicant> { ap }).GetResumeDetailInfo(ap);

            School school = Assert.Single(ap.schoolInfo.schoolList);
            // The admission and graduation dates are joined with "~".
            Assert.Equal("2014-03~2018-02", school.schooldate);
            Assert.Equal("졸업", school.status);
            Assert.Equal(3.85, ap.schoolInfo.grade);
            Assert.Equal("한국대학교", ap.personalInfo.schoolName);
            Assert.Equal("경영학", ap.personalInfo.schoolMajor);
            Career career = Assert.Single(ap.careerInfo.careerList);
            Assert.Equal("2018-03~2020-08", career.date);
            Assert.Equal("영업부", career.department);
            Assert.Equal("가나상사", ap.personalInfo.recentCompany);
            // Licences and language tests share one list, told apart by kind. A licence's result
            // is its level, while this language test, whose level is empty, shows its score of
            // 900.
            Assert.Equal(new[] { "자격증/면허증:정보처리기사:1급", "어학시험:TOEIC:900" },
                         ap.licenseInfo.licenseList.Select(l => l.kind + ":" + l.name + ":" + l.result));
        }
    }
}
