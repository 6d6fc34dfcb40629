using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZENMETOR.Util;

namespace ZENMETOR.Util.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DatValueDecryptsAsTheDatabaseLayerReadsIt()
        {
            string stored = clsUtil.getPOPsDatValue("POPs", "Database");
            Assert.NotEqual("POPS", stored);
            Assert.Equal("POPS", EncryptDecrypt.DecryptString(stored, "<KEY_PASSWORD>"));
            // Encryption must be deterministic: the same plaintext and key give exactly the stored
            // text.
            Assert.Equal(stored, EncryptDecrypt.EncryptString("POPS", "<KEY_PASSWORD>"));
            // Decrypting text that was never encrypted returns an empty string instead of
            // throwing.
            Assert.Equal("", EncryptDecrypt.DecryptString("POPS", "<KEY_PASSWORD>"));
        }

        [Fact]
        public void EncryptionSettingReachesTheConnectionString()
        {
            clsUtil.writeini("DB", "UseEnc", "1");
            try
            {
                // init only re-reads the ini after the initialised flag is cleared, so the new
                // UseEnc value would otherwise be ignored.
                clsDBProcess.FlasAsNotInitallized();
                clsDBProcess.init();
                Assert.True(new SqlConnectionStringBuilder(clsDBProcess.GetConnectionString()).Encrypt);
            }
            finally
            {
                // Restores UseEnc=0 and re-initialises so later tests get the unencrypted
                // connection string.
                clsUtil.writeini("DB", "UseEnc", "0");
                clsDBProcess.FlasAsNotInitallized();
                clsDBProcess.init();
            }
        }

        [Fact]
        public void IniValueWrittenIsReadBackAndMissingKeyIsEmpty()
        {
            string path = Path.Combine(Path.GetTempPath(), "zen-settings-test.ini");
            File.WriteAllText(path, "[sec]\nKey=old\n");
            Assert.Equal(0, clsUtil.writeini(path, "sec", "Key", "new"));
            Assert.Equal("new", clsUtil.readini(path, "sec", "Key"));
            Assert.Equal("", clsUtil.readini(path, "sec", "Missing"));
        }

        [Fact]
        public void PosIdAndServerComeFromPosGlobal()
        {
            Assert.Equal("01", clsUtil.getIniPosID());
            Assert.Equal("127.0.0.1", clsUtil.getServerIPFromPOSGLOBAL());
        }

        [Fact]
        public void MiddleEastDatValueRoundTripsThroughTheRegistrationHelper()
        {
            string dat = clsUtil.DatPath();
            // Snapshot of the shared dat file, restored in finally, so the test entry does not
            // persist.
            string before = File.ReadAllText(dat);
            try
            {
                Assert.Equal(0, clsUtil.WriteDatFileValue("Test", "Secret", "open sesame", true));
                Assert.NotEqual("open sesame", clsUtil.ReadDatFileValueNoEncryption("Test", "Secret"));
                Assert.Equal("open sesame", clsUtil.ReadDatFileValue("Test", "Secret", true));
            }
            finally
            {
                File.WriteAllText(dat, before);
            }
        }

        [Fact]
        public void ErrorLogReachesTheFileAndTheCallerHook()
        {
            string heard = null;
            CallBacks.OnErrorLog = line => heard = line;
            try
            {
                clsUtil.writeerrlog("disk nearly full");
            }
            finally
            {
                // Cleared before asserting so a failed assertion cannot leave the hook attached
                // for other tests.
                CallBacks.OnErrorLog = null;
            }
            Assert.Contains("disk nearly full", heard);
            string[] logs = Directory.GetFiles(Path.Combine(Application.StartupPath, "log"), "*_errlog.log");
            Assert.Contains(logs, f => File.ReadAllText(f).Contains("disk nearly full"));
        }
    }
}
