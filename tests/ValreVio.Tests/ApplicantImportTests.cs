/*
 * Checks the résumé scoring and the job-site parsers of the applicant import. Fill empties a
 * report_* table in the second database and reinserts its rows in rank order. Person builds an
 * applicant holding only personal data, so any section left null stands for a résumé that lacks
 * it. The scoring tests run Cal_School, Cal_Career or Cal_License and compare the returned name
 * order with each applicant's score. In every full-order check, scores fall from the count of
 * ranked applicants down to 1. The parser tests load hand-written HTML and check which fields
 * Job_Saramin and Job_JobKorea copy into the applicant.
 */
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using ValreVio.Applicant;
using Xunit;
using Ap = ValreVio.Applicant.Applicant;

namespace ValreVio.Tests
{
    /// <summary>
    /// The résumé analysis (Cal_School, Cal_Career, Cal_License against the report_* tables of the
    /// second database) and the job-site parsers, on pages written here in the shape the sites send.
    /// </summary>
    public class ApplicantImportTests
    {
        // report_* rows are read unordered and their position is the rank: the table is emptied and
        // filled in rank order (no other tests use these tables).
        static void Fill(string table, string columns, params object[][] rows)
        {
            // Parameters are named p0, p1 and so on by position, so every row must carry one value
            // per listed column. Each insert must affect exactly one row.
            TestDb.Use();
            SqlHelper db = SqlHelper.GetInstanceNewApp();
            db.ExecuteNonQuery("DELETE FROM " + table);
            foreach (object[] row in rows)
                Assert.Equal(1, db.ExecuteNonQuery("INSERT INTO " + table + " (" + columns + ") VALUES (" + string.Join(", ", row.Select((v, i) => "@p" + i)) + ")",
                    row.Select((v, i) => new MySql.Data.MySqlClient.MySqlParameter("p" + i, v)).ToArray()));
        }

        /// <summary>
        /// Only licenseList is initialised. schoolInfo, careerInfo and licenseInfo stay null until
        /// a test or parser sets them.
        /// </summary>
        static Ap Person(string name, int recApplyIdx) =>
            new Ap { personalInfo = new PersonalInfo { name = name, recApplyIdx = recApplyIdx, licenseList = new List<string>() } };

        /// <summary>
        /// Joins the names with commas, so an order compares as a single string such as "C,B,A".
        /// </summary>
        static string Names(IEnumerable<Ap> list) => string.Join(",", list.Select(ap => ap.personalInfo.name));

        [Fact]
        public void SchoolsRankByDegreeThenTableRowAndGradesByTheTableOfTheirScale()
        {
            // Column a1 holds the row number, a2 the Korean name and a3 the English name.
            // Applicant names only need to contain a table name, as "고려대학교" contains "고려대".
            Fill("report_school", "a1, a2, a3", new object[] { 1, "서울대", "Harvard" }, new object[] { 2, "연세대", "Stanford" }, new object[] { 3, "고려대", "Yale" });
            Fill("report_grade", "a1, a2, a3, a4", new object[] { 4.0, 4.3, 4.5, 100 }, new object[] { 3.5, 3.8, 4.0, 90 }, new object[] { 3.0, 3.3, 3.5, 80 });
            Ap a = Person("A", 1), b = Person("B", 2), c = Person("C", 3), d = Person("D", 4);
            a.schoolInfo = new SchoolInfo { name = "고려대학교", grade = 3.5, totalScore = 4.0 };
            b.schoolInfo = new SchoolInfo { name = "서울대학교 (서울캠퍼스)", grade = 4.3, totalScore = 4.3 };
            // The name carries a graduate-school (master's) marker, which puts C first below even
            // though 연세대 is the table's second row.
            c.schoolInfo = new SchoolInfo { name = "연세대학교 대학원(석사)", grade = 3.5, totalScore = 4.5 };
            Cal_School cal = new Cal_School(new List<Ap> { a, b, c, d });

            // a master's degree ranks above every bachelor's; D has no school section and is left out
            Assert.Equal("C,B,A", Names(cal.AnalysisSchool()));
            // D is missing from the result, so the three ranked applicants score 3, 2 and 1 in
            // result order.
            Assert.Equal(new double[] { 3, 2, 1 }, new[] { c, b, a }.Select(ap => ap.schoolInfo.score));
            Assert.Null(d.schoolInfo);

            // 3.5/4.0 is the second row of a1, 4.3/4.3 the first of a2, 3.5/4.5 the third of a3
            Assert.Equal("B,A,C", Names(cal.AnalysisSchoolGrade()));
            // AnalysisSchoolGrade overwrites the same score field: B's row 1 (100 points), A's row
            // 2 (90) and C's row 3 (80) give 3, 2 and 1.
            Assert.Equal(new double[] { 3, 2, 1 }, new[] { b, a, c }.Select(ap => ap.schoolInfo.score));

            // a name inside an earlier, longer table entry takes its own row's rank
            Fill("report_school", "a1, a2, a3", new object[] { 1, "대구가톨릭대", "BritishColumbia" }, new object[] { 2, "가톨릭대", "Columbia" });
            Ap e = Person("E", 5), f = Person("F", 6), g = Person("G", 7);
            e.schoolInfo = new SchoolInfo { name = "가톨릭대학교" };
            f.schoolInfo = new SchoolInfo { name = "Columbia 대학교" };
            g.schoolInfo = new SchoolInfo { name = "대구가톨릭대학교" };
            new Cal_School(new List<Ap> { e, f, g }).AnalysisSchool();
            // "가톨릭대학교" also lies inside row 1's "대구가톨릭대", yet E scores 2 like F's "Columbia",
            // while G, which matches row 1, scores 3.
            Assert.Equal(new double[] { 2, 2, 3 }, new[] { e, f, g }.Select(ap => ap.schoolInfo.score));
        }

