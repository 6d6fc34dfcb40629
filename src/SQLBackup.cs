/*
 * Runs SQL Server backup and restore, each as one T-SQL batch over a new connection per attempt.
 * Both methods build the statement from the bracket-quoted database name and the quoted path, and
 * optionally append buffer tuning options. On SQL error 701 they retry once without those options.
 * Other SQL errors are rethrown without logging here; non-SQL errors are logged through
 * clsUtil.writeerrlog and then rethrown.
 */
using POSBANK.Utils.SQLBackup;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace ZENMETOR.Util
{
    public class SQLBackup
    {
        public void BackupDatabase(SQLServerInfo serverInfo,
            string backupPath,
            string databaseName, bool useCustomBufferSize = true)
        {
            int retryAttempts = 0;
            while (true)
            {
                try
                {
                    using (SqlConnection sqlConnection = new SqlConnection(serverInfo.GetConnectionString()))
                    {
                        using (SqlCommand command = sqlConnection.CreateCommand())
                        {
                            string bufferParamsStrToBeInjected =
                                GetBufferParamsStrToBeInjected(useCustomBufferSize);
                            // INIT overwrites existing backup sets in the target file, SKIP
                            // bypasses the backup-set expiration and name checks, and STATS emits
                            // percentage-complete messages.
                            command.CommandText = "BACKUP DATABASE " + QuoteName(databaseName) +
                                                  " TO DISK = " + QuoteLiteral(backupPath) + " WITH STATS, INIT, SKIP" +
                                                  bufferParamsStrToBeInjected;
                            // Ten minutes, in seconds, for the whole statement.
                            command.CommandTimeout = 600;
                            command.CommandType = CommandType.Text;
                            sqlConnection.Open();
                            command.ExecuteNonQuery();
                        }
                    }
                    break;
                }
                catch (SqlException ex)
                {
                    // The post-increment makes this true only for the first 701. So there is at
                    // most one retry without buffer options, and a second 701 is rethrown.
                    if(ex.Number == 701 && retryAttempts++ == 0)
                    {
                        clsUtil.writeerrlog(ex.ToString(), true);
                        useCustomBufferSize = false;
                        continue;
                    }
                    // This rethrow is not logged; it leaves the try statement, so the general
                    // catch below never sees it.
                    throw;
                }
                catch (Exception ex)
                {
                    clsUtil.writeerrlog(ex.ToString(), true);
                    throw;
                }
            }
        }
        
        public void RestoreDatabase(SQLServerInfo serverInfo,
            string backupPath,
            string databaseName,bool useCustomBufferSize = true)
        {
            int retryAttempts = 0;
            while (true)
            {
                try
                {
                    using (SqlConnection sqlConnection = new SqlConnection(serverInfo.GetConnectionString()))
                    {
                        using (SqlCommand command = sqlConnection.CreateCommand())
                        {
                            string bufferParamsStrToBeInjected =
                                GetBufferParamsStrToBeInjected(useCustomBufferSize);
                            var query = new StringBuilder();
                            // Switches this connection to master so that it is not using the
                            // database being restored.
                            query.AppendLine("USE MASTER");
                            // Limits access to privileged roles and rolls back other sessions'
                            // open transactions so the restore can proceed; the final MULTI_USER
                            // lifts the limit.
                            query.AppendLine("ALTER DATABASE " + QuoteName(databaseName) + " SET RESTRICTED_USER WITH ROLLBACK IMMEDIATE");
                            // WITH RECOVERY brings the restored database online within the same
                            // batch.
                            query.AppendLine("RESTORE DATABASE " + QuoteName(databaseName) +
                                                    " FROM DISK=" + QuoteLiteral(backupPath) + " WITH RECOVERY" +
                                                    bufferParamsStrToBeInjected);
                            query.AppendLine("ALTER DATABASE " + QuoteName(databaseName) + " SET MULTI_USER");
                            command.CommandText = query.ToString();
                            command.CommandTimeout = 600;
                            command.CommandType = CommandType.Text;
                            sqlConnection.Open();
                            command.ExecuteNonQuery();
                        }
                    }
                    break;
                }
                catch (SqlException ex)
                {
                    if (ex.Number == 701 && retryAttempts++ == 0)
                    {
                        clsUtil.writeerrlog(ex.ToString(), true);
                        useCustomBufferSize = false;
                        continue;
                    }
                    throw;
                }
                catch (Exception ex)
                {
                    clsUtil.writeerrlog(ex.ToString(), true);
                    throw;
                }
            }
        }
        
        private static string GetBufferParamsStrToBeInjected(bool useCustomBufferSize)
        {
            string bufferParamsStrToBeInjected = "";
            if (useCustomBufferSize)
            {
                // Appended after the other WITH options: 16 buffers of 4194304 bytes allow up to
                // 64 MiB of transfer buffers.
                bufferParamsStrToBeInjected +=
                    ", BUFFERCOUNT=16, MAXTRANSFERSIZE=4194304";
            }

            return bufferParamsStrToBeInjected;
        }

        /// <summary>
        /// Doubles ']' inside brackets: "a]b" becomes "[a]]b]", and null becomes "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes inside quotes: D:\it's.bak becomes 'D:\it''s.bak', and null
        /// becomes ''.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
    }
}
