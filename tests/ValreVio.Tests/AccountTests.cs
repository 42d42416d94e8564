/*
 * Replays the sign-in statements against the test database through SqlHelper and checks what the
 * login query returns afterwards. The first test chains coupon, company and member inserts, each
 * reading an id or value that the one before wrote. It then repeats a login's serial, coupon-term
 * and visit-count reads. The second test creates a level-2 company and member, confirms that the
 * duplicate-name check now sees the company, then sets the member to level 9 and expects the login
 * query to find nothing.
 */
using System;
using System.Data;
using System.Globalization;
using MySql.Data.MySqlClient;
using Xunit;

namespace ValreVio.Tests
{
    /// <summary>
    /// The sign-in pieces behind the coupon check. The statements live in WPF windows (Register,
    /// URLJoin, CreateCoupon, Account), so each test carries a copy of the statement as the window
    /// sends it and runs it through the program's SqlHelper on the strict-mode test database.
    /// </summary>
    public class AccountTests
    {
        // Account.Login(id, pwd, ...): the member query.
        const string LoginQuery = "select c_idx, m_pwd, m_level from member where BINARY m_id= @id and m_level != 1 and m_level != 9";

        /// <summary>
        /// BINARY makes the id match byte for byte, so case counts. Members at level 1 or 9 are
        /// filtered out, so an empty table means the login is refused.
        /// </summary>
        static DataTable LoginRows(string id) => SqlHelper.GetInstance().ExecuteDataTable(LoginQuery, new[] { new MySqlParameter("id", id) });

        /// <summary>
        /// The windows build statements by concatenation, so generated values are escaped before
        /// being spliced into quoted literals, the same way.
        /// </summary>
        static string Esc(string value) => MySqlHelper.EscapeString(value);

        [Fact]
        public void CouponCompanyAndMemberWrittenByTheFormsPassTheLoginQueries()
        {
            TestDb.Use();
            SqlHelper db = SqlHelper.GetInstance();
            Util util = new Util();
            string serial = TestDb.NewId("CP"), id = TestDb.NewId("reg"), businessNum = TestDb.NewId("");
            DateTime startDate = DateTime.Now, endDate = DateTime.Now.AddDays(30);

            // CreateCoupon.InsertData; culture text in a DATETIME column is refused in strict mode.
            Func<string, string> couponSql = format => "insert into coupon (cp_serial_number, cp_published_date, cp_term, cp_memo, cp_due_date, cp_event_name, cp_cnt) values ('"
                + Esc(serial) + "', '" + startDate.ToString(format, CultureInfo.InvariantCulture) + "', '3', '','"
                + endDate.ToString(format, CultureInfo.InvariantCulture) + "', 'event', '1');  ";
            // The invariant "G" pattern writes month/day/year text, which the DATETIME column
            // refuses. The test expects SqlHelper to report this as 0 rows rather than throw.
            Assert.Equal(0, db.ExecuteNonQuery(couponSql("G")));
            // Only this insert lands, so the serial has exactly one coupon row, which the
            // Assert.Single on the coupon query relies on.
            Assert.Equal(1, db.ExecuteNonQuery(couponSql("yyyy-MM-dd HH:mm:ss")));

            // Register.InsertData: a new company, then the member with the password from NewEncryption.
            string registerDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string expireDate = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd HH:mm:ss");
            // The batch ends with SELECT last_insert_id(), so ExecuteScalar yields the new
            // company's c_idx, which the member insert then references.
            int c_idx = db.ExecuteScalar("insert into company(c_name, c_number, c_address, c_serial_number, c_resigter_date, c_expire_date) values ('회사','" + Esc(businessNum) + "','서울','" + Esc(serial) + "','" + registerDate + "','" + expireDate + "'); SELECT last_insert_id(); ");
            Assert.True(c_idx > 0);
            string pwd = util.NewEncryption("Secret!234");
            Assert.Equal(1, db.ExecuteNonQuery("insert into member (c_idx, m_id, m_pwd, m_mobile, m_mail, m_agree_service, m_agree_sms , m_agree_email, m_visit_count, m_name, m_pwd_last_change) values( '"
                + c_idx.ToString() + "','" + Esc(id) + "','" + Esc(pwd) + "','01012345678','a@b.cd','1','0','0', 1, '홍길동', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); "));

            // The member insert leaves m_level out, so the column default applies. The test
            // expects 0, which passes the login filter because only 1 and 9 are excluded.
            DataTable member = LoginRows(id);
            Assert.Single(member.Rows);
            Assert.Equal(c_idx, Convert.ToInt32(member.Rows[0]["c_idx"]));
            Assert.Equal(0, Convert.ToInt32(member.Rows[0]["m_level"]));

            // Account.IsValidSerialNum: company serial, its coupon, and the member's coupon term.
            string serialnumber = db.ExecuteReader("select c_serial_number from company where c_idx= @cidx ", new[] { new MySqlParameter("cidx", c_idx.ToString()) });
            Assert.Equal(serial, serialnumber);
            DataTable coupon = db.ExecuteDataTable("select cp_due_date, cp_published_date, cp_term from coupon where cp_serial_number= @serial ", new[] { new MySqlParameter("serial", serialnumber) });
            Assert.Single(coupon.Rows);
            // cp_due_date was written as now plus 30 days, so today must fall before it.
            Assert.True(DateTime.Compare(DateTime.Today, Convert.ToDateTime(coupon.Rows[0]["cp_due_date"].ToString())) < 0);
            // The member insert does not write m_resigter_date, so its value comes from the column
            // default. With cp_term 3, that date plus 3 months must still lie ahead of today.
            DateTime registered = Convert.ToDateTime(db.ExecuteReader("select m_resigter_date from member where m_id= @id ", new[] { new MySqlParameter("id", id) }));
            Assert.True(DateTime.Compare(DateTime.Today, registered.AddMonths(int.Parse(coupon.Rows[0]["cp_term"].ToString()))) < 0);

            // Account.Log counts the visit.
            int visitCount = int.Parse(db.ExecuteReader("select m_visit_count from member where m_id= @id", new[] { new MySqlParameter("id", id) })) + 1;
            string datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            db.ExecuteNonQuery("update member set m_visit_date = @date, m_visit_count = @count where m_id = @id ", new[] { new MySqlParameter("date", datetime), new MySqlParameter("count", visitCount.ToString()), new MySqlParameter("id", id) });
            Assert.Equal("2", db.ExecuteReader("select m_visit_count from member where m_id= @id", new[] { new MySqlParameter("id", id) }));
        }