        [Fact]
        public void FormerEmployersAddTheirTableRankAndApplicantsWithoutCareersAreLeftOut()
        {
            // Only a2 (Korean) and a3 (English) are filled. Row order gives the points: row 1 is
            // worth 3, row 2 is worth 2 and row 3 is worth 1.
            Fill("report_company", "a2, a3", new object[] { "가나전자", "Alpha" }, new object[] { "다라전자", "Beta" }, new object[] { "마바자동차", "Gamma" });
            Ap a = Person("A", 1), b = Person("B", 2), c = Person("C", 3), d = Person("D", 4);
            a.careerInfo = new CareerInfo { careerList = { new Career { company = "다라전자" } } };
            b.careerInfo = new CareerInfo { careerList = { new Career { company = "가나전자" }, new Career { company = "Alpha" } } };
            c.careerInfo = new CareerInfo { careerList = { new Career { company = "Gamma" }, new Career { company = "무명상사" } } };

            // Korean names rank in a2, English names in a3: B 3+3, A 2, C 1
            Assert.Equal("B,A,C", Names(new Cal_Career(new List<Ap> { a, b, c, d }).AnalysisFormerCompany()));
            Assert.Equal(new[] { 3, 2, 1 }, new[] { b, a, c }.Select(ap => ap.careerInfo.score));
            // rankedCompanyList keeps only the employers found in the table, in career order, so
            // C's "무명상사" is dropped.
            Assert.Equal(new[] { "가나전자", "Alpha" }, b.careerInfo.rankedCompanyList);
            Assert.Equal(new[] { "Gamma" }, c.careerInfo.rankedCompanyList);
            Assert.Null(d.careerInfo);

            // a name inside an earlier, longer table entry takes its own row's rank
            Fill("report_company", "a2, a3", new object[] { "가나전자서비스", "AlphaOne" }, new object[] { "가나전자", "Alpha" });
            Ap e = Person("E", 5), f = Person("F", 6), g = Person("G", 7);
            e.careerInfo = new CareerInfo { careerList = { new Career { company = "가나전자" } } };
            f.careerInfo = new CareerInfo { careerList = { new Career { company = "Alpha" } } };
            g.careerInfo = new CareerInfo { careerList = { new Career { company = "가나전자서비스" } } };
            new Cal_Career(new List<Ap> { e, f, g }).AnalysisFormerCompany();
            // E's "가나전자" sits inside row 1's "가나전자서비스" but still takes row 2's score, matching F's
            // "Alpha" on the same row.
            Assert.Equal(new[] { 2, 2, 3 }, new[] { e, f, g }.Select(ap => ap.careerInfo.score));
        }

