/*
 * Wraps MySQL access behind two lazily created shared instances, one per database, each holding a
 * connection string that is refreshed from Data on every fetch. Each Execute method opens its own
 * connection, builds the command through PrepareCommand, runs it, and disposes the connection
 * before returning, so no connection outlives a call. All Execute methods except ExecuteReader run
 * inside a transaction that is committed after the statement succeeds and rolled back when a
 * MySqlException occurs. Exceptions are caught and logged through Util.LogWrite, and the caller
 * gets a default instead: 0 for counts, an empty string for the reader, and null for DataSet and
 * DataTable.
 */
using DevExpress.Xpf.Core;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows;

namespace ValreVio
{
    
    /// <summary>
    /// Instances can only be obtained through GetInstance and GetInstanceNewApp, because the
    /// constructor is private.
    /// </summary>
    public class SqlHelper
    {

        #region > Instance 생성

        /// <summary>
        /// 인스턴스 생성
        /// </summary>
        private static SqlHelper mInstance = null;
        /// <summary>
        /// Created on the first GetInstanceNewApp call and reused afterwards, while its mConnStr is
        /// overwritten on every such call.
        /// </summary>
        private static SqlHelper mInstanceNewApp = null;

        /// <summary>
        /// 해당 데이터베이스에 접속하기 위한 접속 문자열
        /// </summary>
        private string mConnStr;

        /// <summary>
        /// SqlHelper 생성자
        /// </summary>
        private SqlHelper()
        {
        }

        /// <summary>
        /// 인스턴스를 반환한다.
        /// </summary>
        public static SqlHelper GetInstance()
        {
            // Each database has its own instance and connection string, so a GetInstanceNewApp
            // call does not switch an instance fetched earlier through GetInstance.
            if (mInstance == null)
            {
                // Created once on the first call. Later calls return the same object, so every
                // caller shares it and its mConnStr.
                mInstance = new SqlHelper();
            }

            // A null or empty Data.Conn falls back to the built-in server.
            if (Data.Conn == null || Data.Conn == "")
            {
                // The connection string is reassigned on every call, not only at creation. A later
                // change to Data.Conn therefore takes effect the next time GetInstance runs, for
                // every holder of the shared instance.
                mInstance.mConnStr = "server=203.0.113.10;  uid=app_user;pwd=<DB_PASSWORD>;database=interview_manager;CharSet = utf8";
            }
            else
            {
                mInstance.mConnStr = Data.Conn;
            }

            return mInstance;
        }

        /// <summary>
        /// The second server's own instance.
        /// </summary>
        public static SqlHelper GetInstanceNewApp(bool isRead=true)
        {
            // Follows the same lazy pattern as GetInstance, but reads Data.ConnNewApp and uses its
            // own fallback string, which names an explicit port.
            if (mInstanceNewApp == null)
            {
                mInstanceNewApp = new SqlHelper();
            }

            if (Data.ConnNewApp == null || Data.ConnNewApp == "")
            {
                mInstanceNewApp.mConnStr = "server=203.0.113.11; port=11000; uid=app_admin;pwd=<DB_PASSWORD>;database=new_interview;CharSet = utf8;";
            }
            else
            {
                mInstanceNewApp.mConnStr = Data.ConnNewApp;
            }

            return mInstanceNewApp;
        }


        #endregion

        #region > Error Message

        private void WriteErrorMessage(Exception ex)
        {
        }

        #endregion



        #region > SQL Command Action

        #region  > ▣ Non Query
        /// <summary>
        /// 입력, 수정, 삭제
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            // Any exception not handled by the MySqlException handler, including a failure to open
            // the connection, lands here. It is logged in full with its stack trace and turns into
            // the return value 0.
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    conn.Open();
                    // Each call gets a fresh connection and transaction, so two ExecuteNonQuery
                    // calls are committed independently of each other and never as one unit.
                    MySqlTransaction trans = conn.BeginTransaction();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {   
                            // sql runs as raw text with no parameters bound, so any values must
                            // already be written into the string.
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sql, null);