        [Fact]
        public void UrlJoinFindsItsDuplicateCompanyAndItsDeletedAccountCannotLogIn()
        {
            TestDb.Use();
            SqlHelper db = SqlHelper.GetInstance();
            string companyName = TestDb.NewId("CS팀"), id = TestDb.NewId("url");
            // ExecuteScalar returns the first column of the first row, c_idx here, so a value
            // above 0 means a level-2 company with this name exists. With no row, the test expects
            // 0.
            string duplicateSql = @"SELECT * FROM `company` WHERE c_name = '" + Esc(companyName) + "' AND c_level = 2";

            // URLJoin.InsertData: the duplicate check, the company, then the level-2 member.
            Assert.Equal(0, db.ExecuteScalar(duplicateSql));
            string dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), exdt = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd HH:mm:ss");
            // URLJoin companies carry c_level 2 and the fixed serial 'CSBLVisor', which is what
            // the duplicate check filters on.
            int idx = db.ExecuteScalar("insert into company(c_name, c_serial_number, c_level, c_resigter_date, c_expire_date) values ('" + Esc(companyName) + "', 'CSBLVisor', '2', '" + dt + "','" + exdt + "'); SELECT last_insert_id(); ");
            Assert.True(idx > 0);
            Assert.True(db.ExecuteScalar(duplicateSql) > 0);
            Assert.Equal(1, db.ExecuteNonQuery("insert into member (c_idx, m_id, m_pwd, m_mobile, m_mail, m_agree_service, m_agree_sms " +
                ", m_agree_email, m_visit_count, m_name, m_pwd_last_change, m_level) values" +
                "( '" + idx + "','" + Esc(id) + "','" + Esc(new Util().NewEncryption("test1234!@")) + "','00000000000','temp@temp.temp', 1, 1, 1, 1, 'CS팀 관리기업', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' , '2'); "));

            DataTable member = LoginRows(id);
            Assert.Equal(idx, Convert.ToInt32(member.Rows[0]["c_idx"]));
            // The member is written with m_level '2', which is neither 1 nor 9, so the login query
            // still returns it with its company's idx.
            Assert.Equal(2, Convert.ToInt32(member.Rows[0]["m_level"]));

            // URLJoin.btnDelete_Click retires the account with level 9; the login query then skips it.
            db.ExecuteNonQuery(@"update member set m_level = 9 where m_id ='" + Esc(id) + "'");
            // After the level changes to 9, the same query that found the member above returns no
            // rows.
            Assert.Empty(LoginRows(id).Rows);
        }
    }
}