        [Fact]
        public void LanguageTestsScoreByScoreBandOrExactGrade()
        {
            // a band may have spaces around "~" or an open lower side
            Fill("report_language_license", "a1, a2, a3", new object[] { "TOEIC", "900~990", 30 }, new object[] { "TOEIC", "800 ~ 899", 20 }, new object[] { "JPT", "1급", 10 },
                new object[] { "TOEIC", "~799", 5 });
            Ap a = Person("A", 1), b = Person("B", 2), c = Person("C", 3), d = Person("D", 4), e = Person("E", 5), f = Person("F", 6);
            a.licenseInfo = new LicenseInfo { licenseList = { new License { kind = "어학시험", name = "JPT", result = "1급" } } };
            b.licenseInfo = new LicenseInfo { licenseList = { new License { kind = "어학시험", name = "TOEIC", result = "950점" } } };
            c.licenseInfo = new LicenseInfo { licenseList = { new License { kind = "어학시험", name = "TOEIC", result = "850점" } } };
            e.licenseInfo = new LicenseInfo { licenseList = { new License { kind = "어학시험", name = "TOEIC", result = "700점" } } };
            // a result with "점" but no score reads as 0
            f.licenseInfo = new LicenseInfo { licenseList = { new License { kind = "어학시험", name = "JPT", result = "점수 미기재" } } };

            // B (950) falls in 900~990 for 30 points, C (850) in "800 ~ 899" for 20, A matches
            // "1급" exactly for 10, E (700) in "~799" for 5, and F gets 0. D has no licence section
            // and is left out.
            Assert.Equal("B,C,A,E,F", Names(new Cal_License(new List<Ap> { a, b, c, d, e, f }).AnalysisLanguageLicense()));
            Assert.Equal(new[] { 30, 20, 10, 5, 0 }, new[] { b, c, a, e, f }.Select(ap => ap.licenseInfo.lanScore));
            // lanScore keeps the table points, while score is the rank from 5 down to 1 among the
            // five ranked applicants.
            Assert.Equal(new[] { 5, 4, 3, 2, 1 }, new[] { b, c, a, e, f }.Select(ap => ap.licenseInfo.score));
            Assert.Null(d.licenseInfo);
        }

        /// <summary>
        /// Loads an HTML string with HtmlAgilityPack, so each parser test works on a fixed page
        /// with no network access.
        /// </summary>
        static HtmlDocument Page(string html)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            return doc;
        }

