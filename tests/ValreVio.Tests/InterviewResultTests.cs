/*
 * Seeds interview rounds and applicants for one company in the first database, plus AI interview
 * reports in the second, and checks how InterviewResult.GetInterviewResultList merges them. Db1
 * and Db2 insert into the two databases and return the new row's id. Round adds a final_interview
 * row for an interview, and Ap adds an applicant to a round. Data's static user and company fields
 * are set before the list is read, since rows are chosen by company. A second test checks that
 * ExecuteReader returns the first row's value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using ValreVio.Applicant.Form;
using Xunit;

namespace ValreVio.Tests
{
    using Interview = ValreVio.Applicant.Form.Interview;

    public class InterviewResultTests
    {
        // the values go in as @p0, @p1, ...
        static MySqlParameter[] P(object[] values) => values.Select((v, i) => new MySqlParameter("p" + i, v)).ToArray();
        /// <summary>
        /// The two helpers differ only in which database they write to, and both return the last
        /// inserted id.
        /// </summary>
        static int Db1(string sql, params object[] values) => SqlHelper.GetInstance().ExecuteScalar(sql + "; select last_insert_id();", P(values));
        static int Db2(string sql, params object[] values) => SqlHelper.GetInstanceNewApp(true).ExecuteScalar(sql + "; select last_insert_id();", P(values));

        /// <summary>
        /// Every round gets the same fixed dates, so rounds are told apart only by their ids.
        /// </summary>
        static int Round(int c, int i) => Db1("insert into final_interview (i_idx, c_idx, f_start_date, f_end_date, f_manager) values (@p0, @p1, '2030-01-02 09:00:00', '2030-01-09 18:00:00', '담당')", i, c);

        static int Ap(int f, int c, object career, string info, string ai, int check, string photo, string gender) =>
            Db1("insert into applicant (f_idx, c_idx, ap_name, ap_career, ap_resume_info, ap_ai_result, ap_ai_result_check, ap_photo, ap_gender) values (@p0, @p1, '지원자', @p2, @p3, @p4, @p5, @p6, @p7)", f, c, career, info, ai, check, photo, gender);

        [Fact]
        public void ListsTheCompanysApplicantsPerRoundWithScoresRanksAndPaging()
        {
            TestDb.Use();
            // A random company id high in the int range keeps these rows apart from other runs.
            // The upper bound leaves room for other = c + 1.
            int c = Random.Shared.Next(1_000_000_000, int.MaxValue - 1), other = c + 1;
            Data.UserID = TestDb.NewId("iv");
            Data.CompanyID = c.ToString();
            Data.UserLevel = 1;

            // The weights here are 2 for 적극성 and 1 each for 경력많음 and 자격증.
            int e = Db1("insert into elite (c_idx, e_category, e_values, e_rep) values (@p0, '개발', '적극성:2/경력많음:1/자격증:1', 0)", c);
            int withElite = Db1("insert into interview (c_idx, i_title, e_idx) values (@p0, '면접', @p1)", c, e);
            int noElite = Db1("insert into interview (c_idx, i_title) values (@p0, '면접2')", c);

            int f1 = Round(c, withElite);
            int a1 = Ap(f1, c, 24, "경력:24/자격증:1", "https://report.example/a1", 1, "", "남");
            int a2 = Ap(f1, c, 72, "경력:72/자격증:3", "https://report.example/a2", 0, "https://photo.example/a2.jpg", "여");
            // A null career and the "발송전" result stand for an applicant with no career entered and
            // no report sent yet.
            int a3 = Ap(f1, c, DBNull.Value, "", "발송전", 0, "", "");
            int f2 = Round(c, noElite);
            int a4 = Ap(f2, c, 0, "자격증:2", "https://report.example/a4", 1, "", "");
            int f3 = Round(c, withElite);
            int a5 = Ap(f3, c, 12, "", "발송전", 0, "", "여");
            int f4 = Round(c, withElite);
            int a6 = Ap(f4, c, 0, "", "https://report.example/a6", 0, "", "");
            int fOther = Round(other, withElite);
            int aOther = Ap(fOther, other, 24, "경력:24", "https://report.example/x", 1, "", "");

            int file = Db2("insert into iv_file (file_save_name, file_type) values ('thumb.jpg', 'A')");
            // State 3 lets this report join a1 through the suggest table, and its aggressiveness
            // of 45 becomes a1's 적극성 score.
            int applier = Db2("insert into iv_applier (file_idx_thumb, app_iv_stat, app_reg_date) values (@p0, 3, now())", file);
            Db2("insert into iv_report_result (applier_idx, que_type, repo_analysis) values (@p0, 'T', '{\"aggressiveness\":\"45\",\"activity\":\"30\"}')", applier);
            Db2("insert into iv_company_suggest_applicant (app_idx, old_ap_idx) values (@p0, @p1)", applier, a1);
            // an interview in state 5 is left out: its report is not merged
            int left = Db2("insert into iv_applier (file_idx_thumb, app_iv_stat, app_reg_date) values (@p0, 5, now())", file);
            Db2("insert into iv_report_result (applier_idx, que_type, repo_analysis) values (@p0, 'T', '{\"aggressiveness\":\"45\"}')", left);
            Db2("insert into iv_company_suggest_applicant (app_idx, old_ap_idx) values (@p0, @p1)", left, a2);

            // the second round's interview has no 인재상: the representative one passed in is used
            var dao = new InterviewResult();
            // The first two arguments ask for 15 rounds from offset 0, which covers all four of
            // this company's rounds. The last two are the representative 인재상 name and values.
            List<Interview> all = dao.GetInterviewResultList(15, 0, "대표", "자격증:1");
            // Rows come out round by round in ascending id order, and the other company's
            // applicant is left out.
            Assert.Equal(new[] { a1, a2, a3, a4, a5, a6 }.Select(x => x.ToString()), all.Select(x => x.apIdx));
            Assert.DoesNotContain(all, x => x.apIdx == aOther.ToString());

            // 적극성 45 / 5 * 10 * 2 = 180; career and licence shares of the round's totals (96 months, 4 licences)
            Interview i1 = all[0], i2 = all[1], i3 = all[2], i4 = all[3];
            // a1 totals 180 + 25 + 25 = 230. a2 has no merged report, so it totals 0 + 75 + 75 =
            // 150.
            Assert.Equal(new double[] { 180, 25, 25, 230 }, new[] { i1.aggressivenessScore, i1.careerScore, i1.licenseScore, i1.totalScore });
            Assert.Equal(new double[] { 0, 75, 75, 150 }, new[] { i2.aggressivenessScore, i2.careerScore, i2.licenseScore, i2.totalScore });
            // a round's first ranked applicant gets rank 1 even with a total of 0
            Assert.Equal(new[] { "1", "2", "", "1", "1" }, new[] { i1.rank, i2.rank, i3.rank, i4.rank, all[5].rank });
            // A checked report reads "보기", an unchecked one reads "미열람", and "발송전" passes through
            // unchanged.
            Assert.Equal(new[] { "보기", "미열람", "발송전" }, new[] { i1.ai_resultMessage, i2.ai_resultMessage, i3.ai_resultMessage });
            // Career months become whole years: 24 gives 2년, 72 gives 6년, and null gives "미입력".
            Assert.Equal(new[] { "2년", "6년", "미입력" }, new[] { i1.career, i2.career, i3.career });
            Assert.Equal("대표", i4.eliteName);

            // a report thumbnail, the applicant's own photo, an icon only for a blank one
            Assert.Equal("https://media.photohost.example/thumb.jpg", i1.photo);
            Assert.Equal("https://photo.example/a2.jpg", i2.photo);
            // With a blank photo the icon follows the gender: none gives the person icon and "여"
            // gives the woman icon.
            Assert.Equal("pack://application:,,,/Images/Icon/Person-large.png", i3.photo);
            Assert.Equal("pack://application:,,,/Images/Icon/woman-large.png", all[4].photo);

            // pages are rounds, newest first; a page past the last round is empty
            Assert.Equal(new[] { a5.ToString() }, dao.GetInterviewResultList(1, 1).Select(x => x.apIdx));
            // Two rounds from offset 2 give f2 and f1, listed with f1's applicants first.
            Assert.Equal(new[] { f1, f1, f1, f2 }.Select(x => x.ToString()), dao.GetInterviewResultList(2, 2).Select(x => x.fIdx));
            // Past the last round the method returns null, not an empty list.
            Assert.Null(dao.GetInterviewResultList(1, 4));
        }

        [Fact]
        public void ExecuteReaderGivesTheFirstRowSoTheReTestLookupGetsTheNewest()
        {
            TestDb.Use();
            int old = Random.Shared.Next(1_000_000_000, int.MaxValue);
            foreach (int app in new[] { 5, 9, 7 })
            {
                Db2("insert into iv_company_suggest_applicant (app_idx, old_ap_idx) values (@p0, @p1)", app, old);
            }

            SqlHelper db = SqlHelper.GetInstanceNewApp(true);
            // Of the three rows only the first is returned, which is 9 under the descending order.
            Assert.Equal("9", db.ExecuteReader("select app_idx from iv_company_suggest_applicant where old_ap_idx='" + old + "' order by app_idx desc"));
        }
    }
}