                            // val is the affected-row count reported by the server for the
                            // statement.
                            int val = cmd.ExecuteNonQuery();
                            // The commit comes before the count is returned, so a caller that sees
                            // a nonzero result knows the change is already durable.
                            trans.Commit();
                            // Runs only on the success path. The using block disposes the command
                            // on every path.
                            cmd.Parameters.Clear();
                            return val;
                        }
                        catch (MySqlException mEx)
                        {
                            try
                            {
                                // A MySqlException during execution or commit rolls back the
                                // transaction. Control then falls through to the final return of
                                // 0.
                                trans.Rollback();
                                new Util().LogWrite(mEx.Message);
                            }
                            catch (Exception rbEx)
                            {
                                // If the rollback itself fails, both messages are logged together
                                // so that the original error is not lost.
                                Util ut = new Util();
                                ut.LogWrite(mEx.Message + "\n" + rbEx.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Util ut = new Util();
                ut.LogWrite(e.ToString());
            }

            // Reached only after a failure, so a 0 here looks the same to callers as a statement
            // that affected no rows.
            return 0;
        }

        /// <summary>
        /// 입력, 수정, 삭제
        /// </summary>
        /// <param name="cmdParams">MySqlParameter 배열 </param>
        public int ExecuteNonQuery(string sql, MySqlParameter[] cmdParams)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    conn.Open();
                    MySqlTransaction trans = conn.BeginTransaction();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {   
                            // PrepareCommand attaches cmdParams to this command, so placeholders
                            // in sql are bound to those values instead of text being spliced in. A
                            // null array behaves like the overload without parameters.
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sql, cmdParams);

                            int val = cmd.ExecuteNonQuery();
                            trans.Commit();
                            // Clearing detaches the caller's parameter objects from this command
                            // once it has run.
                            cmd.Parameters.Clear();
                            
                            return val;
                        }
                        catch (MySqlException mEx)
                        {
                            try
                            {
                                trans.Rollback();
                                new Util().LogWrite(mEx.Message);
                            }
                            catch (Exception rbEx)
                            {
                                Util ut = new Util();
                                ut.LogWrite(mEx.Message + "\n" + rbEx.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Util ut = new Util();
                ut.LogWrite(e.ToString());
            }


            // Gives the same failure result as the overload without parameters: failure and zero
            // affected rows both return 0.
            return 0;
        }

        #endregion
        #region  > ▣ Scalar

        /// <summary>
        /// count, max, min 차수 계산
        /// </summary>
        public int ExecuteScalar(string sql)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    conn.Open();
                    MySqlTransaction trans = conn.BeginTransaction();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sql, null);

                            // Returns the first column of the first row, or null when the query
                            // produces no rows.
                            object obj = cmd.ExecuteScalar();
                            
                            if (obj != null)
                            {
                                // A SQL NULL value arrives as DBNull and becomes an empty string
                                // here. Convert.ToInt32 below rejects "" with a FormatException;
                                // for example, MAX over an empty table ends in the outer catch and
                                // returns 0.
                                obj = obj.ToString();
                            }
                            else
                            {
                                // No rows is treated as a count of zero. For example, a SELECT
                                // whose WHERE matches nothing returns 0.
                                obj = "0";
                            }

                            // The commit happens before the conversion, so a conversion error
                            // after this point cannot roll the statement back.
                            trans.Commit();

                            // For example, a COUNT of 7 arrives as a long 7, becomes "7", then 7.
                            // A value outside int range such as 3000000000 throws
                            // OverflowException, which is handled by the outer catch and returns
                            // 0.
                            int r = System.Convert.ToInt32(obj);
                            // Runs only when the conversion succeeded.
                            cmd.Parameters.Clear();