        [Fact]
        public void SaraminResumeSectionsGoIntoTheApplicant()
        {
            // the "html" fragment of the résumé the Saramin API answers with
            HtmlDocument doc = Page(@"
<div class='my_data'><ul><li class='tel'> 02-123-4567 </li><li class='address'> 서울시 강남구 </li></ul></div>
<table><caption>개인 학력</caption><tbody>
  <tr><td>2010.03 ~ 2014.02</td><td>졸업</td><td>서울대학교</td><td>경영학</td><td>3.8/4.5</td></tr></tbody></table>
<table><caption>개인 경력</caption><tbody>
  <tr><td>2015.01 ~ 2018.12</td><td>가나전자</td><td>영업팀</td><td>서울</td><td>4,000만원</td></tr>
  <tr><td colspan='5'><span class='ico_point'></span> 해외 영업 담당 </td></tr></tbody></table>
<table><caption>자격증/어학/수상내역</caption><tbody>
  <tr><td>2016.05</td><td>자격증/면허증</td><td>정보처리기사</td><td>한국산업인력공단</td><td>최종합격</td></tr></tbody></table>
<div class='my_letter_view'>성장과정 &lt;요약&gt;</div>
<div class='my_letter_view'>지원동기</div>");
            Ap ap = Person("홍길동", 7);
            ap.personalInfo.schoolName = "서울대학교";
            Job_Saramin saramin = new Job_Saramin();
            saramin.GetPersonalInfo(doc, ap);
            saramin.GetSchoolInfo(doc, ap);
            saramin.GetCareerInfo(doc, ap);
            saramin.GetLicenseInfo(doc, ap);
            saramin.GetCoverLetterInfo(doc, ap);

            // The list items carry surrounding spaces, and the test expects them trimmed.
            Assert.Equal(("02-123-4567", "서울시 강남구"), (ap.personalInfo.tell, ap.personalInfo.address));
            School school = Assert.Single(ap.schoolInfo.schoolList);
            // The "2010.03 ~ 2014.02" period is split into admission and graduation dates, while
            // the career period below stays whole.
            Assert.Equal(("2010.03", "2014.02", "졸업", "서울대학교", "경영학", "3.8/4.5"),
                (school.admissionDate, school.graduationDate, school.status, school.name, school.major, school.grade));
            Assert.Equal("서울대학교", ap.schoolInfo.name);
            // The colspan row after a career becomes that career's trimmed detail text, not a
            // second career, as Assert.Single requires.
            Career career = Assert.Single(ap.careerInfo.careerList);
            Assert.Equal(("2015.01 ~ 2018.12", "가나전자", "영업팀", "서울", "4,000만원", "해외 영업 담당"),
                (career.date, career.company, career.department, career.area, career.salary, career.detail));
            License license = Assert.Single(ap.licenseInfo.licenseList);
            Assert.Equal(("2016.05", "자격증/면허증", "정보처리기사", "한국산업인력공단", "최종합격"),
                (license.date, license.kind, license.name, license.host, license.result));
            // every cover-letter block is kept
            Assert.Equal("성장과정 <요약>\r\n\r\n지원동기", ap.coverLetterInfo.contents);

            // a résumé without these sections records them as empty, so they are not fetched again
            Ap empty = Person("김철수", 8);
            doc = Page("<div class='resume'></div>");
            saramin.GetSchoolInfo(doc, empty);
            saramin.GetCareerInfo(doc, empty);
            saramin.GetLicenseInfo(doc, empty);
            // Saramin records missing sections as present but empty (hasInfo false, or an empty
            // licence list), unlike JobKorea below, which leaves them null.
            Assert.False(empty.schoolInfo.hasInfo);
            Assert.False(empty.careerInfo.hasInfo);
            Assert.Empty(empty.licenseInfo.licenseList);
        }

        [Fact]
        public void JobKoreaSchoolListComesFromTheEducationSection()
        {
            HtmlDocument doc = Page(@"
<div class='base education'><div class='list list-education'>
  <div class='item'><div class='term'>2014.03 ~ 2018.02</div><div class='state'>졸업</div>
    <div class='name'>연세대학교</div><div class='line'>컴퓨터공학</div><div class='value'>3.9/4.5</div></div>
  <div class='item'><div class='term'>2011.03 ~ 2014.02</div><div class='state'>졸업</div>
    <div class='name'>한국고등학교</div><div class='line'>이과</div></div>
</div></div>");
            Ap ap = Person("이영희", 9);
            ap.personalInfo.schoolName = "연세대학교";
            ap.personalInfo.schoolGb = "대학교(4년)";
            ap.personalInfo.score = 3.9;
            ap.personalInfo.totalScore = 4.5;
            Job_JobKorea jobKorea = new Job_JobKorea();
            jobKorea.GetSchoolInfo(doc, ap);

            // These summary fields must equal the personalInfo values set just above, while
            // schoolList comes from the page.
            Assert.Equal(("연세대학교", "대학교(4년)", 3.9, 4.5), (ap.schoolInfo.name, ap.schoolInfo.status, ap.schoolInfo.grade, ap.schoolInfo.totalScore));
            Assert.Equal(2, ap.schoolInfo.schoolList.Count);
            School first = ap.schoolInfo.schoolList[0], second = ap.schoolInfo.schoolList[1];
            Assert.Equal(("2014.03", "2018.02", "졸업", "연세대학교", "컴퓨터공학", "3.9/4.5"),
                (first.admissionDate, first.graduationDate, first.status, first.name, first.major, first.grade));
            // The second item has no value div, so its grade stays null rather than empty.
            Assert.Equal(("한국고등학교", (string)null), (second.name, second.grade));

            // a résumé with no education section leaves schoolInfo unset (Cal_School then skips it)
            Ap none = Person("박민수", 10);
            jobKorea.GetSchoolInfo(Page("<div class='base career'></div>"), none);
            // No "education" block means GetSchoolInfo leaves schoolInfo null instead of creating
            // an empty one.
            Assert.Null(none.schoolInfo);

            // with no applicant list loaded (here: no browser) there is no résumé document
            Assert.Null(jobKorea.GetResumeHtmlDoc(ap));
        }

        [Fact]
        public void SaraminSummaryPutsTheApplicantIntoTheChartBands()
        {
            Ap ap = Person("최지우", 11);
            ap.personalInfo.age = 33;
            ap.personalInfo.intCareer = 30;
            ap.personalInfo.intGender = 2;
            ap.personalInfo.licenseList = new List<string> { "정보처리기사", "TOEIC" };
            ap.personalInfo.hopeSalary = "3,000~3,500만원";
            ap.personalInfo.lastSalary = "2,800만원";
            Job_Saramin saramin = new Job_Saramin();
            saramin.GetSummaryInfo(ap);

            SummaryInfo s = ap.summaryInfo;
            // 31-35 years, 25-36 months, 여, 2 licences, from 3000 (3000-3500), 2800 (2500-3000)
            Assert.Equal((4, 3, 2, 2, 4, 3), (s.age, s.career, s.gender, s.license, s.hopeSalary, s.lastSalary));
            // GetSalaryConvertValue turns band numbers 4 and 3 back into their range text.
            Assert.Equal(("3000~3500만원", "2500~3000만원"), (s.GetSalaryConvertValue(s.hopeSalary), s.GetSalaryConvertValue(s.lastSalary)));

            // "회사내규에 따름" is its own band; an unreadable last salary counts as not given
            ap.personalInfo.hopeSalary = "회사내규에 따름";
            ap.personalInfo.lastSalary = "";
            saramin.GetSummaryInfo(ap);
            // The company-rule text gives hopeSalary band 1, and the empty last salary gives band
            // 0.
            Assert.Equal((1, 0), (ap.summaryInfo.hopeSalary, ap.summaryInfo.lastSalary));
        }
    }
}
