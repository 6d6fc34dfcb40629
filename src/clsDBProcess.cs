/*
 * Gives the rest of the program static access to one SQL Server database through a shared
 * connection string, which init, init_sa, SetConnectionString or the ChangeDB methods must build
 * from INI settings and dat-file credentials before any query runs. Each exec or select method
 * opens its own SqlConnection from that string and adds the READ UNCOMMITTED and ARITHABORT
 * settings, either through PreQuery or as a separate command. Write methods wrap their work in a
 * ReadUncommitted transaction whose begin and commit go through TryBeginTransaction and
 * TryCommitTransaction. On SQL errors 1205 and 1222 most methods roll back where a transaction
 * exists, wait 100 ms and repeat the attempt on the same connection. Other failures go to the
 * error log and the Log4Net logger, appear in a message box in interactive sessions, and then give
 * -1, an empty or null result, or are rethrown, depending on the overload.
 */
using ZENMETOR.Util.Security;
using POPsAuthService.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Every member is static, so the connection string, catalog name and setup key are shared by
    /// all callers in the process. Changing them through init, ChangeDB or SetConnectionString
    /// affects every later call.
    /// </summary>
    public class clsDBProcess
    {
        #region Properties

        /// <summary>
        /// Guard for both init overloads: once it is true they return without rebuilding strcon.
        /// FlasAsNotInitallized clears it. init_sa neither reads nor sets it.
        /// </summary>
        public static bool IsInitallized { get; private set; }
        /// <summary>
        /// Key code of the setup in use: the live or training key from IniDatabaseInfoProvider, or
        /// a raw database name passed to ChangeDB. It starts empty, and strcon is not built from
        /// it.
        /// </summary>
        public static string CurrentDBSetup => currentDBSetup;
        /// <summary>
        /// dpIP, dbName, username and password hold the values last passed to SetConnectionString,
        /// so ChangeTimeout and DBExecWithoutTranOnMaster can rebuild a connection string from
        /// them. They stay null until SetConnectionString first runs, and init_sa does not update
        /// them.
        /// </summary>
        public static string dpIP { get; private set; }

        /// <summary>
        /// Distinct from the private dbname field: this is the catalog last given to
        /// SetConnectionString, while dbname is the name that init and init_sa read.
        /// </summary>
        public static string dbName { get; private set; }

        public static string username { get; private set; }

        public static string password { get; private set; }
        #endregion

        #region Main DB Communication methods
        
        /// <summary>
        /// Records the live key as the current setup and writes it to the INI under DB/CurrentDB.
        /// strcon is not rebuilt here, so later queries keep using the catalog already in it until
        /// init or a ChangeDB method runs.
        /// </summary>
        public static void SetToLiveDB()
        {
            currentDBSetup = IniDatabaseInfoProvider.DBKeyCode;
            clsUtil.writeini("DB", "CurrentDB", currentDBSetup);
        }

        /// <summary>
        /// Same as SetToLiveDB but with the training key. The connection string is likewise left
        /// unchanged.
        /// </summary>
        public static void SetToTrainingDB()
        {
            currentDBSetup = IniDatabaseInfoProvider.TrainingDBKeyCode;
            clsUtil.writeini("DB", "CurrentDB", currentDBSetup);
        }

        private static string getConnectionString(string DBinikeycode)
        {
            IniDatabaseInfoProvider dbinfoObj = new IniDatabaseInfoProvider(DBinikeycode);
            return dbinfoObj.ConnectionString;
        }

        /// <summary>
        /// Builds strcon from the INI server address plus the instance suffix, the INI UseEnc flag,
        /// and the loginid/loginpassword pair decrypted from the dat file, with the private dbname
        /// as catalog. It runs once: later calls do nothing until FlasAsNotInitallized clears the
        /// guard. timeout becomes the Connect Timeout value in seconds.
        /// </summary>
        public static void init(int timeout = 30)
        {
            if (!IsInitallized)
            {
                strdbserver = clsUtil.readini("DB", "DBIP") + strInstance;
                // Must be set before SetConnectionString, which reads useEncryption to decide on
                // the Encrypt=True suffix. Only a value of exactly "1" enables it.
                useEncryption = (clsUtil.readini("DB", "UseEnc") == "1");
                string loginid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginid"), KeyPassword);
                string loginpassword = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginpassword"), KeyPassword);
                SetConnectionString(strdbserver, dbname, loginid, loginpassword, timeout);
                IsInitallized = true;
            }
        }
        /// <summary>
        /// Clears only the guard, so the next init call rebuilds strcon. strcon itself is not
        /// changed here.
        /// </summary>
        public static void FlasAsNotInitallized()
        {
            IsInitallized = false;
        }


        /// <summary>
        /// Builds strcon from explicit values instead of the INI and dat files. The UseEnc flag is
        /// not read here, so useEncryption keeps whatever an earlier init(int) left, or false if
        /// none ran.
        /// </summary>
        public static void init(string dpIP, string dbName, string username, string password, int timeout)
        {
            if (!IsInitallized)
            {
                SetConnectionString(dpIP, dbName, username, password, timeout);
                IsInitallized = true;
            }

        }
        //Used for chekcing POS-Bar Connection to Database
        public static int OpenDB()
        {
            // Probes strcon by opening and closing a connection. It returns 0 when the connection
            // opens, and -2 when the server is unreachable and the service cannot be started from
            // here. Any other failure returns -1 after the message is shown in interactive
            // sessions. The counter allows one retry after a service start; on a second
            // unreachable error the service is started again, but the loop stops and returns -1.
            int dbHasServiceStartedCount = 0;
            while (true)
            {
                SqlConnection sqlConn = null;
                try
                {
                    // Before any init, strcon is empty and Open throws InvalidOperationException,
                    // not SqlException, so that case ends in the message and -1.
                    sqlConn = new SqlConnection(strcon);
                    sqlConn.Open();
                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        // These three error numbers are treated as the server being unreachable.
                        // Only they lead to the service start or to -2.
                        if (sqlEx.Number == 2 || sqlEx.Number == -1 || sqlEx.Number == 1326)
                        {
                            // Only on the machine that hosts the database does it try to start the
                            // SQL Server service. Elsewhere it returns -2 at once.
                            if (clsUtil.IsDeviceServer())
                            {
                                // Takes the part after the backslash as the instance name.
                                // Example: strdbserver host\SQLX gives SQLX and the service name
                                // MSSQL$SQLX. With no backslash the name is just MSSQL$.
                                var instanceName = strdbserver.Split('\\').Length > 1 ? strdbserver.Split('\\')[1] : string.Empty;
                                try
                                {
                                    // If StartService throws, the catch below returns -2 without
                                    // showing a message.
                                    clsUtil.StartService($"MSSQL${instanceName}", 30);
                                    dbHasServiceStartedCount++;
                                    if (dbHasServiceStartedCount <= 1)
                                        continue;
                                }
                                catch (Exception)
                                {
                                    return -2;
                                }
                            }
                            else
                            {
                                return -2;
                            }
                        }
                    }
                    if (Environment.UserInteractive)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    return -1;
                }
                finally
                {
                    // Runs on every pass, including the continue after a service start, so each
                    // attempt gets a fresh connection. The connection is only a probe and is
                    // closed here before the method returns.
                    if (sqlConn.State == ConnectionState.Open)
                    {
                        sqlConn.Close();
                    }
                    sqlConn.Dispose();
                }
            }
        }
        //To initialize DB use for new POSBACKOFFICE
        public static void init_sa()
        {
            // Builds strcon directly with the userid/userpassword pair from the dat file, a fixed
            // 30-second connect timeout and the current useEncryption. Unlike init, it leaves
            // IsInitallized and the public connection properties alone. A later ChangeTimeout
            // therefore rebuilds strcon from the earlier SetConnectionString values and replaces
            // this string.
            strdbserver = clsUtil.readini("DB", "DBIP") + strInstance;
            string userid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userid"), KeyPassword);
            string userpassword = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userpassword"), KeyPassword);
            strcon = "Integrated security=false;" + "Data Source=" + strdbserver + ";" + "User ID=" + userid + ";" + "Initial Catalog=" + dbname + ";" + "Connect Timeout=30;" + "Password =" + userpassword + (useEncryption ? ";Encrypt=True" : "");

        }

        //Used to connect to SQL to execute command al
        public static async Task<int> DBExecAsync(string _strsql, bool showErrorMessage = true, bool returnRowAffacted = false)
        {
            // Moves the blocking DBExec onto a thread-pool thread. Exceptions from DBExec,
            // including rethrown SqlExceptions, surface at the await.
            return await Task.Run(() =>
            {
                return DBExec(_strsql, showErrorMessage, returnRowAffacted);
            });
        }
        /// <summary>
        /// Wraps one statement as {sql, null}. After PreQuery it becomes {preQuery, sql, null}, and
        /// the null entry is skipped in the loop.
        /// </summary>
        public static int DBExec(string _strsql, bool showErrorMessage = true, bool returnRowAffacted = false)
        {
            return DBExec(new string[] { _strsql, null }, showErrorMessage, returnRowAffacted);
        }
        /// <summary>
        /// Runs every non-null, non-empty statement in order in one ReadUncommitted transaction on
        /// one connection, so on error all of them are rolled back together. It returns 0, or a row
        /// count when returnRowAffacted is set. A non-deadlock SqlException is logged, optionally
        /// shown and rethrown. Other exception types skip the catch and leave through the finally
        /// block.
        /// </summary>
        public static int DBExec(string[] _strsql, bool showErrorMessage = true, bool returnRowAffacted = false)
        {
            // PreQuery builds a new array with preQuery as its first element, so the caller's
            // array is not changed. The SET statements then run as the first command of the
            // transaction.
            PreQuery(ref _strsql);

            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            // Holds the statement last started, so the log names the one that failed.
            string errCmd = "";
            using (var sqlcmd = new SqlCommand() { CommandTimeout = 300 })
            {
                SqlTransaction trans = null;
                SqlConnection ldbcon = new SqlConnection(strcon);
                bool retrying = false;
                int rowsAffected = -1;
                // Shared by begin and commit retries. TryBeginTransaction and TryCommitTransaction
                // reset it on success and throw once it passes TryTranMax.
                int tranCountTry = 0;
                int deadLockCount = 0;
                // Caps retries for error 1205 only. Because of the post-increment, counts 0 to 14
                // pass, so a batch can run 16 times in all before a 1205 error is logged and
                // rethrown. Error 1222 is retried without this cap.
                const int DeadLockMax = 15;
                while (true)
                {
                    try
                    {
                        if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                        // When begin fails below the limit, the loop starts over at once, with no
                        // delay, on the same open connection.
                        if (!TryBeginTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                        for (int i = 0; i < _strsql.Length; i++)
                        {
                            if (_strsql[i] != null)
                            {
                                // Null and empty entries are skipped, so callers may pass arrays
                                // with gaps.
                                if (!"".Equals(_strsql[i]))
                                {
                                    // #### Insert_Or_Update_Info_Zero_In_Db ####
                                    sqlcmd.Connection = ldbcon;
                                    // One command object is reused for every statement; only its
                                    // text changes between them.
                                    sqlcmd.Transaction = trans;
                                    sqlcmd.CommandText = _strsql[i];
                                    errCmd = _strsql[i];
                                    // rowsAffected holds only the row count of the last statement that ran,
                                    // not a total.
                                    rowsAffected = sqlcmd.ExecuteNonQuery();
                                }
                            }
                        }
                        // If commit fails but may be retried, the whole statement list runs again
                        // in a new transaction.
                        if (!TryCommitTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                        deadLockCount = 0;
                        // If every caller entry is null or empty, only the preQuery entry runs,
                        // and ExecuteNonQuery reports -1 for those SET statements, so -1 is
                        // returned when a row count is requested.
                        return returnRowAffacted ? rowsAffected : 0;
                    }
                    catch (SqlException sqlEx)
                    {
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            // 1205 is SQL Server's deadlock-victim error and 1222 its lock-request
                            // timeout. The transaction is rolled back before the retry so the next
                            // pass can begin a new one. A rollback that itself fails is ignored.
                            try { trans?.Rollback(); } catch { }
                            Thread.Sleep(100);
                            // Example: the first 1205 tests 0 < 15 and raises the count to 1. The
                            // sixteenth tests 15 < 15, fails, and falls through to the error path
                            // below.
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                        deadLockCount = 0;
                        // Rollback is tried again for errors that were not retried. For a 1205
                        // past the cap it was already attempted above, and a second failure is
                        // ignored.
                        try { trans?.Rollback(); } catch { }
                        clsUtil.writeerrlog("[DB]\t" + sqlEx.Message, true);
                        clsUtil.writeerrlog("[DB]\t" + errCmd, true);
                        clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, sqlEx);
                        if (showErrorMessage && Environment.UserInteractive) { MessageBox.Show(sqlEx.Message); }
                        // throw; keeps the original exception and stack trace for the caller.
                        throw;
                    }
                    finally
                    {
                        // On a retry, retrying is set just before continue, so this finally
                        // block skips disposal and clears the flag. The connection, command and
                        // cursor then carry over into the next pass. Disposal and the cursor reset
                        // happen only when the method leaves for good, by return or throw.
                        if (!retrying)
                        {
                            sqlcmd?.Dispose();
                            ldbcon?.Dispose();
                            trans?.Dispose();
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            retrying = false;
                        }
                    }
                }
            }
        }
       
        /// <summary>
        /// Same transaction, retry and rollback flow as the string[] overload, but it returns no
        /// row count and shows no message box: it returns 0 or rethrows. Entries must be strings.
        /// The (string) cast of any other non-null type throws InvalidCastException, which this
        /// catch does not handle, so it leaves through the finally block.
        /// </summary>
        public static int DBExec(ArrayList sqlal)
        {
            // Unlike the array overloads, PreQuery inserts preQuery into the caller's own list at
            // index 0. A list reused for a second call therefore starts with two preQuery entries,
            // and both run.
            PreQuery(ref sqlal);

            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            string errCmd = "";
            using (var sqlcmd = new SqlCommand() { CommandTimeout = 300 })
            {
                SqlTransaction trans = null;
                SqlConnection ldbcon = new SqlConnection(strcon);
                bool retrying = false;
                int tranCountTry = 0;
                int deadLockCount = 0;
                const int DeadLockMax = 15;
                while (true)
                {
                    try
                    {
                        if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                        if (!TryBeginTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                        for (int i = 0; i < sqlal.Count; i++)
                        {
                            if (sqlal[i] != null)
                            {
                                if (sqlal[i].ToString() != "")
                                {
                                    // #### Insert_Or_Update_Info_Zero_In_Db ####
                                    sqlcmd.Connection = ldbcon;
                                    sqlcmd.Transaction = trans;
                                    sqlcmd.CommandText = (string)sqlal[i];
                                    errCmd = (string)sqlal[i];
                                    sqlcmd.ExecuteNonQuery();
                                }
                            }
                        }
                        // A retried commit re-runs every entry, the preQuery entry included, in a
                        // new transaction.
                        if (!TryCommitTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                        deadLockCount = 0;
                        return 0;
                    }
                    catch (SqlException ex)
                    {
                        /* Begin: Retry if DeadLock occurs */
                        if (ex.Number == 1205 || ex.Number == 1222)
                        {
                            try { trans?.Rollback(); } catch { }
                            Thread.Sleep(100);
                            if (ex.Number == 1222 || (ex.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                        deadLockCount = 0;
                        try { trans?.Rollback(); } catch { }
                        clsUtil.writeerrlog("[DB]\t" + ex.Message, true);
                        clsUtil.writeerrlog("[DB]\t" + errCmd, true);
                        clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                        throw ex;
                    }
                    finally
                    {
                        // Disposal and the cursor reset happen only on the final pass, as in the
                        // string[] overload.
                        if (!retrying)
                        {
                            sqlcmd?.Dispose();
                            ldbcon?.Dispose();
                            trans?.Dispose();
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            retrying = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the pending changes in dt back to table through a SqlDataAdapter.
        /// SqlCommandBuilder derives the adapter's insert, update and delete commands from select *
        /// on that table. No transaction or preQuery is used. Returns 0, or -1 after logging and,
        /// when interactive, a message on a non-deadlock SqlException.
        /// </summary>
        public static int DBExec(DataTable dt, string table)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            string errCmd = "";

            SqlDataAdapter sqlda = null;
            SqlCommandBuilder sqlcmdbd = null;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    // table is placed directly into the SELECT text. The builder needs a primary
                    // key or unique column on it to derive update and delete commands. Otherwise
                    // the Get calls throw InvalidOperationException, which this catch does not
                    // handle.
                    sqlda = new SqlDataAdapter("select * from " + table, ldbcon);
                    sqlcmdbd = new SqlCommandBuilder(sqlda);
                    sqlda.InsertCommand = sqlcmdbd.GetInsertCommand();
                    sqlda.UpdateCommand = sqlcmdbd.GetUpdateCommand();
                    sqlda.DeleteCommand = sqlcmdbd.GetDeleteCommand();
                    sqlcmdbd.ConflictOption = ConflictOption.OverwriteChanges;
                    Monitor.Enter(ldbcon);
                    // Update sends one command per added, modified or deleted row, chosen by its
                    // RowState, and accepts each row's changes once it succeeds. On a deadlock
                    // retry, rows already written are no longer pending and are not sent again.
                    sqlda.Update(dt);
                    deadLockCount = 0;
                    return 0;
                }
                catch (SqlException sqlEx)
                {
                    /* Begin: Retry if DeadLock occurs */
                    if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                    {
                        // There is no transaction here, so nothing is rolled back. The next pass
                        // builds a new adapter and builder on the same connection.
                        Thread.Sleep(100);
                        if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                        {
                            retrying = true;
                            continue;
                        }
                    }
                    /* End: Retry if DeadLock occurs */
                    deadLockCount = 0;
                    clsUtil.writeerrlog("[DB]\t" + sqlEx.Message, true);
                    clsUtil.writeerrlog("[DB]\t" + errCmd, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, sqlEx);
                    if (Environment.UserInteractive) { MessageBox.Show(sqlEx.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        ldbcon?.Dispose();
                        sqlda?.Dispose();
                        sqlcmdbd?.Dispose();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }
        /// <summary>
        /// Runs each entry on its own without a transaction, so earlier statements stay applied
        /// when a later one fails. Every failure inside the loop, of any exception type, is counted
        /// instead of thrown, and the count is returned: 0 means all entries ran. The preQuery
        /// entry added to the caller's list is counted too if it fails.
        /// </summary>
        public static int DBExecCreate(ArrayList sqlal)
        {
            // Inserts preQuery at index 0 of the caller's list, which keeps it after the call.
            PreQuery(ref sqlal);
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            int failedCount = 0;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    // Example: a caller list {A, B, C} becomes {preQuery, A, B, C}. If only B
                    // fails, 1 is returned and A and C stay applied.
                    for (int i = 0; i < sqlal.Count; i++)
                    {
                        if (sqlal[i] != null)
                        {
                            if (sqlal[i].ToString() != "")
                            {
                                try
                                {
                                    // #### Insert_or_update_Info_Zero_in_DB ####
                                    sqlcmd.Connection = ldbcon;
                                    sqlcmd.CommandText = (string)sqlal[i];
                                    sqlcmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    // Catches everything, so a deadlock during a statement is
                                    // counted here and does not reach the retry path below. That
                                    // path only sees errors from opening the connection.
                                    failedCount = failedCount + 1;
                                }
                            }
                        }
                    }
                    deadLockCount = 0;
                    return failedCount;
                }
                catch (SqlException sqlEx)
                {
                    /* Begin: Retry if DeadLock occurs */
                    if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                    {
                        Thread.Sleep(100);
                        if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                        {
                            retrying = true;
                            continue;
                        }
                    }
                    /* End: Retry if DeadLock occurs */
                    deadLockCount = 0;
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, sqlEx);
                    if (Environment.UserInteractive) { MessageBox.Show(sqlEx.Message); }
                    // Reached only when opening the connection fails, before any statement has
                    // run.
                    return failedCount;
                }
                finally
                {
                    if (!retrying)
                    {
                        ldbcon?.Dispose();
                        sqlcmd?.Dispose();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }
        /// <summary>
        /// Runs one statement without a transaction and returns 0 on success or -1 on failure. A
        /// failure of the statement itself, deadlocks included, is caught by the inner catch and
        /// returned as -1 without logging. Only an error from opening the connection is logged,
        /// shown and possibly retried.
        /// </summary>
        public static int DBExecCreate(string sqlstr)
        {
            // A null argument matches no PreQuery branch and throws NotImplementedException there,
            // before any connection exists. An empty string becomes preQuery alone, which runs and
            // returns 0.
            PreQuery(ref sqlstr);
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    // #### Insert_or_update_Info_Zero_in_DB ####
                    if (sqlstr != null && sqlstr != "")
                    {
                        sqlcmd.Connection = ldbcon;
                        sqlcmd.CommandText = sqlstr;
                        try
                        {
                            sqlcmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            return -1;
                        }
                    }
                    deadLockCount = 0;
                    return 0;
                }
                catch (SqlException sqlEx)
                {
                    /* Begin: Retry if DeadLock occurs */
                    if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                    {
                        Thread.Sleep(100);
                        if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                        {
                            retrying = true;
                            continue;
                        }
                    }
                    /* End: Retry if DeadLock occurs */
                    deadLockCount = 0;
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, sqlEx);
                    if (Environment.UserInteractive) { MessageBox.Show(sqlEx.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        ldbcon?.Dispose();
                        sqlcmd?.Dispose();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// Fills _al with one entry per result row. Each entry is either a string[] of column
        /// values in column order or a NameValueCollection keyed by column name. Returns 0 or -1.
        /// The list is cleared first, so a failed query leaves it empty, and an exception during
        /// conversion leaves the rows added so far.
        /// </summary>
        public static int DBSelect(string _strsql, ArrayList _al, bool showMessage = true, bool useNameValueCollectionInsteadOfStringArray = false)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A null list throws NullReferenceException here, which is logged and turned into
                // -1 before any query runs.
                _al.Clear();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }

            DataTable outdt = new DataTable();
            try
            {
                // The inner call shows its own message on failure whatever showMessage says here.
                // That call returns -1 instead of throwing, so the list is then left empty and
                // this method returns -1 as well.
                if (DBSelect(_strsql, outdt, true, true) == 0)
                {
                    foreach (DataRow dr in outdt.Rows)
                    {
                        if (useNameValueCollectionInsteadOfStringArray)
                        {
                            var newCol = new NameValueCollection();
                            foreach (DataColumn dc in outdt.Columns)
                                newCol.Add(dc.ColumnName, dr[dc]?.ToString() ?? "");
                            _al.Add(newCol);
                        }
                        else
                        {
                            var newRow = new string[outdt.Columns.Count];
                            for (int k = 0; k < outdt.Columns.Count; k++)
                                newRow[k] = dr[k].ToString();
                            _al.Add(newRow);
                        }
                    }
                }
                else
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Besides conversion errors, this catch receives the NotImplementedException that
                // PreQuery throws in the inner call for a null query, since that call runs
                // PreQuery outside its own try.
                clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + "[DB]\t" + _strsql, true);
                clsUtil.writeerrlog("[DB]\t" + ex.Message, true);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                if (showMessage && Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                return -1;
            }
            finally
            {
                outdt.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Async counterpart of DBSelect(string, ArrayList, ...), with the same conversion and
        /// return codes, awaiting the DataTable overload. The wait cursor is set before the await
        /// and reset in finally after the await completes.
        /// </summary>
        public static async Task<int> DBSelectAsync(string _strsql, ArrayList _al, bool showMessage = true, bool useNameValueCollectionInsteadOfStringArray = false)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _al.Clear();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }

            DataTable outdt = new DataTable();
            try
            {
                if (await DBSelectAsync(_strsql, outdt, true, true) == 0)
                {
                    foreach (DataRow dr in outdt.Rows)
                    {
                        if (useNameValueCollectionInsteadOfStringArray)
                        {
                            var newCol = new NameValueCollection();
                            foreach (DataColumn dc in outdt.Columns)
                                newCol.Add(dc.ColumnName, dr[dc]?.ToString() ?? "");
                            _al.Add(newCol);
                        }
                        else
                        {
                            var newRow = new string[outdt.Columns.Count];
                            for (int k = 0; k < outdt.Columns.Count; k++)
                                newRow[k] = dr[k].ToString();
                            _al.Add(newRow);
                        }
                    }
                }
                else
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + "[DB]\t" + _strsql, true);
                clsUtil.writeerrlog("[DB]\t" + ex.Message, true);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                if (showMessage && Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                return -1;
            }
            finally
            {
                outdt.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs each query separately through DBSelect(string, ArrayList), each on its own
        /// connection with no shared transaction, and adds each result list as one element of _al.
        /// It stops at the first failure and returns that call's code, leaving earlier results in
        /// _al. Example: {q1, q2} gives _al = {rows of q1, rows of q2}, with each row a string[].
        /// An empty array returns 0 with _al empty.
        /// </summary>
        public static int DBSelect(string[] _strsql, ArrayList _al)
        {
            try
            {
                _al.Clear();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }
            int errint = -100;
            for (int i = 0; i < _strsql.Length; i++)
            {
                ArrayList _al2 = new ArrayList();
                errint = DBSelect(_strsql[i], _al2, true, false);
                if (errint == 0)
                {
                    _al.Add(_al2);
                }
                else
                {
                    return errint;
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns the first column of the first row as text, using ExecuteScalar. No rows, a NULL,
        /// a whitespace-only value and any query error all give "", so the result alone cannot tell
        /// them apart. Query errors are logged and, in interactive sessions, shown; they are not
        /// thrown. A null query throws from PreQuery before the loop.
        /// </summary>
        public static string DBSelect(string _strsql, bool showMessage = true)
        {
            PreQuery(ref _strsql);
            string recordValue = string.Empty;
            bool retrying = false;
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlConnection ldbcon = new SqlConnection(strcon);
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = _strsql;
                    // ExecuteScalar gives null for no rows and DBNull for a NULL cell. The first
                    // stays null through ?. and the second becomes "" through DBNull.ToString; the
                    // check below turns both into "".
                    recordValue = sqlcmd.ExecuteScalar()?.ToString();
                    deadLockCount = 0;
                    // break leaves the loop with retrying false, so the finally block disposes the
                    // command and the connection.
                    break;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    clsUtil.writeerrlog(_strsql, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                    break;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
            // Whitespace-only values such as "  " are also reduced to "" here.
            if (string.IsNullOrWhiteSpace(recordValue))
                recordValue = string.Empty;
            return recordValue;
        }
        /// <summary>
        /// Async form of the scalar DBSelect with the same results. OpenAsync and
        /// ExecuteScalarAsync are awaited, but the retry delay uses Thread.Sleep, which blocks the
        /// running thread for 100 ms per retry.
        /// </summary>
        public static async Task<string> DBSelectAsync(string _strsql, bool showMessage = true)
        {
            PreQuery(ref _strsql);
            string recordValue = string.Empty;
            bool retrying = false;
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlConnection ldbcon = new SqlConnection(strcon);
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { await ldbcon.OpenAsync(); }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = _strsql;
                    recordValue = (await sqlcmd.ExecuteScalarAsync())?.ToString();
                    deadLockCount = 0;
                    break;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    clsUtil.writeerrlog(_strsql, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                    break;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
            if (string.IsNullOrWhiteSpace(recordValue))
                recordValue = string.Empty;
            return recordValue;
        }
        /// <summary>
        /// Fills outds with every result set of the query, one DataTable each, which the adapter
        /// names Table, Table1 and so on. Returns 0, -1 after logging, or -2 when
        /// returnWhenPrimaryKeyDuplicated is set and the server reports error 2627. The -2 case
        /// returns without logging or a message.
        /// </summary>
        public static int DBSelect(string _strsql, DataSet outds, bool useLock = true, bool showMessage = true, bool returnWhenPrimaryKeyDuplicated = false)
        {
            // A blank query returns 0 at once. The new DataSet is assigned only to the local
            // parameter, so the caller's DataSet keeps its current contents.
            if (string.IsNullOrWhiteSpace(_strsql))
            {
                outds = new DataSet();
                return 0;
            }
            PreQuery(ref _strsql);
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlDataAdapter sqlda = new SqlDataAdapter();
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            try
            {
                // Reset removes all tables, relations and schema so Fill builds them fresh. A null
                // DataSet throws here, which gives -1.
                outds.Reset();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive & showMessage) { MessageBox.Show(nullEx.Message); }
                return -1;
            }
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = _strsql;
                    sqlcmd.CommandTimeout = 300;
                    sqlda.SelectCommand = sqlcmd;
                    sqlda.Fill(outds);
                    deadLockCount = 0;
                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                        /* Begin: Return if unique key violated */
                        if ((sqlEx.Number == 2627) & returnWhenPrimaryKeyDuplicated)
                        {
                            // & is used on two plain bools, which gives the same result as &&.
                            // Example: error 2627 with the flag false falls through to logging and
                            // returns -1.
                            return -2;
                        }
                        /* End: Return if unique key violated */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    clsUtil.writeerrlog(_strsql, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (Environment.UserInteractive & showMessage) { MessageBox.Show(ex.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd.Dispose();
                        sqlda.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }
        /// <summary>
        /// Sends all queries as one batch joined with "; ", so each result set becomes one table of
        /// outds. Example: {"select 1", "select 2"} is sent as "select 1; select 2; " and fills
        /// Table and Table1. Returns 0, or -1 after logging and, when interactive, a message.
        /// </summary>
        public static int DBSelect(ArrayList alquery, DataSet outds)
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlDataAdapter sqlda = new SqlDataAdapter();
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            try
            {
                outds.Reset();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }
            string errCmd = "";
            // foreach casts each entry to string and throws InvalidCastException for any other
            // type, outside the try, so the exception propagates. A null entry adds only "; ".
            foreach (string cmd in alquery)
                errCmd += cmd + "; ";
            // Inserts preQuery at index 0 of the caller's list, which keeps it after the call.
            PreQuery(ref alquery);
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = errCmd;
                    sqlcmd.CommandTimeout = 300;
                    sqlda.SelectCommand = sqlcmd;
                    sqlda.Fill(outds);
                    deadLockCount = 0;
                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    clsUtil.writeerrlog(errCmd, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd.Dispose();
                        sqlda.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }
        /// <summary>
        /// Fills outdt with the first result set of the query, replacing any earlier rows and
        /// schema. Returns 0, or -1 after logging, with a message only when showMessage is set and
        /// the session is interactive. A null query makes PreQuery throw NotImplementedException,
        /// which is not caught here.
        /// </summary>
        public static int DBSelect(string _strsql, DataTable outdt, bool showMessage = true, bool useLock = true)
        {
            try
            {
                // Clearing rows, key and columns makes Fill rebuild the schema from this result;
                // otherwise columns from an earlier query would stay in the table. The key is
                // cleared before the columns it refers to are removed.
                outdt.Clear();
                outdt.PrimaryKey = null;
                outdt.Columns.Clear();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlDataAdapter sqlda = new SqlDataAdapter();
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            PreQuery(ref _strsql);
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = _strsql;
                    sqlcmd.CommandTimeout = 300;

                    sqlda.SelectCommand = sqlcmd;

                    sqlda.Fill(outdt);
                    deadLockCount = 0;
                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    clsUtil.writeerrlog(_strsql, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (showMessage && Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd.Dispose();
                        sqlda.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }

                }
            }
        }
        /// <summary>
        /// Async form of the DataTable overload. Only opening the connection is awaited; Fill and
        /// the 100 ms retry delay run synchronously on the current thread.
        /// </summary>
        public static async Task<int> DBSelectAsync(string _strsql, DataTable outdt, bool showMessage = true, bool useLock = true)
        {
            try
            {
                outdt.Clear();
                outdt.PrimaryKey = null;
                outdt.Columns.Clear();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlDataAdapter sqlda = new SqlDataAdapter();
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            PreQuery(ref _strsql);
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { await ldbcon.OpenAsync(); }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = _strsql;
                    sqlcmd.CommandTimeout = 300;

                    sqlda.SelectCommand = sqlcmd;

                    sqlda.Fill(outdt);
                    deadLockCount = 0;
                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    clsUtil.writeerrlog(_strsql, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (showMessage && Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd.Dispose();
                        sqlda.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first column of the last row read, cast to byte[], or null when there are no
        /// rows or on any error. The incoming ArrayResult value is not read; it is set to null
        /// before the query.
        /// </summary>
        public static byte[] DBSelect(string _strsql, byte[] ArrayResult)
        {
            try
            {
                ArrayResult = null;
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return null;
            }
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            PreQuery(ref _strsql);
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = _strsql;
                    sqlcmd.CommandTimeout = 300;

                    var sqlDataReader = sqlcmd.ExecuteReader();

                    while (sqlDataReader.Read())
                    {
                        // Each row overwrites the previous value, so with blobs B1 then B2 the
                        // result is B2. A NULL cell is DBNull, the cast throws
                        // InvalidCastException, and the method logs it and returns null.
                        ArrayResult = (byte[])sqlDataReader[0];
                    }

                    sqlDataReader.Close();
                    sqlDataReader.Dispose();
                    deadLockCount = 0;
                    return ArrayResult;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    clsUtil.writeerrlog(_strsql, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                    return null;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the first column of every row into arrayResult. Unlike most overloads here, it
        /// adds no preQuery, uses a fresh connection with no deadlock retry, and leaves the cursor
        /// alone. Example: rows 'A', NULL, 'C' give {"A", "", "C"}, because a NULL arrives as
        /// DBNull, whose ToString is "".
        /// </summary>
        public static int DBSelect(string _strsql, ref string[] arrayResult, bool showMessage = true, bool useLock = true)
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            try
            {
                // Set before the query, so a failure leaves null rather than the caller's old
                // array.
                arrayResult = null;

                using (SqlConnection ldbcon = new SqlConnection(strcon))
                {
                    ldbcon.Open();
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = _strsql;
                    sqlcmd.CommandTimeout = 300;

                    var sqlDataReader = sqlcmd.ExecuteReader();

                    List<string> result = new List<string>();
                    while (sqlDataReader.Read())
                    {
                        result.Add(sqlDataReader[0]?.ToString());
                    }

                    sqlDataReader.Close();
                    sqlDataReader.Dispose();

                    arrayResult = result.ToArray();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                clsUtil.writeerrlog(_strsql, true);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                if (showMessage && Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                return -1;
            }
            finally
            {
                sqlcmd.Dispose();
            }
        }
        /// <summary>
        /// Same read as the ref string[] overload, but it appends to the caller's list without
        /// clearing it. Earlier contents remain, and a failure partway leaves the rows already
        /// added. A null list fails at the first Add, after the query has run, and returns -1.
        /// </summary>
        public static int DBSelect(string _strsql, List<string> arrayResult, bool showMessage = true, bool useLock = true)
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            try
            {
                using (SqlConnection ldbcon = new SqlConnection(strcon))
                {
                    ldbcon.Open();
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = _strsql;
                    sqlcmd.CommandTimeout = 300;

                    var sqlDataReader = sqlcmd.ExecuteReader();

                    while (sqlDataReader.Read())
                    {
                        arrayResult.Add(sqlDataReader[0]?.ToString());
                    }

                    sqlDataReader.Close();
                    sqlDataReader.Dispose();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                clsUtil.writeerrlog(_strsql, true);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                if (showMessage && Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                return -1;
            }
            finally
            {
                sqlcmd.Dispose();
            }
        }
        /// <summary>
        /// Switches back to the live database name taken from the dat file. It clears the init guard
        /// and calls init(), which rebuilds strcon. Any exception is swallowed.
        /// </summary>
        public static void ChangeDB()
        {
            try
            {
                // dbname must be set before init(), because init passes the private dbname to
                // SetConnectionString.
                currentDBSetup = IniDatabaseInfoProvider.DBKeyCode;
                dbname = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
                // Without clearing the guard, init() would return at once and strcon would keep
                // the old catalog.
                FlasAsNotInitallized();
                init();
            }
            catch { }
        }
        /// <summary>
        /// Switches the shared connection to database _dbname. It first picks the setup key by
        /// comparing the argument with the base name from the dat file. It then checks
        /// master..syslogins on the local server for the dat-file login. If a row is found, init()
        /// rebuilds strcon with the loginid credentials; if not, init_sa builds it with the userid
        /// credentials.
        /// </summary>
        public static void ChangeDB(string _dbname)
        {
            string lastdbname = dbname, lastDBSetup = currentDBSetup;
            // dbname is reset to the base name so the comparisons below use it, not a name left by
            // an earlier switch.
            dbname = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
            // The argument is upper-cased and trimmed, but the base name is compared as stored.
            // Example: base POS with argument " pos " picks the live key, "pos_training" becomes
            // POS_TRAINING and picks the training key, and "OTHER" becomes the setup key itself. A
            // base name stored in lower case matches neither of the first two branches.
            try
            {
                // Set Db Setup before checking
                if (_dbname.ToUpper().Trim() == dbname)
                {
                    currentDBSetup = IniDatabaseInfoProvider.DBKeyCode;
                }
                else if (_dbname.ToUpper().Trim() == dbname + "_TRAINING")
                {
                    currentDBSetup = IniDatabaseInfoProvider.TrainingDBKeyCode;
                }
                else
                {
                    currentDBSetup = _dbname;
                }

                // The raw argument, not its trimmed upper-case form, becomes the catalog that init
                // and init_sa use.
                dbname = _dbname;
                string loginid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginid"), KeyPassword);
                string databasename = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
                string userid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userid"), KeyPassword);
                string userpassword = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userpassword"), KeyPassword);
                // The lookup filters on the base database name from the dat file and the loginid,
                // both passed as parameters, not on _dbname.
                string comcon1 = "Select name From master..syslogins Where dbname = @dbname and name = @loginid";
                // This connection goes to localhost with the userid credentials, whatever server
                // address strcon uses.
                string comcon2 = "Server=localhost;Database=" + databasename + ";User Id=" + userid + ";Password=" + userpassword;
                DataTable result = new DataTable();
                SqlDataAdapter tmpsqlda = new SqlDataAdapter(comcon1, comcon2);
                tmpsqlda.SelectCommand.Parameters.AddWithValue("@dbname", databasename ?? string.Empty);
                tmpsqlda.SelectCommand.Parameters.AddWithValue("@loginid", loginid ?? string.Empty);
                tmpsqlda.Fill(result);
                if (result.Rows.Count == 0)
                {
                    // init_sa does not touch IsInitallized, so the guard keeps its earlier value
                    // on this path.
                    init_sa();
                }
                else
                {
                    // Clearing the guard lets init() run again with the new dbname.
                    FlasAsNotInitallized();
                    init();
                }
            }
            catch (Exception ex)
            {
                // strcon was not rebuilt, so the name and setup stay those it was built with.
                dbname = lastdbname;
                currentDBSetup = lastDBSetup;
                clsUtil.writeerrlog("[DB]\t" + ex.Message, true);
            }
        }
        /// <summary>
        /// Same steps as ChangeDB(string), but it reports the result: true when the lookup and init
        /// ran, false when anything threw (then dbname and the setup stay as they were).
        /// </summary>
        public static bool bChangeDB(string _dbname1)
        {
            // Kept so the catch can restore both values if any step throws.
            string lastdbname = dbname, lastDBSetup = currentDBSetup;
            dbname = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
            try
            {
                // Set Db Setup before checking
                if (_dbname1.ToUpper().Trim() == dbname)
                {
                    currentDBSetup = IniDatabaseInfoProvider.DBKeyCode;
                }
                else if (_dbname1.ToUpper().Trim() == dbname + "_TRAINING")
                {
                    currentDBSetup = IniDatabaseInfoProvider.TrainingDBKeyCode;
                }
                else
                {
                    currentDBSetup = _dbname1;
                }

                // As in ChangeDB(string), the raw argument becomes the catalog for init and
                // init_sa.
                dbname = _dbname1;
                string loginid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginid"), KeyPassword);
                string databasename = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
                string userid = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userid"), KeyPassword);
                string userpassword = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "userpassword"), KeyPassword);
                string comcon1 = "Select name From master..syslogins Where dbname = @dbname and name = @loginid";
                string comcon2 = "Server=localhost;Database=" + databasename + ";User Id=" + userid + ";Password=" + userpassword;
                DataTable result = new DataTable();
                SqlDataAdapter tmpsqlda = new SqlDataAdapter(comcon1, comcon2);
                tmpsqlda.SelectCommand.Parameters.AddWithValue("@dbname", databasename ?? string.Empty);
                tmpsqlda.SelectCommand.Parameters.AddWithValue("@loginid", loginid ?? string.Empty);
                tmpsqlda.Fill(result);
                if (result.Rows.Count == 0)
                {
                    init_sa();
                }
                else
                {
                    FlasAsNotInitallized();
                    init();
                }

                return true;
            }
            catch
            {
                // Unlike ChangeDB(string), the exception is neither logged nor shown; only the
                // false result reports it.
                dbname = lastdbname;
                currentDBSetup = lastDBSetup;
                return false;
            }
        }

        /// <summary>
        /// Runs DBExceWithoutTran on a thread-pool thread. Its rethrown exceptions surface at the
        /// await.
        /// </summary>
        public static async Task<int> DBExceWithoutTranAsync(string _sql)
        {
            return await Task.Run(() =>
            {
                return DBExceWithoutTran(_sql);
            });
        }
        /// <summary>
        /// Runs one batch without an explicit transaction, each statement committing on its own,
        /// with preQuery prefixed to the text. Errors 1205 and 1222 are retried as in the other
        /// methods. Any other exception, of any type, is logged and rethrown without a message box.
        /// Returns 0 on success.
        /// </summary>
        public static int DBExceWithoutTran(string _sql)
        {
            PreQuery(ref _sql);
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandTimeout = 300;
                    sqlcmd.CommandText = _sql;
                    sqlcmd.ExecuteNonQuery();
                    deadLockCount = 0;
                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog("[DB]\t" + _sql, true);
                    clsUtil.writeerrlog("[DB]\t" + ex.Message, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    throw;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }


        /// <summary>
        /// Fills outdt from a command the caller builds, so parameters can be used. preQuery runs
        /// first as its own command on the same connection. The isolation level it sets is a
        /// session setting, so it applies to the Fill that follows. sqlcmd stays the caller's: it
        /// is not disposed here, but its Connection and CommandTimeout are changed, and afterwards
        /// it refers to a disposed connection.
        /// </summary>
        public static int DBSelect(SqlCommand sqlcmd, DataTable outdt, bool useLock = true)
        {
            SqlDataAdapter sqlda = null;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            try
            {
                outdt.Clear();
                outdt.PrimaryKey = null;
                outdt.Columns.Clear();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }

            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    sqlda = new SqlDataAdapter();
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandTimeout = 300;

                    using (var command = new SqlCommand(preQuery, ldbcon))
                    {
                        command.ExecuteNonQuery();
                    }

                    sqlda.SelectCommand = sqlcmd;

                    sqlda.Fill(outdt);
                    deadLockCount = 0;
                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    // Only the command text is logged here; parameter values are not written.
                    clsUtil.writeerrlog(sqlcmd.CommandText, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlda?.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }

        //Use by Certify to Execute SQL Command in System DB 
        public static RemoteSQL ExecuteSqlCommand(string Command, bool isDataSet)
        {
            // Runs Command inside a ReadUncommitted transaction and returns the results in a
            // RemoteSQL. dtResult holds the first result set when isDataSet is false; DataSet
            // holds all result sets otherwise. Any exception inside the loop, including begin or
            // commit retries that run out, is rolled back and its message stored in Error instead
            // of being thrown.
            RemoteSQL result = new RemoteSQL();
            SqlTransaction trans = null;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int tranCountTry = 0;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            PreQuery(ref Command);
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    if (!TryBeginTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                    // The command must carry trans, because SqlClient rejects commands without it
                    // on a connection that has a pending local transaction.
                    SqlCommand cmd = new SqlCommand() { Connection = ldbcon, CommandText = Command, Transaction = trans };
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    if (!isDataSet)
                    {
                        result.dtResult = new DataTable();
                        da.Fill(result.dtResult);
                    }
                    else
                    {
                        result.DataSet = new DataSet();
                        da.Fill(result.DataSet);
                    }
                    if (!TryCommitTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                    result.RowsEffected = da.UpdateBatchSize;
                    deadLockCount = 0;
                    da.Dispose();
                    break;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            try { trans?.Rollback(); } catch { }
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    try { trans?.Rollback(); } catch { }
                    // Error is the only failure signal. dtResult or DataSet may already be
                    // assigned and empty or partly filled.
                    result.Error = ex.Message;
                    break;
                }
                finally
                {
                    if (!retrying)
                    {
                        ldbcon?.Dispose();
                        trans?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// DataSet counterpart of DBSelect(SqlCommand, DataTable). Reset clears outds, preQuery
        /// runs on the same connection, and Fill adds one table per result set. Returns 0, or -1
        /// after logging and, in interactive sessions, a message box.
        /// </summary>
        public static int DBSelect(SqlCommand sqlcmd, DataSet outds, bool useLock = true)
        {
            SqlDataAdapter sqlda = null;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            try
            {
                outds.Reset();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    sqlda = new SqlDataAdapter();
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandTimeout = 300;

                    using (var command = new SqlCommand(preQuery, ldbcon))
                    {
                        command.ExecuteNonQuery();
                    }

                    sqlda.SelectCommand = sqlcmd;

                    sqlda.Fill(outds);
                    deadLockCount = 0;
                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex is SqlException)
                    {
                        SqlException sqlEx = ex as SqlException;
                        /* Begin: Retry if DeadLock occurs */
                        if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                        {
                            Thread.Sleep(100);
                            if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                            {
                                retrying = true;
                                continue;
                            }
                        }
                        /* End: Retry if DeadLock occurs */
                    }
                    deadLockCount = 0;
                    clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + ex.Message + ex.StackTrace, true);
                    clsUtil.writeerrlog(sqlcmd.CommandText, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                    if (Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlda?.Dispose();
                        ldbcon?.Dispose();
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first column of the first row as text, or "" when the query fails or returns
        /// no rows. The ArrayList overload is called with string-array rows, so result[0] is a
        /// string[]. Example: a row (42, 'x') gives "42".
        /// </summary>
        public static string DBSelect(SqlCommand sqlcmd)
        {
            ArrayList result = new ArrayList();
            if (DBSelect(sqlcmd, result, false) == 0
                && result.Count != 0
               )
            {
                return ((string[])result[0])[0];
            }
            return "";
        }

        /// <summary>
        /// Command-based form of DBSelect(string, ArrayList). It clears _al, fills a temporary
        /// DataTable through DBSelect(SqlCommand, DataTable), and converts each row to a string[]
        /// or NameValueCollection in the same way. Returns 0 or -1. A failure in the inner call is
        /// logged and shown there, and this method just returns -1.
        /// </summary>
        public static int DBSelect(SqlCommand sqlcmd, ArrayList _al, bool useNameValueCollectionInsteadOfStringArray = false)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _al.Clear();
            }
            catch (NullReferenceException nullEx)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, nullEx);
                if (Environment.UserInteractive) { MessageBox.Show(nullEx.Message); }
                return -1;
            }

            DataTable outdt = new DataTable();
            try
            {
                if (DBSelect(sqlcmd, outdt, true) == 0)
                {
                    foreach (DataRow dr in outdt.Rows)
                    {
                        if (useNameValueCollectionInsteadOfStringArray)
                        {
                            var newCol = new NameValueCollection();
                            foreach (DataColumn dc in outdt.Columns)
                                newCol.Add(dc.ColumnName, dr[dc]?.ToString() ?? "");
                            _al.Add(newCol);
                        }
                        else
                        {
                            var newRow = new string[outdt.Columns.Count];
                            for (int k = 0; k < outdt.Columns.Count; k++)
                                newRow[k] = dr[k].ToString();
                            _al.Add(newRow);
                        }
                    }
                }
                else
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog((ex is SqlException ? "Sql Server Error " : "Software Error ") + "[DB]\t" + sqlcmd.CommandText.Trim(), true);
                clsUtil.writeerrlog("[DB]\t" + ex.Message, true);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, ex);
                if (Environment.UserInteractive) { MessageBox.Show(ex.Message); }
                return -1;
            }
            finally
            {
                outdt.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs sql against the master catalog of the server last given to SetConnectionString,
        /// with a 10-second connect timeout and no transaction or preQuery. It reads dpIP, username
        /// and password, so SetConnectionString, directly or through init, must have run first.
        /// Returns 0; a non-deadlock SqlException is logged, shown when requested and rethrown.
        /// </summary>
        public static int DBExecWithoutTranOnMaster(string sql, bool showMessage = true)
        {
            // This local strcon hides the static field of the same name, so the shared connection
            // string is not changed.
            string strcon = "Integrated security=false;" + "Data Source=" + dpIP + ";" + "User ID=" + username + ";" + "Initial Catalog=master;" + "Connect Timeout=10;" + "Password =" + password + (useEncryption ? ";Encrypt=True" : "");
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            string errCmd = "";
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandTimeout = 300;

            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }

                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandText = sql;
                    sqlcmd.ExecuteNonQuery();
                    deadLockCount = 0;
                    return 0;
                }
                catch (SqlException sqlEx)
                {
                    /* Begin: Retry if DeadLock occurs */
                    if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                    {
                        Thread.Sleep(100);
                        if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                        {
                            retrying = true;
                            continue;
                        }
                    }
                    /* End: Retry if DeadLock occurs */
                    deadLockCount = 0;
                    clsUtil.writeerrlog("[DB]\t" + sqlEx.Message, true);
                    clsUtil.writeerrlog("[DB]\t" + errCmd, true);
                    if (Environment.UserInteractive & showMessage) { MessageBox.Show(sqlEx.Message); }
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, sqlEx);
                    throw sqlEx;
                }
                finally
                {
                    if (!retrying)
                    {
                        sqlcmd?.Dispose();
                        ldbcon?.Dispose();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }

        /// <summary>
        /// Executes one command the caller builds inside a ReadUncommitted transaction, with
        /// preQuery run first as a separate command in that transaction. Returns 0. A non-deadlock
        /// SqlException is rolled back, logged with the command text and every parameter value,
        /// shown in interactive sessions and rethrown. The caller's command keeps the connection,
        /// timeout and transaction set here and is not disposed.
        /// </summary>
        public static int DBExec(SqlCommand sqlcmd)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            string errCmd = "";
            SqlTransaction trans = null;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int tranCountTry = 0;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    if (!TryBeginTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandTimeout = 300;
                    sqlcmd.Transaction = trans;
                    // Both commands carry trans, because SqlClient rejects commands without it on
                    // a connection that has a pending local transaction.
                    using (var command = new SqlCommand(preQuery, ldbcon) { Transaction = trans })
                    {
                        command.ExecuteNonQuery();
                    }
                    errCmd = sqlcmd.CommandText;
                    sqlcmd.ExecuteNonQuery();
                    if (!TryCommitTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                    deadLockCount = 0;
                    return 0;
                }
                catch (SqlException sqlEx)
                {
                    /* Begin: Retry if DeadLock occurs */
                    if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                    {
                        try { trans?.Rollback(); } catch { }
                        Thread.Sleep(100);
                        if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                        {
                            retrying = true;
                            continue;
                        }
                    }
                    /* End: Retry if DeadLock occurs */
                    deadLockCount = 0;
                    try { trans?.Rollback(); } catch { }
                    clsUtil.writeerrlog("[DB]\t" + sqlEx.Message, true);
                    // Example log text: the command text, then one line per parameter such as
                    // "@id: 5". A null or DBNull value gives "@id: ".
                    clsUtil.writeerrlog("[DB]\t" + errCmd + Environment.NewLine +
                            string.Join(Environment.NewLine,
                                        sqlcmd.Parameters.OfType<SqlParameter>()
                                                         .Select(m => m.ParameterName + ": " + m.Value?.ToString())),
                                        true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, sqlEx);
                    if (Environment.UserInteractive) { MessageBox.Show(sqlEx.Message); }
                    throw;
                }
                finally
                {
                    if (!retrying)
                    {
                        ldbcon?.Dispose();
                        trans?.Dispose();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }

        /// <summary>
        /// Like DBExec(SqlCommand) but returns the first column of the first row from ExecuteScalar
        /// as text, or "" when the command returns no rows.
        /// </summary>
        public static string DBExecOutput(SqlCommand sqlcmd)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            string errCmd = "";
            SqlTransaction trans = null;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int tranCountTry = 0;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    if (!TryBeginTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                    sqlcmd.Connection = ldbcon;
                    sqlcmd.CommandTimeout = 300;
                    sqlcmd.Transaction = trans;
                    using (var command = new SqlCommand(preQuery, ldbcon) { Transaction = trans })
                    {
                        command.ExecuteNonQuery();
                    }
                    errCmd = sqlcmd.CommandText;
                    // A NULL cell comes back as DBNull, which Convert.ToString also turns into "".
                    // If commit is retried, the whole command runs again and the newer value is
                    // returned.
                    var scalarResult = sqlcmd.ExecuteScalar();
                    if (!TryCommitTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                    deadLockCount = 0;
                    return Convert.ToString(scalarResult);
                }
                catch (SqlException sqlEx)
                {
                    /* Begin: Retry if DeadLock occurs */
                    if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                    {
                        try { trans?.Rollback(); } catch { }
                        Thread.Sleep(100);
                        if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                        {
                            retrying = true;
                            continue;
                        }
                    }
                    /* End: Retry if DeadLock occurs */
                    deadLockCount = 0;
                    try { trans?.Rollback(); } catch { }
                    clsUtil.writeerrlog("[DB]\t" + sqlEx.Message, true);
                    clsUtil.writeerrlog("[DB]\t" + errCmd + Environment.NewLine +
                            string.Join(Environment.NewLine,
                                        sqlcmd.Parameters.OfType<SqlParameter>()
                                                         .Select(m => m.ParameterName + ": " + m.Value?.ToString())),
                                        true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, sqlEx);
                    if (Environment.UserInteractive) { MessageBox.Show(sqlEx.Message); }
                    throw;
                }
                finally
                {
                    if (!retrying)
                    {
                        ldbcon?.Dispose();
                        trans?.Dispose();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        retrying = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first row as strings, or an empty array when the query fails or returns no
        /// rows. Example: select 1, 'a' gives {"1", "a"}.
        /// </summary>
        public static string[] DBSelectOneRow(string _strsql, bool showMessage = true)
        {
            ArrayList result = new ArrayList();
            if (DBSelect(_strsql, result, showMessage, false) == 0 && result.Count != 0)
            {
                return (string[])result[0];
            }
            return new string[0];
        }
        /// <summary>
        /// Async form of DBSelectOneRow with the same results, built on the async ArrayList
        /// overload.
        /// </summary>
        public static async Task<string[]> DBSelectOneRowAsync(string _strsql, bool showMessage = true)
        {
            ArrayList result = new ArrayList();
            if (await DBSelectAsync(_strsql, result, showMessage, false) == 0 && result.Count != 0)
            {
                return (string[])result[0];
            }
            return new string[0];
        }
        /// <summary>
        /// Returns the first row of the query's first result set, or null when there are no rows or
        /// the query fails. The row stays attached to the local DataTable, which the caller can
        /// reach through its Table property.
        /// </summary>
        public static DataRow DBSelectOneRow2(string _strsql, bool showMessage = true)
        {
            var dt = new DataTable();
            DBSelect(_strsql: _strsql, outdt: dt, showMessage: showMessage);
            return dt.Rows.OfType<DataRow>().FirstOrDefault();
        }
        /// <summary>
        /// Runs commands the caller builds, in order, inside one ReadUncommitted transaction,
        /// skipping those with empty text. Returns 0, or -1 after rollback, logging and a message
        /// when interactive. Unlike DBExec(SqlCommand), it does not rethrow the SqlException. An
        /// empty list runs an empty transaction and returns 0.
        /// </summary>
        public static int DBExec(List<SqlCommand> cmdlist)
        {
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;
            string errCmd = "";
            SqlTransaction trans = null;
            SqlConnection ldbcon = new SqlConnection(strcon);
            bool retrying = false;
            int tranCountTry = 0;
            int deadLockCount = 0;
            const int DeadLockMax = 15;
            // For a non-empty list, this inserts a new SqlCommand holding preQuery at index 0 of
            // the caller's list. It stays there after the call and is not disposed here.
            PreQuery(ref cmdlist);
            while (true)
            {
                try
                {
                    if (ldbcon.State != ConnectionState.Open) { ldbcon.Open(); }
                    if (!TryBeginTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                    foreach (var sqlcommand in cmdlist)
                    {
                        // Example: a list {A, empty, B} runs preQuery, A and B; the empty command
                        // is skipped.
                        if (sqlcommand.CommandText.Length > 0)
                        {
                            // #### Insert_Or_Update_Info_Zero_In_Db ####
                            sqlcommand.Connection = ldbcon;
                            sqlcommand.Transaction = trans;
                            errCmd = sqlcommand.CommandText;
                            sqlcommand.ExecuteNonQuery();
                        }
                    }
                    if (!TryCommitTransaction(ref trans, ref tranCountTry, ldbcon)) { retrying = true; continue; }
                    deadLockCount = 0;
                    return 0;
                }
                catch (SqlException sqlEx)
                {
                    /* Begin: Retry if DeadLock occurs */
                    if (sqlEx.Number == 1205 || sqlEx.Number == 1222)
                    {
                        try { trans?.Rollback(); } catch { }
                        Thread.Sleep(100);
                        if (sqlEx.Number == 1222 || (sqlEx.Number == 1205 && deadLockCount++ < DeadLockMax))
                        {
                            retrying = true;
                            continue;
                        }
                    }
                    /* End: Retry if DeadLock occurs */
                    deadLockCount = 0;
                    try { trans?.Rollback(); } catch { }
                    clsUtil.writeerrlog("[DB]\t" + sqlEx.Message, true);
                    clsUtil.writeerrlog("[DB]\t" + errCmd, true);
                    clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, sqlEx);
                    if (Environment.UserInteractive) { MessageBox.Show(sqlEx.Message); }
                    return -1;
                }
                finally
                {
                    if (!retrying)
                    {
                        ldbcon?.Dispose();
                        trans?.Dispose();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        retrying = false;
                    }
                }

            }
        }
        /// <summary>
        /// Opens and returns a new connection on strcon, and the caller owns its disposal. Before
        /// any init, strcon is empty and Open throws.
        /// </summary>
        public static SqlConnection GetSqlConnection()
        {
            SqlConnection sqlConn = new SqlConnection(strcon);
            sqlConn.Open();
            return sqlConn;
        }
        /// <summary>
        /// Returns the shared connection string, credentials included, or "" before any init.
        /// </summary>
        public static string GetConnectionString()
        {
            return strcon;
        }
        #endregion Main DB Communication methods
        #region Used for Unit test 
        /// <summary>
        /// Stores the four values in the public properties for later rebuilds, then builds strcon
        /// with SQL authentication, the given connect timeout in seconds, and Encrypt=True when
        /// useEncryption is set. Example: (host\SQLX, POS, u, p, 30) gives Integrated
        /// security=false;Data Source=host\SQLX;User ID=u;Initial Catalog=POS;Connect
        /// Timeout=30;Password =p. IsInitallized is not touched.
        /// </summary>
        public static void SetConnectionString(string dpIP, string dbName, string username, string password, int timeout)
        {
            // The class name qualifies the properties because the parameters share their names.
            clsDBProcess.dpIP = dpIP;
            clsDBProcess.dbName = dbName;
            clsDBProcess.username = username;
            clsDBProcess.password = password;
            strcon = "Integrated security=false;" + "Data Source=" + dpIP + ";" + "User ID=" + username + ";" + "Initial Catalog=" + dbName + ";" + "Connect Timeout=" + timeout + ";" + "Password =" + password + (useEncryption ? ";Encrypt=True" : "");
        }
        /// <summary>
        /// Rebuilds strcon from the stored properties with a new timeout, replacing any string that
        /// init_sa built. Before SetConnectionString has run, all four values are null and are
        /// joined in as empty text.
        /// </summary>
        public static void ChangeTimeout(int timeout)
        {
            SetConnectionString(dpIP, dbName, username, password, timeout);
        }
        #endregion Used for Unit test 
        #region Helper function for fix dead lock

        /// <summary>
        /// Prefixed to text batches by PreQuery, or run as a separate command before commands the
        /// caller builds. It sets READ UNCOMMITTED for the session and turns ARITHABORT on. The
        /// trailing space keeps it apart from the text that follows.
        /// </summary>
        private static readonly string preQuery = "SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED; set arithabort ON; ";

        //This function is use to prepend special query to allow dirty read at the begining of transaction 
        //Will be used to replace repetitive preQuery.Insert(0, "SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED; set arithabort ON; ");
        private static void PreQuery<T>(ref T obj, bool dirtyRead = false)
        {
            // Dispatches on the runtime type of obj. A string gets preQuery prefixed. A string[]
            // is copied into a new array with preQuery first, leaving the caller's array as is. An
            // ArrayList, and a List<SqlCommand> that is not empty, are changed in place at index
            // 0. A SqlCommand is left alone because its callers run preQuery themselves. A null
            // value of any type matches none of the is-tests and reaches the
            // NotImplementedException.
            if (obj is string)
            {
                // Example: "select 1" becomes "SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;
                // set arithabort ON; select 1".
                obj = (T)Convert.ChangeType((obj.ToString()).Insert(0, preQuery), typeof(T));
            }
            else if (obj is string[])
            {
                List<string> temp = (obj as string[]).ToList();
                temp.Insert(0, preQuery);
                obj = (T)Convert.ChangeType(temp.ToArray(), typeof(T));
            }
            else if (obj is ArrayList)
            {
                (obj as ArrayList).Insert(0, preQuery);
            }
            else if (obj is SqlCommand)
            {
                // Do nothing :)
            }
            else if (obj is List<SqlCommand>)
            {
                var cmdlist = obj as List<SqlCommand>;
                if (cmdlist.Count > 0)
                {
                    // The new command has no connection; DBExec(List<SqlCommand>) sets the
                    // connection and transaction as it walks the list.
                    cmdlist.Insert(0, new SqlCommand(preQuery));
                }
            }
            else
            {
                throw new NotImplementedException("Non implemented PreQuery ");
            }
        }

        /// <summary>
        /// Begin or commit may fail this many times in a row; the next failure is rethrown.
        /// </summary>
        const int TryTranMax = 2;

        /// <summary>
        /// Begins a ReadUncommitted transaction on the open connection. On failure it counts the
        /// attempt and returns false so the caller loops and tries again. Once the count passes
        /// TryTranMax, it resets the count and rethrows. Example: failures 1 and 2 return false;
        /// failure 3 raises the count to 3, which is greater than 2, so it throws. Success resets
        /// the count to 0.
        /// </summary>
        private static bool TryBeginTransaction(ref SqlTransaction trans, ref int tranCountTry, SqlConnection ldbcon)
        {
            try
            {
                trans = ldbcon.BeginTransaction(IsolationLevel.ReadUncommitted);
                tranCountTry = 0;
                return true;
            }
            catch
            {
                tranCountTry++;
                if (tranCountTry > TryTranMax)
                {
                    tranCountTry = 0;
                    throw;
                }
                return false;
            }
        }
        /// <summary>
        /// Commits trans with the same counting as TryBeginTransaction. When it returns false, the
        /// caller restarts its whole batch in a new transaction.
        /// </summary>
        private static bool TryCommitTransaction(ref SqlTransaction trans, ref int tranCountTry, SqlConnection ldbcon)
        {
            try
            {
                trans.Commit();
                tranCountTry = 0;
                return true;
            }
            catch
            {
                tranCountTry++;
                if (tranCountTry > TryTranMax)
                {
                    tranCountTry = 0;
                    throw;
                }
                return false;
            }
        }

        #endregion

        #region Private Instance

        /// <summary>
        /// Server address plus instance suffix, set by init(int) and init_sa. OpenDB reads it to
        /// find the instance name of the local SQL Server service.
        /// </summary>
        private static string strdbserver = "";
        /// <summary>
        /// Read from the INI when the class is first used: a backslash plus the INSTANCE value, or
        /// empty when that value is empty. Example: INSTANCE SQLX with DBIP host gives strdbserver
        /// host\SQLX.
        /// </summary>
        private static string strInstance = clsUtil.readini("DB", "INSTANCE") == string.Empty ? string.Empty : "\\" + clsUtil.readini("DB", "INSTANCE");
        /// <summary>
        /// The shared connection string every query method uses. It stays empty until init,
        /// init_sa, a ChangeDB method or SetConnectionString builds it.
        /// </summary>
        private static string strcon = "";
        /// <summary>
        /// Key passed to each EncryptDecrypt.DecryptString call. It is declared above dbname
        /// because static field initializers run in textual order and dbname's initializer needs
        /// it.
        /// </summary>
        private static readonly string KeyPassword = "<KEY_PASSWORD>";
        /// <summary>
        /// Catalog used by init and init_sa. It starts as the decrypted Database value from the dat
        /// file, and the ChangeDB methods replace it.
        /// </summary>
        private static string dbname = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);
        private static string currentDBSetup = string.Empty;
        /// <summary>
        /// Set only by init(int), from the INI UseEnc flag. SetConnectionString, init_sa and
        /// DBExecWithoutTranOnMaster add Encrypt=True when it is true.
        /// </summary>
        private static bool useEncryption = false;
        #endregion
    }
}
