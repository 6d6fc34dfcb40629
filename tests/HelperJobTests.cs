/*
 * Exercises helper routines: card-swipe parsing and brand lookup, number, tax, date and
 * byte-length conversions, a zip round trip, messages by language, item pictures, switching
 * between live and training databases, the master password and ping. Several tests change shared
 * state such as the POS id, the language, INI entries or database rows and put it back in a
 * finally block, so the other tests in the same serial collection see the usual setup.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Xunit;
using ZENMETOR.Util;

namespace ZENMETOR.Util.Tests
{
    [Collection("Library")]
    public class HelperJobTests
    {
        /// <summary>
        /// The member name Save is passed to getmsg, which is expected to answer with the same
        /// text.
        /// </summary>
        private enum Caption { Save }

        /// <summary>
        /// Track 1 runs from % to the first ?, track 2 from ; to the last ?; expiry is stored as
        /// year-month, so "2512" is expected back as ExpDate "1225".
        /// </summary>
        private const string Swipe = "%B4111111111111111^DOE/JOHN^2512101123?;4111111111111111=25121015678?";

        [Fact]
        public void CardTracksParseIntoPanNameExpiryAndServiceCode()
        {
            var card = new CardParser();
            // ParseTrack1 is expected to return 1, ParseAllTracks 6 for this swipe and 0 for text
            // that is no swipe.
            Assert.Equal(1, card.ParseTrack1(Swipe));
            Assert.Equal(("4111111111111111", "DOE/JOHN", "1225", "101"), (card.PAN, card.AccountHolderName, card.ExpDate, card.ServiceCode));

            card = new CardParser(CardKindEnum.LoginCard);
            Assert.Equal(6, card.ParseAllTracks(Swipe));
            // The login-card parser also keeps the track 2 digits after expiry "2512" and service
            // code "101", which leaves "5678".
            Assert.Equal(("4111111111111111", "DOE/JOHN", "1225", "101", "5678"), (card.PAN, card.AccountHolderName, card.ExpDate, card.ServiceCode, card.DiscretionaryData));
            Assert.Equal(0, new CardParser().ParseAllTracks("hello"));

            // POS 99 has no reader settings, so track 2 has no field separator: the whole body is the PAN.
            clsUtil.setposid("99");
            try
            {
                card = new CardParser();
                Assert.Equal(2, card.ParseTrack2(";5500000000000004=2703?"));
                Assert.Equal("5500000000000004=2703", card.PAN);
                // With "=" as separator the same track yields only the digits before it as PAN.
                card.Track2FS = "=";
                card.ParseTrack2(";5500000000000004=2703?");
                Assert.Equal("5500000000000004", card.PAN);
            }
            finally
            {
                // The POS id is read back from the INI file so later tests use the normal reader
                // settings.
                clsUtil.resetPosIDfromINI();
            }
        }

        [Fact]
        public void CardNumberGivesItsBrand()
        {
            var card = new CardParser();
            string code = "";
            // The brand comes back as the result and its code through the ref argument.
            Assert.Equal("VISA", card.numtocomp("4111111111111111", ref code));
            Assert.Equal("CP100", code);
            Assert.Equal("MASTER", card.numtocomp("5500000000000004", ref code));
            Assert.Equal("AMEX", card.numtocomp("371449635398431", ref code));
            Assert.Equal("DISCOVER", card.numtocomp("6011111111111117", ref code));
            Assert.Equal("DINERS", card.numtocomp("30569309025904", ref code));
            Assert.Equal("CARTE BLANCHE", card.numtocomp("38920000000000", ref code));
            Assert.Equal("JCB", card.numtocomp("213100000000000", ref code));
            Assert.Equal("CP106", code);
            // An unknown number returns an empty brand and leaves code as it was, still "CP106"
            // from the JCB call.
            Assert.Equal("", card.numtocomp("9999", ref code));
            Assert.Equal("CP106", code);
        }

        [Fact]
        public void NumbersAndTaxesFormatAndRound()
        {
            Assert.Equal("1,234,567", clsUtil.AddComma("1234567"));
            Assert.Equal("1234567", clsUtil.RemoveComma("1,234,567"));
            // Currency signs, commas and trailing text are dropped before conversion; text with no
            // digits gives 0.
            Assert.Equal(1234.5, clsUtil.str2float("$1,234.50"));
            Assert.Equal(1234.50m, clsUtil.str2decimal("$1,234.50"));
            Assert.Equal(1234, clsUtil.str2int32("1,234 kg"));
            Assert.Equal(0, clsUtil.str2int32("none"));
            // clsRound keeps two decimals, taking 2.345 up to 2.35 and 2.344 down to 2.34.
            Assert.Equal(2.35, clsUtil.clsRound(2.345));
            Assert.Equal(2.34, clsUtil.clsRound("2.344"));
            // With mode 1 values move up to the next multiple of 0.5: 12.34 to 12.5, 12.76 to 13.0
            // and -12.11 to -12.0.
            Assert.Equal(12.5, clsUtil.HalfRoundProcess(12.34, 1));
            Assert.Equal(13.0, clsUtil.HalfRoundProcess(12.76, 1));
            Assert.Equal(-12.0, clsUtil.HalfRoundProcess(-12.11, 1));
            Assert.Equal(12.0, clsUtil.HalfRoundProcess(12.0, 2));

            double amt = 0, vat = 0;
            // Mode "1" adds tax on top (10 and 1), mode "2" takes it out of the price (10 / 1.1 ≈
            // 9.09 and 0.91, rounded to the 2 digits passed), and mode "0" charges none.
            clsUtil.Gs_Tax_Cal(10, 0.1, "1", ref amt, ref vat);
            Assert.Equal((10.0, 1.0), (amt, vat));
            clsUtil.Gs_Tax_Cal(10, 0.1, "2", ref amt, ref vat, 2);
            Assert.Equal((9.09, 0.91), (Math.Round(amt, 2), vat));
            clsUtil.Gs_Tax_Cal(10, 0.1, "0", ref amt, ref vat);
            Assert.Equal((10.0, 0.0), (amt, vat));
            Assert.Equal(10.0, clsUtil.GetItemPriceFromTax(false, 10, 0.1, 2));
        }

        [Fact]
        public void DatesConvertAndBytesCount()
        {
            // Milliseconds are kept to three digits; passing true cuts the time back to midnight.
            Assert.Equal("2025-12-31 13:45:07.089", clsUtil.ToSQLDatetime(new DateTime(2025, 12, 31, 13, 45, 7, 89)));
            Assert.Equal("2025-12-31 00:00:00.000", clsUtil.ToSQLDatetime("2025-12-31 13:45:07", true));
            Assert.Equal(new DateTime(2025, 12, 31), clsUtil.str2dt("20251231"));
            Assert.Equal("20251231 1345", clsUtil.str2dt("2025-12-31 13:45", "yyyyMMdd HHmm"));
            Assert.Equal("20251231", clsUtil.dtstr2hdatestr("2025/12/31"));
            // The output follows the current culture's short date, so the test builds its
            // expectation the same way.
            Assert.Equal(new DateTime(2025, 12, 31).ToString("d"), clsUtil.hdatestr2dtstr("20251231"));
            Assert.Equal(0, clsUtil.GetByteLen(null));
            Assert.Equal(6, clsUtil.GetByteLen("POS 01"));
            // Given a length, GetByteLen returns the text cut to it instead of a count.
            Assert.Equal("POS", clsUtil.GetByteLen("POS 01", 3));
            // The language is saved and restored so the Chinese setting cannot leak into later
            // tests.
            string lang = clsConfig.CFLang;
            clsConfig.CFLang = "CHI";
            try
            {
                Assert.Equal("POS", clsUtil.GetByteLen("POS 01", 3));
            }
            finally
            {
                clsConfig.CFLang = lang;
            }
        }

        [Fact]
        public void DecompressedFileReplacesTheOldOne()
        {
            string zip = Path.GetTempFileName(), target = Path.GetTempFileName();
            File.WriteAllBytes(zip, clsUtil.CompressToZip(Encoding.ASCII.GetBytes("new")));
            // The target is longer than the new content, so a leftover tail would show if the file
            // were only overwritten in place.
            File.WriteAllText(target, "older and longer");
            clsUtil.DeCompressZip(zip, target);
            Assert.Equal("new", File.ReadAllText(target));
        }

        [Fact]
        public void MessagesComeInTheConfiguredLanguage()
        {
            // Messages can be looked up by number or by numeric string; an unknown id gives "".
            Assert.Equal("Help Desk", clsConfig.getmsg(6873));
            Assert.Equal("", clsConfig.getmsg("999999"));
            // With no language in the INI file, init is expected to still give the English text.
            clsUtil.writeini("LOCALE", "LANG", "");
            try
            {
                clsConfig.init();
                Assert.Equal("Help Desk", clsConfig.getmsg("6873"));
                Assert.Equal("Save", clsConfig.getmsg(Caption.Save));
                // Switching the language at run time changes the text returned for the same id.
                clsConfig.initLang("KOR", "KOR");
                Assert.Equal("[KOR] Helpdesk", clsConfig.getmsg("6873"));
            }
            finally
            {
                // Writing ENG back and calling init again restores the language for other tests.
                clsUtil.writeini("LOCALE", "LANG", "ENG");
                clsConfig.init();
            }
        }

        [Fact]
        public void ItemPictureComesBackAsImage()
        {
            Image picture = clsConfig.GetMenuImage("I001");
            Assert.Equal(new Size(1, 1), picture.Size);
            // An item with no picture yields null rather than an empty image.
            Assert.Null(clsConfig.GetMenuImage("NO_ITEM"));
        }

        [Fact]
        public void ChangeDbSwitchesBetweenLiveAndTraining()
        {
            // The GTR row is only inserted while the training database is current, so this count
            // tells which database a query reached.
            const string count = "SELECT COUNT(*) FROM TAB_GROUP WHERE TABG_CODE = 'GTR'";
            try
            {
                Assert.True(clsDBProcess.bChangeDB("POPs_TRAINING"));
                Assert.Equal(ZENMETOR.Util.Security.IniDatabaseInfoProvider.TrainingDBKeyCode, clsDBProcess.CurrentDBSetup);
                Assert.Equal(0, clsDBProcess.DBExec("INSERT INTO TAB_GROUP (TABG_CODE, NAME) VALUES ('GTR', 'Training')"));
                Assert.Equal("1", clsDBProcess.DBSelect(count));
                // With no argument ChangeDB returns to the live database, where the count is 0.
                clsDBProcess.ChangeDB();
                Assert.Equal("0", clsDBProcess.DBSelect(count));
                Assert.True(new DBManager().ChangeDB("POPs_TRAINING"));
                Assert.Equal("1", clsDBProcess.DBSelect(count));
                clsDBProcess.ChangeDB("POPs");
                Assert.Equal("0", clsDBProcess.DBSelect(count));
            }
            finally
            {
                // Whatever fails above, the connection is put back on the live database.
                clsDBProcess.ChangeDB();
            }
        }

        [Fact]
        public void ChangeDbThatCannotLookUpTheLoginChangesNothing()
        {
            string dat = clsUtil.DatPath();
            // The whole settings file is saved so the wrong password can be undone exactly.
            string before = File.ReadAllText(dat);
            clsUtil.writeini(dat, "POPs", "userpassword", EncryptDecrypt.EncryptString("wrong", "<KEY_PASSWORD>"));
            try
            {
                // The switch fails and the current setup must not have moved to training.
                Assert.False(new DBManager().ChangeDB("POPs_TRAINING"));
                Assert.NotEqual(ZENMETOR.Util.Security.IniDatabaseInfoProvider.TrainingDBKeyCode, clsDBProcess.CurrentDBSetup);
            }
            finally
            {
                File.WriteAllText(dat, before);
            }
        }

        [Fact]
        public void NoMasterPasswordWithoutTheSetting()
        {
            // Clearing the setting takes effect only after init reloads the configuration.
            clsDBProcess.DBExec("UPDATE BAS_D SET FILED1 = '' WHERE BASH_CODE = 'CF' AND BASD_CODE = 133");
            clsConfig.init();
            try
            {
                Assert.Null(clsUtil.getMasterPassword());
            }
            finally
            {
                // The setting's value is written back and reloaded for the other tests.
                clsDBProcess.DBExec("UPDATE BAS_D SET FILED1 = 'M8888' WHERE BASH_CODE = 'CF' AND BASD_CODE = 133");
                clsConfig.init();
            }
        }

        [Fact]
        public void IsAlivePingsOnlyThisMachine()
        {
            // Loopback only: the setting must point the default ping here, and 127.255.255.255 is
            // the broadcast address of lo, which a ping socket may not send to.
            var util = new clsUtil();
            Assert.True(util.IsAlive(""));
            Assert.True(util.IsAlive("127.0.0.1"));
            // A ping to the loopback broadcast address is expected to fail, so IsAlive returns
            // false.
            Assert.False(util.IsAlive("127.255.255.255"));
        }
    }
}