                            return r;
                        }
                        catch (MySqlException mEx)
                        {
                            try
                            {
                                trans.Rollback();
                                new Util().LogWrite(mEx.Message);
                            }
                            catch (Exception rbEx)
                            {
                                Util ut = new Util();
                                ut.LogWrite(mEx.Message + "\n" + rbEx.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Util ut = new Util();
                ut.LogWrite(e.ToString());
            }

            // Only failure paths reach here, so this 0 looks the same as a real result of zero.
            return 0;
        }

        /// <summary>
        /// count, max, min 차수 계산
        /// </summary>
        /// <param name="cmdParams">MySqlParameter 배열</param>
        public int ExecuteScalar(string sql, MySqlParameter[] cmdParams)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    conn.Open();
                    MySqlTransaction trans = conn.BeginTransaction();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {
                            // The parameters are bound the same way as in the parameterized
                            // ExecuteNonQuery, and the transaction is committed before conversion.
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sql, cmdParams);
                            
                            string val = cmd.ExecuteScalar().ToString();
                            trans.Commit();

                            // The conversion follows the same rules as the overload without
                            // parameters. For example, "12" gives 12, while a non-numeric or
                            // out-of-range text goes to the outer catch and returns 0.
                            int r = System.Convert.ToInt32(val);
                            cmd.Parameters.Clear();

                            return r;
                        }
                        catch (MySqlException mEx)
                        {
                            try
                            {
                                trans.Rollback();
                                new Util().LogWrite(mEx.Message);
                            }
                            catch (Exception rbEx)
                            {
                                Util ut = new Util();
                                ut.LogWrite(mEx.Message + "\n" + rbEx.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Util ut = new Util();
                ut.LogWrite(e.ToString());
            }

            // As in the other overload, 0 is returned both after failures and for a genuine zero.
            return 0;
        }

        #endregion
        #region  > ▣ DataReader

        /// <summary>
        /// DataReader
        /// </summary>
        /// <param name="cmdParams">MySqlParameter 배열 (없으면 null)</param>
        public string ExecuteReader(string sql, MySqlParameter[] cmdParams = null)
        {
            // Stays empty when the query returns no rows or fails, so callers cannot tell those
            // cases apart from an empty value.
            string sOut = "";

            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    // PrepareCommand receives a null transaction below, so this read runs without
                    // BeginTransaction, unlike every other Execute method.
                    conn.Open();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {
                            // Prepare Command
                            PrepareCommand(cmd, conn, null, CommandType.Text, sql, cmdParams);

                            // Execute the Command 
                            MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                            // Only the first column of the first row is returned. Example: rows
                            // "a", "b", "c" give "a", so "order by ... desc" yields the newest.
                            if (reader.Read())
                            {
                                // A SQL NULL in that column also ends up as an empty string,
                                // because DBNull converts to "".
                                sOut = reader[0].ToString();
                            }

                            // Closing the reader also closes conn, because the reader was opened
                            // with CommandBehavior.CloseConnection. The using block then disposes
                            // the connection that is already closed.
                            reader.Close();
                            cmd.Parameters.Clear();
                        }
                        catch (MySqlException mEx)
                        {
                            // No transaction is open here, so there is nothing to roll back and
                            // the error is only logged.
                            Util ut = new Util();
                            ut.LogWrite(mEx.Message);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                Util ut = new Util();
                ut.LogWrite(e.ToString());
            }

            return sOut;
        }
        #endregion
        #region  > ▣ DataSet
        /// <summary>
        /// SELECT
        /// </summary>
        public DataSet ExecuteDataSet(string sql)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    conn.Open();
                    MySqlTransaction trans = conn.BeginTransaction();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {
                            // Prepare Command
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sql, null);

                            // Prepare DataSet
                            MySqlDataAdapter da = new MySqlDataAdapter();
                            // The adapter runs cmd, which already carries the transaction. Fill
                            // leaves an already-open connection open, so the commit below still
                            // has a live connection.
                            da.SelectCommand = cmd;

                            DataSet ds = new DataSet();
                            // Fill adds one DataTable per result set. For example, sql containing
                            // two SELECT statements yields ds.Tables[0] and ds.Tables[1].
                            da.Fill(ds);

                            // Committing after a read-only query changes no data and only ends the
                            // transaction before the connection is disposed.
                            trans.Commit();
                            cmd.Parameters.Clear();

                            return ds;
                        }
                        catch (MySqlException mEx)
                        {

                            try
                            {
                                trans.Rollback();
                                new Util().LogWrite(mEx.Message);
                            }
                            catch (Exception rbEx)
                            {
                                Util ut = new Util();
                                ut.LogWrite(mEx.Message + "\n" + rbEx.Message);
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                Util ut = new Util();
                ut.LogWrite(e.ToString());
            }

            // null signals failure, so callers must check it before reading Tables.
            return null;
        }

        /// <summary>
        /// SELECT
        /// </summary>
        /// <param name="cmdParams">MySqlParameter 배열</param>
        public DataSet ExecuteDataSet(string sql, MySqlParameter[] cmdParams)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    conn.Open();
                    MySqlTransaction trans = conn.BeginTransaction();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {
                            // Prepare Command
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sql, cmdParams);

                            // Prepare DataSet
                            MySqlDataAdapter da = new MySqlDataAdapter();
                            da.SelectCommand = cmd;

                            DataSet ds = new DataSet();
                            da.Fill(ds);

                            trans.Commit();
                            cmd.Parameters.Clear();

                            return ds;
                        }
                        catch (MySqlException mEx)
                        {
                            
                            try
                            {
                                trans.Rollback();
                                new Util().LogWrite(mEx.Message);
                            }
                            catch (Exception rbEx)
                            {

                                Util ut = new Util();
                                ut.LogWrite(mEx.Message + "\n" + rbEx.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                 Util ut = new Util();
                 ut.LogWrite(e.ToString());
            }

            // null signals failure, as in the overload without parameters.
            return null;
        }


        #endregion
        #region  > ▣ DataTable
        /// <summary>
        /// DataSet에서 DATA를 조회한다.
        /// </summary>
        public DataTable ExecuteDataTable(string sql)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    conn.Open();
                    MySqlTransaction trans = conn.BeginTransaction();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {
                            // Prepare Command
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sql, null);

                            // Prepare DataSet
                            MySqlDataAdapter da = new MySqlDataAdapter();
                            da.SelectCommand = cmd;

                            DataTable dt = new DataTable();
                            // Filling a DataTable keeps only the first result set, so with
                            // multiple SELECT statements the later results are ignored.
                            da.Fill(dt);

                            trans.Commit();
                            cmd.Parameters.Clear();

                            return dt;
                        }
                        catch (MySqlException mEx)
                        {
                            try
                            {
                                trans.Rollback();
                                new Util().LogWrite(mEx.Message);
                            }
                            catch (Exception rbEx)
                            {
                                Util ut = new Util();
                                ut.LogWrite(mEx.Message + "\n" + rbEx.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util ut = new Util();
                // Only a connection failure, recognized by this driver message text, shows a
                // message box telling the user that the server is unreachable and the network may
                // be blocked. Other errors are only logged. The match depends on the exact English
                // wording of the exception message.
                if (ex.Message.Contains("Unable to connect to any of the specified MySQL hosts."))
                {
                    ThemedMessageBox.Show(null, $"노바 인터뷰", $"노바 인터뷰 서버에 연결할 수 없습니다.\n사용자 네트워크 연결이 방화벽 등에 의해 노바 인터뷰 사용이 차단된 환경일 수 있습니다.\n\n" +
                        $"이 현상이 지속적으로 발생할 경우 네트워크 관리자에게 문의하거나 고객센터로 문의해주세요,");
                }
                // Logging happens after the message box closes, and for every exception that
                // reaches this handler.
                ut.LogWrite(ex.ToString());
            }

            // null signals failure. Callers must check it before touching Rows or Columns.
            return null;
        }
        /// <summary>
        /// DataSet에서 DATA를 조회한다.
        /// </summary>
        /// <param name="cmdParams">MySqlParameter 배열</param>
        public DataTable ExecuteDataTable(string sql, MySqlParameter[] cmdParams)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mConnStr))
                {
                    conn.Open();
                    MySqlTransaction trans = conn.BeginTransaction();

                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        try
                        {
                            // Prepare Command
                            PrepareCommand(cmd, conn, trans, CommandType.Text, sql, cmdParams);

                            // Prepare DataSet
                            MySqlDataAdapter da = new MySqlDataAdapter();
                            da.SelectCommand = cmd;

                            DataTable dt = new DataTable();
                            // As in the overload without parameters, only the first result set is
                            // loaded.
                            da.Fill(dt);

                            trans.Commit();
                            cmd.Parameters.Clear();

                            return dt;
                        }
                        catch (MySqlException mEx)
                        {
                            try
                            {
                                trans.Rollback();
                                new Util().LogWrite(mEx.Message);
                            }
                            catch (Exception rbEx)
                            {
                                Util ut = new Util();
                                ut.LogWrite(mEx.Message + "\n" + rbEx.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util ut = new Util();
                // Handles a connection failure the same way as ExecuteDataTable(sql): a
                // user-facing box for the unreachable-server message, and a log entry for every
                // error.
                if (ex.Message.Contains("Unable to connect to any of the specified MySQL hosts."))
                {
                    ThemedMessageBox.Show(null, $"노바 인터뷰", $"노바 인터뷰 서버에 연결할 수 없습니다.\n사용자 네트워크 연결이 방화벽 등에 의해 노바 인터뷰 사용이 차단된 환경일 수 있습니다.\n\n" +
                        $"이 현상이 지속적으로 발생할 경우 네트워크 관리자에게 문의하거나 고객센터로 문의해주세요,");
                }
                ut.LogWrite(ex.ToString());
            }

            // null signals failure, as in the overload without parameters.
            return null;
        }




        #endregion

        #endregion





        #region > Command 생성

        /// <summary>
        /// 실행할 명령어와 매개변수를 생성한다.
        /// </summary>
        private void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, MySqlTransaction trans, CommandType cmdType, string cmdText, MySqlParameter[] cmdParms)
        {
             // Every caller opens the connection before calling, so this only matters if a closed
             // connection is passed in.
             if (conn.State != ConnectionState.Open) conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            // Only ExecuteReader passes null, which leaves the command without a transaction.
            if (trans != null) {
                cmd.Transaction = trans;
            }
            // Every caller in this class passes CommandType.Text, so cmdText is always executed as
            // a SQL statement.
            cmd.CommandType = cmdType;

            if (cmdParms != null)
            {
                foreach (MySqlParameter parm in cmdParms)
                {
                    // The parameter objects are added as given. The Parameters.Clear calls in the
                    // Execute methods detach them again after a successful run.
                    cmd.Parameters.Add(parm);
                }
            }
        }

        #endregion
    }


}
