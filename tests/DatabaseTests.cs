/*
 * Runs the database helpers of clsDBProcess, DBManager, clsConfig, clsUtil, CommonBL and SQLBackup
 * against a seeded database and asserts both the data and the return codes. The tests share one
 * database, so the values they expect depend on the seed rows, such as three employees, item I001,
 * tables T01 and T02, and reservation R0001. Where a helper returns a code, the successful calls
 * here return 0 (one returns 1), a logged failure returns -1 and a duplicate key returns -2.
 * Single-value selects return the first cell as a string, which is why counts are compared as "2"
 * or "0".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using POSBANK.Utils.SQLBackup;
using Xunit;
using ZENMETOR.Util;

namespace ZENMETOR.Util.Tests
{
    /// <summary>
    /// Sharing the "Library" collection with DialogTests keeps xUnit from running these tests in
    /// parallel with the dialog tests on the same database.
    /// </summary>
    [Collection("Library")]
    public class DatabaseTests
    {
        private static SqlCommand Command(string sql, params object[] values)
        {
            var cmd = new SqlCommand(sql);
            for (int i = 0; i < values.Length; i++)
            {
                // AddWithValue takes the SQL type from the CLR value, so 5m is sent as a decimal
                // and strings as nvarchar.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }

        [Fact]
        public void MultiResultBatchFillsOneTablePerSelect()
        {
            var ds = new DataSet();
            // The three statements travel as one batch separated only by CR LF. Each SELECT's
            // result set becomes its own table in ds, in statement order.
            Assert.Equal(0, clsDBProcess.DBSelect("SELECT * FROM BAS_D WHERE BASH_CODE = 'CF'\r\nSELECT POS_ID, POSTYPE FROM POS\r\nSELECT COUNT(*) FROM EMPLOYEE", ds));
            Assert.Equal(3, ds.Tables.Count);
            Assert.Equal("BASH_CODE", ds.Tables[0].Columns[0].ColumnName);
            Assert.Equal("01", ds.Tables[1].Rows[0]["POS_ID"]);
            // COUNT(*) comes back as a boxed int, which equals the expected 3 seeded employees.
            Assert.Equal(3, ds.Tables[2].Rows[0][0]);
        }

        [Fact]
        public void TransactionsCommitTogetherOrRollBackOnError()
        {
            // The array overload runs both inserts. The count on the next line shows that both
            // were committed.
            clsDBProcess.DBExec(new[] { "INSERT INTO TAB (TAB_CODE, NAME) VALUES ('X1', 'One')", "INSERT INTO TAB (TAB_CODE, NAME) VALUES ('X2', 'Two')" });
            Assert.Equal("2", clsDBProcess.DBSelect("SELECT COUNT(*) FROM TAB WHERE TAB_CODE IN ('X1', 'X2')"));

            // The second insert repeats key X1, so the batch fails. With false as the second
            // argument, the test expects the SqlException itself to reach the caller, carrying the
            // duplicate-key error number 2627.
            var error = Assert.Throws<SqlException>(() => clsDBProcess.DBExec(new[] { "INSERT INTO TAB (TAB_CODE, NAME) VALUES ('X3', 'Three')", "INSERT INTO TAB (TAB_CODE, NAME) VALUES ('X1', 'Again')" }, false));
            Assert.Equal(2627, error.Number);

            // Neither the rolled-back X3 nor the deleted X1 and X2 is left.
            Assert.Equal(0, clsDBProcess.DBExec(new List<SqlCommand> { Command("DELETE FROM TAB WHERE TAB_CODE = @p0", "X1"), Command("DELETE FROM TAB WHERE TAB_CODE = @p0", "X2") }));
            // X3 counting as zero shows that the failed batch kept none of its inserts, not even
            // the first, which succeeded on its own.
            Assert.Equal("0", clsDBProcess.DBSelect("SELECT COUNT(*) FROM TAB WHERE TAB_CODE IN ('X1', 'X2', 'X3')"));
            Assert.Equal(0, clsDBProcess.DBExec(new ArrayList { "UPDATE TAB SET NAME = 'Table One' WHERE TAB_CODE = 'T01'" }));
            Assert.Equal("Table One", clsDBProcess.DBSelect("SELECT NAME FROM TAB WHERE TAB_CODE = 'T01'"));
            // This overload, with its two flags, sets T01's name to "Table 1" and returns 1 here,
            // where the list forms returned 0.
            Assert.Equal(1, clsDBProcess.DBExec("UPDATE TAB SET NAME = 'Table 1' WHERE TAB_CODE = 'T01'", false, true));
        }

        [Fact]
        public void ParameterisedCommandsSelectAndExecute()
        {
            Assert.Equal("John Smith", clsDBProcess.DBSelect(Command("SELECT NAME FROM EMPLOYEE WHERE EMPLOYEE_CODE = @p0", "1001")));
            var dt = new DataTable();
            // Only I001 is priced above 5 in the seed, so Single() succeeds and the method returns
            // 0 after filling dt.
            Assert.Equal(0, clsDBProcess.DBSelect(Command("SELECT ITEM_CODE, PRICE FROM ITEM WHERE PRICE > @p0 ORDER BY ITEM_CODE", 5m), dt));
            Assert.Equal("I001", dt.Rows.Cast<DataRow>().Single()["ITEM_CODE"]);
            Assert.Equal(0, clsDBProcess.DBExec(Command("INSERT INTO TAB_GROUP (TABG_CODE, NAME) VALUES (@p0, @p1)", "G09", "Terrace")));
            Assert.Equal("Terrace", clsDBProcess.DBExecOutput(Command("SELECT NAME FROM TAB_GROUP WHERE TABG_CODE = @p0", "G09")));
            // DBExecOutput returns the first cell of a query, as on the line above, and "" for a
            // statement that returns no rows.
            Assert.Equal("", clsDBProcess.DBExecOutput(Command("UPDATE TAB_GROUP SET NAME = @p0 WHERE TABG_CODE = @p1", "Patio", "G09")));
        }

        [Fact]
        public void DuplicateKeyReturnsMinusTwoAndMissingTableIsLogged()
        {
            // With this flag combination, inserting the already seeded key T01 is reported as -2
            // rather than thrown.
            Assert.Equal(-2, clsDBProcess.DBSelect("INSERT INTO TAB (TAB_CODE, NAME) VALUES ('T01', 'Dup')", new DataSet(), true, false, true));

            // Error logs are looked for in a "log" folder under the application's startup path and
            // matched by their _errlog.log suffix.
            string log = Path.Combine(System.Windows.Forms.Application.StartupPath, "log");
            Assert.Equal(-1, clsDBProcess.DBSelect("SELECT * FROM NO_SUCH_TABLE", new DataTable(), false));
            // The first statement is valid, but the failing second one makes the whole list call
            // return -1.
            Assert.Equal(-1, clsDBProcess.DBSelect(new[] { "SELECT * FROM TAB", "SELECT * FROM NO_SUCH_TABLE" }, new ArrayList()));
            Assert.Contains(Directory.GetFiles(log, "*_errlog.log"), f => File.ReadAllText(f).Contains("Invalid object name 'NO_SUCH_TABLE'"));
        }

        [Fact]
        public void DataTableChangesAreSavedThroughTheCommandBuilder()
        {
            var dt = new DataTable();
            // Rows.Add fills the first two columns, so this relies on TABG_CODE and NAME being the
            // first two columns of TAB_GROUP in that order.
            clsDBProcess.DBSelect("SELECT * FROM TAB_GROUP", dt);
            dt.Rows.Add("G05", "Garden");
            dt.Rows.Cast<DataRow>().First(r => (string)r["TABG_CODE"] == "G01")["NAME"] = "Main Hall";
            // A single call, given the table name, saves both the added row G05 and the edited row
            // G01. The test only requires a non-negative result.
            Assert.True(clsDBProcess.DBExec(dt, "TAB_GROUP") >= 0);
            Assert.Equal("Garden", clsDBProcess.DBSelect("SELECT NAME FROM TAB_GROUP WHERE TABG_CODE = 'G05'"));
            Assert.Equal("Main Hall", clsDBProcess.DBSelect("SELECT NAME FROM TAB_GROUP WHERE TABG_CODE = 'G01'"));
        }

        [Fact]
        public async Task AsyncAndRowFormsReadTheSameData()
        {
            Assert.Equal("POS 01", await clsDBProcess.DBSelectAsync("SELECT NAME FROM POS WHERE POS_ID = '01'"));
            var dt = new DataTable();
            Assert.Equal(0, await clsDBProcess.DBSelectAsync("SELECT * FROM EMPLOYEE", dt));
            Assert.Equal(3, dt.Rows.Count);
            // Only the first two returned values are compared, matching the two selected columns.
            Assert.Equal(new[] { "1001", "John Smith" }, clsDBProcess.DBSelectOneRow("SELECT EMPLOYEE_CODE, NAME FROM EMPLOYEE WHERE EMPLOYEE_CODE = '1001'").Take(2));
            var list = new List<string>();
            // The list overload appends the first column of each row into the given list.
            clsDBProcess.DBSelect("SELECT EMPLOYEE_CODE FROM EMPLOYEE ORDER BY EMPLOYEE_CODE", list);
            Assert.Equal(new[] { "1001", "1002", "999999" }, list);
            // Each write needs the value the one before left, so the last value shows all three ran.
            Assert.Equal(0, await clsDBProcess.DBExecAsync("UPDATE POS SET SETTLE_BTN = '1' WHERE SETTLE_BTN = '0'"));
            Assert.Equal(0, clsDBProcess.DBExceWithoutTran("UPDATE POS SET SETTLE_BTN = '2' WHERE SETTLE_BTN = '1'"));
            Assert.Equal(0, clsDBProcess.DBExecCreate("UPDATE POS SET SETTLE_BTN = '3' WHERE SETTLE_BTN = '2'"));
            // Only the POS 01 row that started at '0' can reach '3', and only if all three updates
            // ran in order.
            Assert.Equal("3", clsDBProcess.DBSelect("SELECT SETTLE_BTN FROM POS WHERE POS_ID = '01'"));
            // ExecuteSqlCommand returns an object whose dtResult table holds the query's rows.
            var remote = clsDBProcess.ExecuteSqlCommand("SELECT NAME FROM TAB WHERE TAB_CODE = 'T02'", false);
            Assert.Equal("Table 2", remote.dtResult.Rows[0][0]);
        }

        [Fact]
        public void DbManagerQueriesGoThroughTheSameConnection()
        {
            // DBManager is built without connection arguments and still reads the same POS 01 name
            // that the static helpers read.
            var db = new DBManager();
            Assert.Equal("POS 01", db.SelectQuery("SELECT NAME FROM POS WHERE POS_ID = '01'"));
            var ds = new DataSet();
            Assert.True(db.SelectQuery(new ArrayList { "SELECT * FROM TAB", "SELECT * FROM TAB_GROUP" }, ds));
            Assert.Equal(2, ds.Tables.Count);
            // Writes the name "Table 2" that the other tests expect T02 to have, so the row ends
            // unchanged.
            Assert.True(db.ExecuteQuery(Command("UPDATE TAB SET NAME = @p0 WHERE TAB_CODE = 'T02'", "Table 2")));
        }

        [Fact]
        public void ConfigCacheAnswersCodesFormatsTaxesAndUnits()
        {
            // The expected values in this test come from the seeded configuration rows.
            Assert.Equal("ST001", clsConfig.codevals("CF100", 3));
            Assert.Equal(2, clsConfig.getPairvals("CB").Count);
            // getformat returns 0 and hands back the format, its length, the decimal count and the
            // type for code "101" through out parameters.
            Assert.Equal(0, clsConfig.getformat(false, "101", out string format, out int length, out int flen, out string type));
            Assert.Equal("#,##0.00", format);
            Assert.Equal(2, flen);
            // For code "101", 12.3456 becomes 12.346 (compared to four places). For "999", the
            // price form turns 12.5 into 13.0.
            Assert.Equal(12.346, clsConfig.clacformatapply("101", 12.3456), 4);
            Assert.Equal(13.0, clsConfig.clacformatapply_price("999", 12.5));
            // An unknown code gives an empty string rather than null or an exception.
            Assert.Equal("", clsConfig.codeval("ZZ999"));
            var taxes = clsConfig.getTaxinfo();
            Assert.Equal("VAT", taxes.tax1.taxname);
            Assert.Equal(0.1, taxes.tax1.taxrate, 5);
            Assert.Equal("KEYBOARD", clsConfig.GetPORT("M00"));
            Assert.Equal("MSR", clsConfig.GetMODEL("M00"));
        }

        [Fact]
        public void EmployeeAndItemLookups()
        {
            Assert.Equal("John Smith", clsUtil.getempname("1001"));
            Assert.Equal("1001", clsUtil.GetEmployeeCodeByPassword("1234", "01"));
            Assert.True(clsUtil.IsAdministrator("999999"));
            Assert.False(clsUtil.IsAdministrator("1001"));
            // The third argument "L" selects a different price for the same item, 14.00 instead of
            // 11.00. str2float parses the returned string.
            Assert.Equal(11.00, clsUtil.str2float(clsUtil.GetItemOrgPrice("I001", "DINEIN"), false), 2);
            Assert.Equal(14.00, clsUtil.str2float(clsUtil.GetItemOrgPrice("I001", "DINEIN", "L"), false), 2);
            // GetServerTime returns a nullable, and .Value throws if it is empty. The one-minute
            // window allows for clock skew between host and server.
            Assert.InRange(clsUtil.GetServerTime().Value, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            clsUtil.SetServerKey("device-key");
            Assert.Equal("device-key", clsUtil.GetServerKey());
            // For SALE_H the value is 12 characters long and ends in the sequence 0001.
            string hdate = clsConfig.GetHDateHno("SALE_H");
            Assert.Equal(12, hdate.Length);
            Assert.EndsWith("0001", hdate);
        }

        [Fact]
        public void ExpiredReservationsTurnToStateNine()
        {
            // R-LATER lies two hours ahead, so it must keep state '0', while the seeded R0001 is
            // expected to become '9'.
            clsDBProcess.DBExec(Command("INSERT INTO RESERVATION (RESERVATION_NO, RESERVATION_DATE, STATE) VALUES (@p0, @p1, '0')", "R-LATER", DateTime.Now.AddHours(2)));
            CommonBL.ClearExpReservation();
            Assert.Equal("9", clsDBProcess.DBSelect("SELECT STATE FROM RESERVATION WHERE RESERVATION_NO = 'R0001'"));
            Assert.Equal("0", clsDBProcess.DBSelect("SELECT STATE FROM RESERVATION WHERE RESERVATION_NO = 'R-LATER'"));
        }

        [Fact]
        public void BackupAndRestoreBringBackTheSavedRows()
        {
            var server = new SQLServerInfo(clsDBProcess.dpIP, LibraryFixture.Dat("userid"), LibraryFixture.Dat("userpassword"));
            // A fresh Guid in the file name keeps repeated runs from colliding in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), "zen-backup-" + Guid.NewGuid().ToString("N") + ".bak");
            new SQLBackup().BackupDatabase(server, file, "POPS");
            clsDBProcess.DBExec("UPDATE TAB SET NAME = 'Changed' WHERE TAB_CODE = 'T02'");
            // Restoring the backup taken before the update is what brings T02's name back to
            // "Table 2".
            new SQLBackup().RestoreDatabase(server, file, "POPS");
            Assert.Equal("Table 2", clsDBProcess.DBSelect("SELECT NAME FROM TAB WHERE TAB_CODE = 'T02'"));
        }
    }
}
