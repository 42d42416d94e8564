/*
 * Checks SqlHelper's statement kinds on both databases and what each kind returns when its
 * statement fails. GetInstance works on the first database and GetInstanceNewApp on the second.
 * Every helper takes plain SQL or SQL with MySqlParameters.
 */
using System;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;
using Xunit;

namespace ValreVio.Tests
{
    public class SqlHelperTests
    {
        [Fact]
        public void EachStatementKindRunsOnTheDatabaseItsSettingNames()
        {
            TestDb.Use();
            string id = TestDb.NewId("sql");

            SqlHelper db1 = SqlHelper.GetInstance();
            // ExecuteNonQuery returns the count of affected rows.
            Assert.Equal(1, db1.ExecuteNonQuery("insert into member (c_idx, m_id, m_pwd, m_name, m_agree_sms, m_agree_email) values (7, '" + id + "', 'pw', '홍길동', 1, 0)"));
            Assert.Equal(1, db1.ExecuteNonQuery("update member set m_level = @level where m_id = @id",
                new[] { new MySqlParameter("level", 2), new MySqlParameter("id", id) }));
            // ExecuteScalar returns an int, here for count(*).
            Assert.Equal(1, db1.ExecuteScalar("select count(*) from member where m_id = '" + id + "'"));
            Assert.Equal(2, db1.ExecuteScalar("select m_level from member where m_id = @id", new[] { new MySqlParameter("id", id) }));
            // ExecuteReader returns the first value as a string, so the number 7 comes back as
            // "7".
            Assert.Equal("홍길동", db1.ExecuteReader("select m_name from member where m_id = '" + id + "'"));
            Assert.Equal("7", db1.ExecuteReader("select c_idx from member where m_id = @id", new[] { new MySqlParameter("id", id) }));

            DataTable member = db1.ExecuteDataTable("select c_idx, m_level from member where m_id = @id", new[] { new MySqlParameter("id", id) });
            Assert.Equal(7, Convert.ToInt32(member.Rows[0]["c_idx"]));

            SqlHelper db2 = SqlHelper.GetInstanceNewApp();
            Assert.Equal(1, db2.ExecuteNonQuery("insert into iv_job_category (job_depth_1, job_depth_text, delyn) values (16, '" + id + "', 'N')"));
            Assert.Single(db2.ExecuteDataTable("select idx from iv_job_category where job_depth_text = '" + id + "'").Rows);
            // the second database has no member table, and fetching it leaves db1 on the first
            Assert.Null(db2.ExecuteDataTable("select m_id from member"));
            Assert.Equal(1, db1.ExecuteScalar("select count(*) from member where m_id = '" + id + "'"));
        }

        [Fact]
        public void FailingStatementsGiveTheFallbackValuesAndEachKindLogsTheError()
        {
            TestDb.Use();
            SqlHelper db = SqlHelper.GetInstance();
            // Errors go to a daily log file under Resume\Log in the program folder, named by the
            // date in yyyyMMdd form.
            string log = AppDomain.CurrentDomain.BaseDirectory + @"Resume\Log" + @"\" + "Log_" + DateTime.Today.ToString("yyyyMMdd") + ".log";

            // each run's own table names, since the day's log file outlives a run
            string missing = TestDb.NewId("no_such_table_");
            // On failure ExecuteNonQuery and ExecuteScalar give 0, ExecuteDataTable gives null,
            // and ExecuteReader gives an empty string.
            Assert.Equal(0, db.ExecuteNonQuery("update " + missing + "_update set x = 1"));
            Assert.Equal(0, db.ExecuteScalar("select count(*) from " + missing + "_count"));
            Assert.Null(db.ExecuteDataTable("select * from " + missing + "_table"));
            Assert.Equal("", db.ExecuteReader("select x from " + missing + "_reader where x = @x", new[] { new MySqlParameter("x", 1) }));

            // Each suffix belongs to one statement kind, so finding all four in the log shows that
            // every kind logs its error, which names the missing table.
            foreach (string kind in new[] { "_update", "_count", "_table", "_reader" })
                Assert.Contains(missing + kind, File.ReadAllText(log));
        }
    }
}
