/*
 * Checks Util's stored-password format and the logout stamp in login_log. DecryptStored undoes the
 * storage step by hand, so the test can compare the result with EncryptionSHA256 of a password.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using MySql.Data.MySqlClient;
using ValreVio.Login;
using Xunit;

namespace ValreVio.Tests
{
    public class LoginTests
    {
        // Account.Login(id, pwd, ...) turns a stored m_pwd back into the SHA-256 text of the password.
        static string DecryptStored(string stored)
        {
            byte[] iv = new byte[16];
            return new Encryption().DecryptString(stored.Substring(2), SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(stored.Substring(0, 2))), iv);
        }

        [Fact]
        public void PasswordStoredAtRegisterIsRecoveredOnlyForTheRightPassword()
        {
            Util util = new Util();
            string stored = util.NewEncryption("Secret!234");

            // The stored text is two prefix characters plus 108 characters of cipher text.
            Assert.Equal(110, stored.Length);
            Assert.Equal(util.EncryptionSHA256("Secret!234"), DecryptStored(stored));
            // A password one character off gives a different hash, so the decrypted value no
            // longer matches.
            Assert.NotEqual(util.EncryptionSHA256("Secret!235"), DecryptStored(stored));
        }

        [Fact]
        public void SetLogoutStampsOnlyTodaysLatestLogin()
        {
            TestDb.Use();
            string id = TestDb.NewId("out");
            SqlHelper db = SqlHelper.GetInstance();
            Data.UserID = id;
            Func<DataTable> rows = () => db.ExecuteDataTable("select date, logout_date from login_log where m_id = @id order by date", new[] { new MySqlParameter("id", id) });

            // a session left open yesterday is not today's: nothing is stamped
            db.ExecuteNonQuery("insert into login_log (m_id, date, c_idx) values (@id, @date, 1)", new[] { new MySqlParameter("id", id), new MySqlParameter("date", DateTime.Now.AddDays(-1)) });
            // Yesterday's row is the only login, and it is not from today, so its logout_date
            // stays null.
            new Util().SetLogout();
            Assert.Equal(DBNull.Value, rows().Rows[0]["logout_date"]);

            db.ExecuteNonQuery("insert into login_log (m_id, date, c_idx) values (@id, @date, 1)", new[] { new MySqlParameter("id", id), new MySqlParameter("date", DateTime.Now) });
            // With today's row added, only that row is stamped. The older row, first under "order
            // by date", stays null.
            new Util().SetLogout();
            Assert.Equal(DBNull.Value, rows().Rows[0]["logout_date"]);
            Assert.Equal(DateTime.Today, Convert.ToDateTime(rows().Rows[1]["logout_date"]).Date);
        }
    }
}
