/*
 * Static helpers for a Windows Forms point-of-sale client. They read and write the POSGlobal.ini
 * and POPs_DB.dat profile files through the Win32 profile API, and hold the logged-in employee and
 * POS id in static fields whose getters fall back to the INI or to each other. They append to
 * day-named log files and turn loosely formatted strings into numbers, dates and enums, returning
 * 0, today or null instead of throwing. They round and split tax by configured decimal places,
 * look up item prices in the database for each order type, and handle Windows services,
 * certificates, images and compression. Most parsing and pricing helpers depend on clsConfig code
 * values being loaded before they are called, and the database helpers depend on clsDBProcess
 * having a working connection.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;


using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ZENMETOR.Data;
using System.Text;
using System.ServiceProcess;
using System.Security.Principal;
using System.Security.Permissions;
using System.Linq;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Everything is static except IsAlive and its two Ping fields, so that is the only member that
    /// needs an instance.
    /// </summary>
    public class clsUtil
    {
        public static readonly bool IsBeta = false;
        /// <summary>
        /// Set once when the type is first used. Every path built from it points next to the
        /// running executable, not to the working directory.
        /// </summary>
        public static string m_path = Application.StartupPath;
        /// <summary>
        /// Ends in a backslash. Every log writer creates this folder if it is missing before
        /// opening its file.
        /// </summary>
        public static string m_logpath = Path.Combine(Application.StartupPath, "log\\");

        /// <summary>
        /// The Windows service name that SetPOPsServiceStatus and RestartPOPsService control.
        /// </summary>
        private const string SERVICE_NAME = "POPsService";

        /// <summary>
        /// The current employee code, written by setempno. It stays null until the first call, and
        /// getempno, getempname and IsAdministrator() read it.
        /// </summary>
        private static string m_strempno;
        /// <summary>
        /// The employee code kept by setfirstempno. It is stored apart from m_strempno, so changing
        /// the current employee does not change it.
        /// </summary>
        private static string m_firstlogin;
        /// <summary>
        /// An override for getServerEmpno. While it is null or empty, getServerEmpno returns
        /// m_strempno instead.
        /// </summary>
        private static string m_ServerCode;

        /// <summary>
        /// While this is null, getposid rereads POS/POS_ID from the INI on each call. Once setposid
        /// or resetPosIDfromINI assigns it, that value wins until it is reassigned.
        /// </summary>
        private static string m_posID;
        /// <summary>
        /// The default INI file used by the readini and writeini overloads that take no path.
        /// </summary>
        private static string cupath = Path.Combine(Application.StartupPath, "POSGlobal.ini");
        /// <summary>
        /// Only IsAlive touches these fields, and it reassigns them on every call, so they carry no
        /// state between calls.
        /// </summary>
        private Ping pp;
        private PingReply pr;
        /// <summary>
        /// One shared logger instance, created when the type loads and exposed through L4NLogger.
        /// </summary>
        private static readonly Log4NetLogger l4NLogger = new Log4NetLogger();


        /// <summary>
        /// When the process is not user-interactive (for example, running as a service), no dialog
        /// is shown and OK is returned, so callers treat the message as acknowledged.
        /// </summary>
        public static DialogResult TryShowMessageBox(string title, string message)
        {
            DialogResult dialogResult = DialogResult.OK;
            if (Environment.UserInteractive)
            {
                using (var form = new F_BAS_MESSAGE(title, message))
                {
                    dialogResult = form.ShowDialog();
                }
            }
            return dialogResult;
        }

        /// <summary>
        /// Returns false when the write fails. writeini maps that result to -1.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// A missing file, section or key gives an empty string because the default passed is "".
        /// Values longer than the 1024-character buffer come back cut short, not as an error.
        /// </summary>
        public static string readini(string _inipath, string _section, string _key)
        {
            var temp = new StringBuilder(1024);
            GetPrivateProfileString(_section, _key, "", temp, (uint)temp.Capacity, _inipath);
            return temp.ToString();
        }

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// Loads the .pfx, adds it to the Personal (My) store at the given location and returns the
        /// loaded certificate. A null, empty or whitespace password selects the constructor that
        /// takes no password, so a protected file then fails to load and the exception reaches the
        /// caller.
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 RegisterCertificate(string pfxFile, System.Security.Cryptography.X509Certificates.StoreLocation storeLocation, string pfxPassword = null)
        {
            var store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, storeLocation);
            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite);

            // Pfx files normally contain the private keys, so we are additionally
            // providing the password which was used for the encryption of the private key.

            // Add the certificate to the store.
            if (string.IsNullOrWhiteSpace(pfxPassword))
            {
                var x509Certificate2 = new System.Security.Cryptography.X509Certificates.X509Certificate2(pfxFile);
                store.Add(x509Certificate2);

                return x509Certificate2;
            }
            else
            {
                var x509Certificate2 = new System.Security.Cryptography.X509Certificates.X509Certificate2(pfxFile, pfxPassword);
                store.Add(x509Certificate2);

                return x509Certificate2;
            }
        }

        /// <summary>
        /// Returns 0 when WritePrivateProfileString reports success and -1 otherwise. The API
        /// creates the file, section or key if any is missing.
        /// </summary>
        public static int writeini(string _inipath, string _section, string _key, string _value)
        {
            if (WritePrivateProfileString(_section, _key
                            , _value, _inipath))
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Writes to POSGlobal.ini next to the executable.
        /// </summary>
        public static int writeini(string _section, string _key, string _value)
        {
            return writeini(cupath, _section, _key, _value);
        }

        /// <summary>
        /// With the flag set, the value is encrypted with RegistrationHelpers.EncryptDecrypt before
        /// it is written to POPs_DB.dat. Otherwise the text is stored exactly as given.
        /// ReadDatFileValueNoEncryption reads such plain entries back unchanged.
        /// </summary>
        public static int WriteDatFileValue(string section, string property, string value, bool useMiddleEastEncryption = false)
        {
            int result = -1;
            if (useMiddleEastEncryption)
            {
                result = writeini(DatPath(), section, property, RegistrationHelpers.EncryptDecrypt.Encrypt(value));
            }
            else {
                result = writeini(DatPath(), section, property, value);
            }
            return result;
        }
        /// <summary>
        /// Reads POSGlobal.ini. A missing key returns an empty string, not null.
        /// </summary>
        public static string readini(string _section, string _key)
        {
            return readini(cupath, _section, _key);
        }

        #region get 계열

        /// <summary>
        /// Returns null until setempno has run.
        /// </summary>
        public static string getempno()
        {
            return m_strempno;
        }
        /// <summary>
        /// Asks the database function F_GETEMPNAME for the current employee. A null employee code
        /// is sent as an empty string, and any quote is doubled by dbescape so the code fits inside
        /// the SQL literal.
        /// </summary>
        public static string getempname()
        {
            return clsDBProcess.DBSelect("select  dbo.F_GETEMPNAME('" + dbescape(getempno() ?? string.Empty) + "')", true);
        }
        /// <summary>
        /// Same lookup as the overload without a parameter, for any employee code.
        /// </summary>
        public static string getempname(string empcode)
        {
            return clsDBProcess.DBSelect("select  dbo.F_GETEMPNAME('" + dbescape(empcode ?? string.Empty) + "')", true);
        }

        /// <summary>
        /// Reads FILED1 of the BAS_D row with header code SR and detail code 110, then decrypts it.
        /// An empty or whitespace result, a failed decryption or a database error all give null, so
        /// callers only need to check for null.
        /// </summary>
        public static string GetServerKey()
        {
            try
            {
                string strval = clsDBProcess.DBSelect("SELECT FILED1 FROM BAS_D WHERE BASH_CODE = 'SR' AND BASD_CODE = 110", true);
                strval = RegistrationHelpers.EncryptDecrypt.Decrypt(strval);
                return string.IsNullOrWhiteSpace(strval) ? null : strval;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Only the machine that hosts the database (see IsDeviceServer) may write the key. Every
        /// other device gets a SystemException before anything is sent. The value is encrypted with
        /// the same scheme that GetServerKey decrypts.
        /// </summary>
        public static void SetServerKey(string key)
        {
            if (!IsDeviceServer())
                throw new SystemException();

            clsDBProcess.DBExec(String.Format("UPDATE BAS_D SET FILED1 = '{0}' WHERE BASH_CODE = 'SR' AND BASD_CODE = 110", RegistrationHelpers.EncryptDecrypt.Encrypt(key)), true);
        }

        /// <summary>
        /// Uses the database server's clock, not the local one, parsed with the current culture. A
        /// query failure or a result that does not parse gives null.
        /// </summary>
        public static DateTime? GetServerTime()
        {
            try
            {
                return DateTime.Parse(clsDBProcess.DBSelect("SELECT GETDATE()", true));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Stores the time in FILED2 of the same BAS_D row that holds the server key, formatted by
        /// the ToSQLDateTime extension.
        /// </summary>
        public static void SetServerTime(DateTime time)
        {
            clsDBProcess.DBExec(String.Format("UPDATE BAS_D SET FILED2 = '{0}' WHERE BASH_CODE = 'SR' AND BASD_CODE = 110", time.ToSQLDateTime()), true);
        }

        #endregion

        #region set 계열

        /// <summary>
        /// Changes the employee that getempno, getempname() and IsAdministrator() use.
        /// </summary>
        public static void setempno(string _strempno)
        {
            m_strempno = _strempno;
        }
        /// <summary>
        /// Sets a slot apart from the current employee, read back only by getfirstempno.
        /// </summary>
        public static void setfirstempno(string _strempno)
        {
            m_firstlogin = _strempno;
        }

        public static string getfirstempno()
        {
            return m_firstlogin;
        }

        public static void setServerEmpno(string _strempno)
        {
            m_ServerCode = _strempno;
        }

        /// <summary>
        /// Returns the explicit server employee when one was set and the current employee
        /// otherwise. For example, after setServerEmpno("") and setempno("1001") it returns "1001".
        /// </summary>
        public static string getServerEmpno()
        {

            if (m_ServerCode == null || m_ServerCode.Length == 0)
            {
                return m_strempno;
            }
            return m_ServerCode;
        }

        #endregion

        /// <summary>
        /// Resolving the empty host name gives the local machine's addresses. The first entry is
        /// returned whatever its family, so it can be an IPv6 address, and an empty list makes the
        /// indexer throw.
        /// </summary>
        public static string getlocalip()
        {
            return Dns.GetHostEntry("").AddressList[0].ToString();
        }

        /// <summary>
        /// The file is named by day of month (for example "07_errlog.log"), so the same name comes
        /// back every month. If the file's last access falls on a different day of the year than
        /// today, it is deleted before writing, which limits each file to entries from a single
        /// day.
        /// </summary>
        public static void writeerrlog(string msg, bool sendToConsole = true)
        {


            if (!Directory.Exists(m_logpath))
            {
                Directory.CreateDirectory(m_logpath);
            }
            // day2ditgit supplies the zero-padded day, so on the 3rd the path ends in
            // "03_errlog.log".
            string LogFullname = Path.Combine(m_logpath, day2ditgit() + "_errlog.log");

            if (File.Exists(LogFullname))
            {
                var today = DateTime.Today;
                var Lastday = File.GetLastAccessTime(LogFullname);
                if (today.DayOfYear != Lastday.DayOfYear)
                {
                    File.Delete(LogFullname);
                }
            }

            FileStream fs = null;
            try
            {
                // FileShare.Write lets other writers keep appending to the same file while this
                // stream is open.
                fs = File.Open(LogFullname, FileMode.Append, FileAccess.Write, FileShare.Write);
                Monitor.Enter(fs);

                // Each entry is one line of "[local time]", a tab and the message, with the time
                // formatted by the current culture.
                string strLineMgs = "[" + DateTime.Now.ToString() + "]" + "\t" + msg + Environment.NewLine;

                // Encoding.Default is the system ANSI code page on .NET Framework, so characters
                // outside that page are written as replacements.
                Byte[] dataWrite = System.Text.Encoding.Default.GetBytes(strLineMgs);
                fs.Write(dataWrite, 0, dataWrite.Length);

                // The formatted line is also passed to CallBacks.OnErrorLog when a handler is
                // attached. With sendToConsole false, the entry only goes to the file.
                if (sendToConsole)
                {
                    var productKey = POPsMiddleEast_Certify.Helper.ActiviationHelper.GetInfo(true)?.Product_Key;
                    CallBacks.OnErrorLog?.Invoke(strLineMgs);
                }
            }
            catch { }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    Monitor.Exit(fs);
                }
            }

        }
        /// <summary>
        /// Writes to the same daily error file as the other overload, adding the exception's
        /// Message and StackTrace on their own lines. Inner exceptions are not written. A null
        /// exception writes nothing, though the stale-file check above still runs.
        /// </summary>
        public static void writeerrlog(string msg, Exception exception)
        {


            if (!Directory.Exists(m_logpath))
            {
                Directory.CreateDirectory(m_logpath);
            }
            string LogFullname = Path.Combine(m_logpath, day2ditgit() + "_errlog.log");

            if (File.Exists(LogFullname))
            {
                var today = DateTime.Today;
                var Lastday = File.GetLastAccessTime(LogFullname);
                if (today.DayOfYear != Lastday.DayOfYear)
                {
                    File.Delete(LogFullname);
                }
            }

            FileStream fs = null;
            try
            {
                if (exception != null)
                {
                    fs = File.Open(LogFullname, FileMode.Append, FileAccess.Write, FileShare.Write);
                    Monitor.Enter(fs);

                    string strLineMgs = "[" + DateTime.Now.ToString() + "]" + "\t" + msg + Environment.NewLine
                                       + exception.Message + Environment.NewLine
                                       + exception.StackTrace + Environment.NewLine;

                    Byte[] dataWrite = System.Text.Encoding.Default.GetBytes(strLineMgs);
                    fs.Write(dataWrite, 0, dataWrite.Length);
                }
            }
            catch { }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    Monitor.Exit(fs);
                }
            }

        }

        /// <summary>
        /// Gives the MD5 digest as 32 lowercase hex characters with the dashes from BitConverter
        /// removed. A null array returns null rather than throwing.
        /// </summary>
        public static string CalcChecksum(byte[] imageBytes)
        {
            if (imageBytes == null)
                return null;
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(imageBytes)).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// Same rotation and line format as writeerrlog, but written to "DD_infolog.log" and never
        /// forwarded to the error callback. The message is used as the Monitor lock object, so a
        /// null message throws ArgumentNullException before anything is written.
        /// </summary>
        public static void writeinfolog(string msg)
        {
            Monitor.Enter(msg);
            try
            {


                if (!Directory.Exists(m_logpath))
                {
                    Directory.CreateDirectory(m_logpath);
                }
                string LogFullname = Path.Combine(m_logpath, day2ditgit() + "_infolog.log");

                if (File.Exists(LogFullname))
                {
                    var today = DateTime.Today;
                    var Lastday = File.GetLastAccessTime(LogFullname);
                    if (today.DayOfYear != Lastday.DayOfYear)
                    {
                        File.Delete(LogFullname);
                    }
                }

                FileStream fs = null;
                try
                {
                    fs = File.Open(LogFullname, FileMode.Append, FileAccess.Write, FileShare.Write);
                    Monitor.Enter(fs);

                    string strLineMgs = "[" + DateTime.Now.ToString() + "]" + "\t" + msg + Environment.NewLine;

                    Byte[] dataWrite = System.Text.Encoding.Default.GetBytes(strLineMgs);
                    fs.Write(dataWrite, 0, dataWrite.Length);
                }
                catch { }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        Monitor.Exit(fs);
                    }
                }
            }
            finally
            {
                // Releases the lock taken on msg at the start, even when the file work above
                // throws.
                Monitor.Exit(msg);
            }
        }

        /// <summary>
        /// Same behaviour as writeinfolog, written to "DD_Invoicelog.log". A null message throws
        /// from Monitor.Enter.
        /// </summary>
        public static void writeInvoicelog(string msg)
        {
            Monitor.Enter(msg);
            try
            {


                if (!Directory.Exists(m_logpath))
                {
                    Directory.CreateDirectory(m_logpath);
                }
                string LogFullname = Path.Combine(m_logpath, day2ditgit() + "_Invoicelog.log");

                if (File.Exists(LogFullname))
                {
                    var today = DateTime.Today;
                    var Lastday = File.GetLastAccessTime(LogFullname);
                    if (today.DayOfYear != Lastday.DayOfYear)
                    {
                        File.Delete(LogFullname);
                    }
                }

                FileStream fs = null;
                try
                {
                    fs = File.Open(LogFullname, FileMode.Append, FileAccess.Write, FileShare.Write);
                    Monitor.Enter(fs);

                    string strLineMgs = "[" + DateTime.Now.ToString() + "]" + "\t" + msg + Environment.NewLine;

                    Byte[] dataWrite = System.Text.Encoding.Default.GetBytes(strLineMgs);
                    fs.Write(dataWrite, 0, dataWrite.Length);
                }
                catch { }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        Monitor.Exit(fs);
                    }
                }
            }
            finally
            {
                Monitor.Exit(msg);
            }
        }

        /// <summary>
        /// The number of decimal places comes from field 3 of config code FM101. If that value is
        /// missing or does not parse, str2int32 gives 0 and the value is rounded to a whole number.
        /// Midpoints go away from zero, so with 2 places 2.345 becomes 2.35 and -2.345 becomes
        /// -2.35.
        /// </summary>
        public static double clsRound(object val)
        {
            return Math.Round(str2float(val), str2int32(clsConfig.codevals("FM101", 3)), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Converts to decimal first so the midpoint test sees the decimal digits. The double 2.345
        /// becomes exactly 2.345 as a decimal and rounds to 2.35 at 2 places.
        /// </summary>
        public static double clsRound(double val)
        {
            return (double)clsRound((decimal)val);
        }

        /// <summary>
        /// Uses the same configured number of places as clsRound, but drops the extra digits toward
        /// zero. With 2 places, 12.349 gives 12.34 and -12.349 gives -12.34.
        /// </summary>
        public static double clsTruncate(double amount)
        {
            return truncate(amount, str2int32(clsConfig.codevals("FM101", 3)));
        }

        /// <summary>
        /// Decimal version of clsRound, with the same FM101 places and away-from-zero midpoints.
        /// </summary>
        public static decimal clsRound(decimal val)
        {
            return Math.Round(val, str2int32(clsConfig.codevals("FM101", 3)), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Scales by 10^digits, truncates toward zero and scales back. With digits 2, 7.896 becomes
        /// 789.6, then 789, then 7.89. A negative digits value truncates to tens or hundreds: 123
        /// with -1 gives 120.
        /// </summary>
        public static double truncate(double amount, int digits)
        {
            double factor = System.Math.Pow(10, digits);
            return Math.Truncate(amount * factor) / factor;
        }

        /// <summary>
        /// Same behaviour as writeinfolog, written to "DD_credit_log.log". A null message throws
        /// from Monitor.Enter.
        /// </summary>
        public static void writecreditlog(string msg)
        {
            Monitor.Enter(msg);
            try
            {


                if (!Directory.Exists(m_logpath))
                {
                    Directory.CreateDirectory(m_logpath);
                }
                string LogFullname = Path.Combine(m_logpath, day2ditgit() + "_credit_log.log");

                if (File.Exists(LogFullname))
                {
                    var today = DateTime.Today;
                    var Lastday = File.GetLastAccessTime(LogFullname);
                    if (today.DayOfYear != Lastday.DayOfYear)
                    {
                        File.Delete(LogFullname);
                    }
                }

                FileStream fs = null;
                try
                {
                    fs = File.Open(LogFullname, FileMode.Append, FileAccess.Write, FileShare.Write);
                    Monitor.Enter(fs);

                    string strLineMgs = "[" + DateTime.Now.ToString() + "]" + "\t" + msg + Environment.NewLine;

                    Byte[] dataWrite = System.Text.Encoding.Default.GetBytes(strLineMgs);
                    fs.Write(dataWrite, 0, dataWrite.Length);
                }
                catch { }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        Monitor.Exit(fs);
                    }
                }
            }
            finally
            {
                Monitor.Exit(msg);
            }
        }

        /// <summary>
        /// Unlike the other logs, the file is named by weekday (for example "Monday_gift_log.log"),
        /// so only seven names cycle. A file whose last access was on an earlier day of the year is
        /// deleted before writing, so each week's entries replace the last.
        /// </summary>
        public static void writegiftlog(string msg)
        {
            Monitor.Enter(msg);

            try
            {
                if (!Directory.Exists(m_logpath))
                {
                    Directory.CreateDirectory(m_logpath);
                }
                string LogFullname = Path.Combine(m_logpath, DateTime.Today.DayOfWeek.ToString() + "_gift_log.log");

                if (File.Exists(LogFullname))
                {
                    var today = DateTime.Today;
                    var Lastday = File.GetLastAccessTime(LogFullname);
                    if (today.DayOfYear != Lastday.DayOfYear)
                    {
                        File.Delete(LogFullname);
                    }
                }

                FileStream fs = null;
                try
                {
                    fs = File.Open(LogFullname, FileMode.Append, FileAccess.Write, FileShare.Write);
                    Monitor.Enter(fs);

                    string strLineMgs = "[" + DateTime.Now.ToString() + "]" + "\t" + msg + Environment.NewLine;

                    Byte[] dataWrite = System.Text.Encoding.Default.GetBytes(strLineMgs);
                    fs.Write(dataWrite, 0, dataWrite.Length);
                }
                catch { }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        Monitor.Exit(fs);
                    }
                }
            }
            finally
            {
                Monitor.Exit(msg);
            }
        }

        /// <summary>
        /// Same behaviour as writeinfolog, written to "DD_security_log.log". A null message throws
        /// from Monitor.Enter.
        /// </summary>
        public static void writesecuritylog(string msg)
        {
            Monitor.Enter(msg);
            try
            {


                if (!Directory.Exists(m_logpath))
                {
                    Directory.CreateDirectory(m_logpath);
                }
                string LogFullname = Path.Combine(m_logpath, day2ditgit() + "_security_log.log");

                if (File.Exists(LogFullname))
                {
                    var today = DateTime.Today;
                    var Lastday = File.GetLastAccessTime(LogFullname);
                    if (today.DayOfYear != Lastday.DayOfYear)
                    {
                        File.Delete(LogFullname);
                    }
                }

                FileStream fs = null;
                try
                {
                    fs = File.Open(LogFullname, FileMode.Append, FileAccess.Write, FileShare.Write);
                    Monitor.Enter(fs);

                    string strLineMgs = "[" + DateTime.Now.ToString() + "]" + "\t" + msg + Environment.NewLine;

                    Byte[] dataWrite = System.Text.Encoding.Default.GetBytes(strLineMgs);
                    fs.Write(dataWrite, 0, dataWrite.Length);
                }
                catch { }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        Monitor.Exit(fs);
                    }
                }
            }
            finally
            {
                Monitor.Exit(msg);
            }
        }

        /// <summary>
        /// An empty string pings POSGlobal.ini NET/PINGIP, or a fixed fallback address when that
        /// key is empty. Ping.Send blocks until a reply or the default timeout. Any status other
        /// than Success gives false, and any exception (including a null destip) gives false after
        /// the Ping is disposed.
        /// </summary>
        public bool IsAlive(string destip)
        {
            try
            {
                if (destip != "")
                {
                    pp = new Ping();

                    pr = pp.Send(destip);
                    if (pr.Status == IPStatus.Success)
                    {
                        pp.Dispose();
                        return true;
                    }
                    else
                    {
                        pp.Dispose();
                        return false;
                    }
                }
                else
                {
                    pp = new Ping();

                    // The INI key is read twice, once for the empty test and once for the value
                    // sent.
                    pr = pp.Send(readini("NET", "PINGIP") == string.Empty ? "168.126.63.1" : readini("NET", "PINGIP"));
                    if (pr.Status == IPStatus.Success)
                    {
                        pp.Dispose();
                        return true;
                    }
                    else
                    {
                        pp.Dispose();
                        return false;
                    }
                }
            }
            catch
            {
                if (pp != null)
                {
                    pp.Dispose();
                }
                return false;
            }
        }

        internal static string getPosbankPassword()
        {
            return "<POS_PASSWORD>";
        }

        /// <summary>
        /// The sheet name is used as the file name in the startup folder, and ChangeExtension
        /// replaces any extension it already has: "Sales.report" becomes "Sales.xls". An old file
        /// is deleted first. If that deletion fails, a message is shown and nothing is exported.
        /// </summary>
        public static void gridtoExcel(POSGrid _grid, string _sheetname)
        {
            //경로지정이 사용자정의형일 수 있으므로 경로와 마지막 파일형식(.xls)을 합쳐서 체크.
            string _savePath = Path.ChangeExtension(Path.Combine(Application.StartupPath, _sheetname), "xls");

            try
            {
                if (File.Exists(_savePath))
                    File.Delete(_savePath);
            }
            catch
            {
                using (var msgBox = new F_BAS_MESSAGE("Error", "The file is currently being used."))
                {
                    msgBox.ShowDialog();
                }
                return;
            }
            try
            {
                // Exports with fixed cells included, hidden rows and columns skipped, and cells
                // written as they are displayed, not as raw values.
                _grid.SaveExcel(_savePath, _sheetname, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells | C1.Win.C1FlexGrid.FileFlags.VisibleOnly | C1.Win.C1FlexGrid.FileFlags.AsDisplayed);
            }
            catch (Exception ex)
            {
                using (var msgBox = new F_BAS_MESSAGE("Error", ex.Message))
                {
                    msgBox.ShowDialog();
                }
                return;
            }

            try
            {
                // Opens the file with the shell's default program for .xls. If that fails, a
                // message is shown with the path, but the exported file stays.
                Process.Start(_savePath);
            }
            catch
            {
                using (var msgBox = new F_BAS_MESSAGE("Error", "The file cannot be opened" + Environment.NewLine + "File Location : " + _savePath))
                {
                    msgBox.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 문자열데이터를 콤마(,)가 찍힌 숫자형으로 포멧
        /// </summary>
        /// <param name="_instr">문자열</param>
        /// <returns>string 문자열</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static string AddComma(string _instr)
        {
            // Only the exact empty string is handled up front, so null throws. Commas are stripped
            // before the text is converted to Int32, so "1,234,567" becomes "1,234,567" again,
            // while "12.5" or a value above Int32 range throws to the caller.
            if (_instr == "") return "";
            _instr = _instr.Replace(",", "");
            return string.Format("{0:#,##0}", Convert.ToInt32(_instr));
        }

        /// <summary>
        /// 문자열데이터에서 콤마(,) 삭제한 문자열로 변경
        /// </summary>
        /// <param name="_instr">문자열</param>
        /// <returns>string 문자열</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static string RemoveComma(string _instr)
        {
            // A null input makes Replace throw, which is caught and returns "0". Any other string
            // comes back with every comma removed.
            try
            {
                return _instr.Replace(",", "");
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// 문자열데이터를 Float형으로 변경
        /// </summary>
        /// <param name="_instr">문자열</param>
        /// <returns>string 문자열</returns>
        /// <remarks>
        /// 
        /// </remarks>

        public static double str2float(object _instr, bool useHalfRound = false)
        {
            // A null, empty or whitespace value gives 0. Anything else is turned into a string and
            // parsed by the string overload.
            try
            {
                if (string.IsNullOrWhiteSpace(_instr?.ToString()))
                    return 0;
                else
                    return str2float(_instr.ToString(), useHalfRound);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any case with surrounding spaces, and "1"
        /// also counts as true. Every other value, including "0", "yes" and null, gives false.
        /// </summary>
        public static bool str2Bool(string str)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(str))
                    return false;

                bool parsedValue;
                if (bool.TryParse(str, out parsedValue))
                    return parsedValue;
                if (str.Trim() == "1")
                    return true;
                if (str.Trim().ToLower() == "true")
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Never throws. Blank input gives 0, and when every parse attempt fails the result is 0,
        /// so a caller cannot tell a zero from bad input.
        /// </summary>
        public static double str2float(string _instr, bool useHalfRound = false)

        {
            try
            {

                if (string.IsNullOrWhiteSpace(_instr))
                    return 0;

                double result = 0;
                // NumberStyles.Any with the current culture accepts group separators, that
                // culture's currency symbol, an exponent and parentheses for negatives. Under
                // en-US, "(1,234.50)" gives -1234.5 here without reaching the clean-up path.
                if (double.TryParse(_instr, NumberStyles.Any, null, out result))
                {
                    if (useHalfRound)
                    {
                        // With useHalfRound set, the parsed value goes through HalfRoundProcess at
                        // the places given by field 3 of config code FM102.
                        result = HalfRoundProcess(result, str2int32(clsConfig.codevals("FM102", 3)));
                    }

                    return result;
                }
                else{ 
                
                // to remove currency symbols encoding errors when it could be different values from the backoffice
                if (!string.IsNullOrEmpty(clsConfig.codevals("CN100", 2)))
                    _instr = _instr.Replace(clsConfig.codevals("CN100", 2), "");
                // Removes the configured currency text (CN100 field 2) and the quantity unit (the
                // code value named by CF118 field 5), which current-culture parsing does not
                // accept.
                if (!string.IsNullOrEmpty(clsConfig.codeval(clsConfig.codevals("CF118", 5))))
                    _instr = _instr.Replace(clsConfig.codeval(clsConfig.codevals("CF118", 5)), "");

                // Keeps only digits, '.' and '-'. For example, "1,234.50 SAR" becomes "1234.50"
                // and parses as 1234.5, while "1.2.3" fails and falls through to the catch.
                _instr = System.Text.RegularExpressions.Regex.Replace(_instr, @"[^-.\d]", "");

                result = Convert.ToDouble(_instr.Replace(",", "")
                                                .Replace("/", "")
                                                .Replace(" ", "")
                                                .Replace("@", ""));
                
                if (useHalfRound)
                {
                    result = HalfRoundProcess(result, str2int32(clsConfig.codevals("FM102", 3)));
                }

                return result;
                
                }
            }
            catch
            {
                // Last attempt on whatever _instr holds at the moment of failure. This is the
                // cleaned text if the regex step already ran. Any failure here gives 0.
                try
                {
                    return Convert.ToDouble(_instr.Replace(",", "")
                                                .Replace("/", "")
                                                .Replace(" ", "")
                                                .Replace("@", ""));
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 대한민국 특이 한 반올림(0.5) 
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="decimalPlace"></param>
        /// <returns></returns>
        public static double HalfRoundProcess(double Num, int decimalPlace)
        {
            decimal result = 0;
            string roundNumber = "";
            int n = 0;

            // Works on the absolute value so that both rounding and snapping treat negative
            // numbers as mirror images. The sign is put back at the end.
            if (Num < 0)
            {
                //음수일 경우 Away 처리
                result = Math.Round(Convert.ToDecimal(Num * -1), decimalPlace, MidpointRounding.AwayFromZero);
            }
            else
            {
                //default MidpointRounding.ToEven <==
                result = Math.Round(Convert.ToDecimal(Num), decimalPlace, MidpointRounding.AwayFromZero);
            }

            // Formats with exactly decimalPlace digits, so the character switched on below is
            // always the last decimal digit.
            roundNumber = result.ToString("f" + decimalPlace);

            n = roundNumber.IndexOf(".");

            // With decimalPlace 0 the "f0" text has no point, so the snapping is skipped and the
            // result is plain away-from-zero rounding: 123.5 gives 124.
            if (n > 0)
            {
                roundNumber = roundNumber.Substring((n + 1), (roundNumber.Length - (n + 1)));
                roundNumber = "";
                roundNumber = result.ToString("f" + decimalPlace);
                n = 0;

                n = roundNumber.Length;

                // The switch looks only at the final character. Cases 0 and 5 are absent on
                // purpose and leave result unchanged.
                switch (roundNumber.Substring((n - 1)).Trim())
                {
                    case "1":
                        result = Convert.ToDecimal(roundNumber.Substring(0, n - 1) + "0");
                        break;
                    case "2":
                        result = Convert.ToDecimal(roundNumber.Substring(0, n - 1) + "0");
                        break;
                    case "3":
                        result = Convert.ToDecimal(roundNumber.Substring(0, n - 1) + "5");
                        break;
                    case "4":
                        result = Convert.ToDecimal(roundNumber.Substring(0, n - 1) + "5");
                        break;
                    case "6":
                        result = Convert.ToDecimal(roundNumber.Substring(0, n - 1) + "5");
                        break;
                    case "7":
                        result = Convert.ToDecimal(roundNumber.Substring(0, n - 1) + "5");
                        break;
                    case "8":
                        // Adds two units of the last place: with 2 places, 1.28 plus 0.02 gives
                        // 1.30. The sum is converted through double and string back to decimal.
                        double p1 = 0.0;
                        p1 = Convert.ToDouble(roundNumber);

                        p1 = (2 * System.Math.Pow(0.1, decimalPlace) + p1);

                        result = Convert.ToDecimal(Convert.ToString(p1));
                        break;
                    // Adds one unit of the last place: with 1 place, 4.9 becomes 5.0.
                    case "9":
                        double p2 = 0.0;
                        p2 = Convert.ToDouble(roundNumber);

                        p2 = (1 * System.Math.Pow(0.1, decimalPlace) + p2);

                        result = Convert.ToDecimal(Convert.ToString(p2));
                        break;
                }
            }

            //Number가 음수일 경우
            if (Num < 0)
            {
                // Puts the sign back that was removed before rounding.
                result = result * -1;
            }

            return Convert.ToDouble(result);
        }

        /// <summary>
        /// POPs 설치되어있는 버전 = 내 버전
        /// </summary>
        /// <returns>current version</returns>
        public static int getCurrentVersion()
        {
            return str2int32(FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion.Replace(".", ""));
        }


        /// <summary>
        /// 문자열데이터를 Float형으로 변경
        /// </summary>
        /// <param name="_instr">문자열</param>
        /// <returns>string 문자열</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static double? str2Nullablefloat(string _instr)
        {
            double result = 0;
            try
            {
                if (string.IsNullOrWhiteSpace(_instr))
                    return null;


                if (double.TryParse(_instr, NumberStyles.Any, null, out result))
                    return result;

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Stops the WMI service and the services that depend on it (/y answers the prompt), pauses
        /// half a second, rebuilds the WMI repository, then pauses again. Both commands normally
        /// need an elevated process, and their output and results are not checked here.
        /// </summary>
        public static void TryRepairWMI()
        {
            CommandLine.ExecuteCommand("net stop winmgmt /y");
            System.Threading.Thread.Sleep(500);
            CommandLine.ExecuteCommand(@"Winmgmt /resetrepository");
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// 문자열데이터를 Float형으로 변경
        /// </summary>
        /// <param name="_instr">문자열</param>
        /// <returns>decimal 문자열</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static decimal str2decimal(object _instr)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_instr.ToString()))
                    return 0;
                else
                    return str2decimal(_instr.ToString());
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Follows the same pipeline as str2float but with decimal precision and no half-rounding
        /// option. It tries culture parsing first, then strips configured currency and unit text
        /// and any character other than a digit, '.' or '-'. Blank input or a total failure gives
        /// 0.
        /// </summary>
        public static decimal str2decimal(string _instr)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_instr))
                    return 0;

                decimal result = 0;
                if (decimal.TryParse(_instr, NumberStyles.Any, null, out result))
                    return result;

                // Removes the CN100 currency symbol and the CF118 unit text, just as str2float
                // does.
                if (!string.IsNullOrEmpty(clsConfig.codevals("CN100", 2)))
                    _instr = _instr.Replace(clsConfig.codevals("CN100", 2), "");
                if (!string.IsNullOrEmpty(clsConfig.codeval(clsConfig.codevals("CF118", 5))))
                    _instr = _instr.Replace(clsConfig.codeval(clsConfig.codevals("CF118", 5)), "");

                _instr = System.Text.RegularExpressions.Regex.Replace(_instr, @"[^-.\d]", "");

                return Convert.ToDecimal(_instr.Replace(",", "")
                                            .Replace("/", "")
                                            .Replace(" ", "")
                                            .Replace("@", ""));
            }
            catch
            {
                try
                {
                    return Convert.ToDecimal(_instr.Replace(",", "")
                                                .Replace("/", "")
                                                .Replace(" ", "")
                                                .Replace("@", ""));
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 문자열데이터를 Int형으로 변경
        /// </summary>
        /// <param name="_instr">문자열</param>
        /// <returns>int 문자열</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static int str2int32(object _instr)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_instr?.ToString()))
                    return 0;
                else
                    return str2int32(_instr.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// int.TryParse with NumberStyles.Any accepts "1,234" and also "12.0" (trailing zero
        /// decimals), but not "12.7". That case falls back to str2float, and Convert.ToInt32 rounds
        /// half to even: "12.7" gives 13, "12.5" gives 12 and "13.5" gives 14. Overflow and every
        /// other failure give 0.
        /// </summary>
        public static int str2int32(string _instr)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_instr))
                    return 0;

                int result = 0;
                if (int.TryParse(_instr, NumberStyles.Any, null, out result))
                    return result;

                return Convert.ToInt32(str2float(_instr));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 문자열데이터를 Int64형으로 변경
        /// </summary>
        /// <param name="_instr">문자열</param>
        /// <returns>int 문자열</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static long str2int64(object _instr)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_instr.ToString()))
                    return 0;
                else
                    return str2int64(_instr.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Parses like str2int32 but has no catch. Text str2float cannot read still gives 0, but a
        /// value outside the long range, such as "1e30", makes Convert.ToInt64 throw
        /// OverflowException to the caller.
        /// </summary>
        public static long str2int64(string _instr)
        {
            if (string.IsNullOrWhiteSpace(_instr))
                return 0;

            long result = 0;
            if (long.TryParse(_instr, NumberStyles.Any, null, out result))
                return result;

            return Convert.ToInt64(str2float(_instr));
        }

        /// <summary>
        /// Maps a checked box to 1 and an unchecked one to 0.
        /// </summary>
        public static int chktoint(POSCheckBox chk)
        {
            if (chk.Checked)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// ENVI0400에서 수량관련 포멧 얻어오기
        /// </summary>
        /// <param name="Qty"></param>
        /// <returns></returns>
        public static string str2qty(string Qty)
        {
            string strFormat = "#,##0";
            int iDigit = string.IsNullOrEmpty(clsConfig.codevals("CF118", 6)) ? 0 : Convert.ToInt32(clsConfig.codevals("CF118", 6));
            string strDigit = "";

            if (iDigit > 0)
            {
                strFormat += ".";
                strDigit = strDigit.PadLeft(iDigit, '0');
                // The unit becomes part of a custom numeric format string, so letters are copied
                // as they are but characters such as 0, #, ., ',' and % in it would act as format
                // specifiers.
                strFormat += strDigit + " " + clsConfig.codeval(clsConfig.codevals("CF118", 5));
            }
            else
            {
                strFormat += clsConfig.codeval(clsConfig.codevals("CF118", 5));
            }

            return str2float(Qty).ToString(strFormat);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL string literal: O'Neil
        /// becomes O''Neil. A null argument throws, which is why callers pass "?? string.Empty".
        /// </summary>
        public static string dbescape(string str)
        {
            return str.Replace("'", "''");
        }


        /// <summary>
        /// Parses with the current culture and throws on text it cannot read. With dateOnly set,
        /// the time part is cut to midnight, giving a value that ends in "00:00:00.000".
        /// </summary>
        public static string ToSQLDatetime(string dateTime, bool dateOnly = false)
        {
            var parsed = DateTime.Parse(dateTime);
            return ToSQLDatetime(dateOnly ? parsed.Date : parsed);
        }

        public static string ToSQLDatetime(DateTime dateTime)
        {
            // 24-hour clock with milliseconds. In custom formats ':' is the current culture's time
            // separator, while '-' is a literal.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        /// <summary>
        /// 문자열데이터를 숫자형 날짜로 변경
        /// </summary>
        /// <param name="strDate">문자열데이터</param>
        /// <returns>Date 숫자형 날짜</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static DateTime str2dt(string strDate)
        {
            try
            {
                return DateTime.Parse(string.Format(@"{0:####-##-##}", Convert.ToInt64(strDate)));
            }
            catch
            {
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Parses with the current culture and returns DateTime.Now when that fails.
        /// </summary>
        public static DateTime str2datetime(string strDate)
        {
            try
            {
                return DateTime.Parse(strDate);
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// 문자열 형식데이터를 지정한 형 (날짜, 시간, 콤마 등의 표현)으로 변경
        /// </summary>
        /// <param name="strDate">문자열데이터</param>
        /// <param name="strformat">지정한 문자열(날짜 및 시간) 형식</param>
        /// <returns>string ==> (날짜,시간,숫자,콤마등)</returns>
        /// <remarks>
        /// 
        /// </remarks>
        /// 
        public static string str2dt(string strDate, string strformat)
        {
            string result = "";

            try
            {
                if (!string.IsNullOrEmpty(strDate))
                    result = Convert.ToDateTime(strDate).ToString(strformat);
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 달력버튼(함수)으로 입력된 일자를 국력용 난수로 변경 (예) 2004-10-18(D) -> 20041018(S) N)
        /// </summary>
        /// <param name="strDate">날짜형 문자열 데이터</param>
        /// <returns>string 날짜형 문자열</returns>
        /// <remarks>
        /// yyyy/MM/dd-> yyyyMMdd
        /// </remarks>
        public static string dtstr2hdatestr(string strDate)
        {
            try
            {
                DateTime dateResult = DateTime.Parse(strDate);
                return dateResult.ToString("yyyyMMdd");
            }
            catch
            {
                return DateTime.Now.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// 국력용 난수로 표현된 데이터를 화력용 날짜형 문자열로 변경 (예) 20041018(S) -> 2004-10-18(D)
        /// </summary>
        /// <param name="hdate">국력용 난수</param>
        /// <returns>string 날짜형 문자열</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static string hdatestr2dtstr(string hdate)
        {
            try
            {
                DateTime sResult = DateTime.Parse(hdate.Substring(0, 4) + "/" + hdate.Substring(4, 2) + "/" + hdate.Substring(6, 2));
                return sResult.ToString("d");
            }
            catch
            {
                return DateTime.Now.ToString("d");
            }
        }

        /// <summary>
        /// 카메라 이미지위에 2번째 이미지(_overlay)를 포개는 기능
        /// </summary>
        /// <param name="_bottom">카메라 이미지</param>
        /// <param name="_overlay">포개질 이미지</param>
        /// <param name="_pLeft">포개질 이미지 출력위치</param>
        /// <param name="_pTop">포개질 이미지 출력위치</param>
        /// <returns>이미지</returns>

        public static Image OverlayImage(Image _bottom, Bitmap _overlay, int _pLeft, int _pTop)
        {
            Bitmap _bmp = new Bitmap(_bottom.Width, _bottom.Height);

            Graphics g = Graphics.FromImage(_bmp);

            g.DrawImage(_bottom, 0, 0, _bottom.Width, _bottom.Height);
            g.DrawImage(_overlay, _pLeft, _pTop, _overlay.Width, _overlay.Height);

            g.Dispose();

            return _bmp;
        }

        /// <summary>
        /// 이미지 흑백처리
        /// </summary>
        /// <param name="_orgImage">이미지 흑백처리 원본이미지</param>
        /// <returns>이미지</returns>

        public static Image MakeGray(Image _orgImage)
        {

            Bitmap bmp = new Bitmap(_orgImage);
            Bitmap graybmp = new Bitmap(bmp.Width, bmp.Height);         //Gray 이미지
            int width = bmp.Width;
            int height = bmp.Height;

            // image To Pixel -> GrayScale
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                {
                    Color pixel = bmp.GetPixel(x, y);//픽셀에서 색상을 구한다.                    
                    int avg = (int)((pixel.R * 0.3) + (pixel.G * 0.59) + (pixel.B * 0.11));//상수 곱하기                    
                    Color grayPixel = Color.FromArgb(avg, avg, avg);//Color.FromeArgb에 파라미터로 전달.
                    graybmp.SetPixel(x, y, grayPixel);//전달받은 색상을 Bitmap값 x,y 좌표에 넣는다.
                }

            return graybmp;
        }

        /// <summary>
        /// char 길이 구하기
        /// </summary>
        /// <param name="_str">문자열</param>
        /// <returns>int Bype 길이</returns>

        public static int GetByteLen(string _str)
        {
            // 문자열이 null일 경우 return된 Byte는 0으로 설정
            if (_str == null)
            {
                _str = "";
            }

            byte[] byteAPI = null;
            string _lang = string.Empty;
            if (!string.IsNullOrEmpty(clsConfig.CFLang))
            {
                _lang = clsConfig.CFLang.Trim();
            }
            if (_lang == "CHI")
            {
                byteAPI = System.Text.Encoding.GetEncoding(936).GetBytes(_str);
            }
            else if (_lang == "JAP")
            {
                byteAPI = System.Text.Encoding.GetEncoding(932).GetBytes(_str);
            }
            else
            {
                byteAPI = System.Text.Encoding.Default.GetBytes(_str);
            }
            return byteAPI.Length;
        }

        /// <summary>
        /// Encodes with the same language-dependent code page, keeps the first Length bytes and
        /// decodes them back. A Length greater than the byte count throws
        /// ArgumentOutOfRangeException. A cut through a double-byte character leaves a partial
        /// character at the end. Unlike the other overload there is no null check, so a null CFLang
        /// or _str throws.
        /// </summary>
        public static string GetByteLen(string _str, int Length)
        {
            byte[] byteAPI = null;
            string byteResult = string.Empty;
            string _lang = clsConfig.CFLang.Trim();
            if (_lang == "CHI")
            {
                byteAPI = System.Text.Encoding.GetEncoding(936).GetBytes(_str);
                byteResult = System.Text.Encoding.GetEncoding(936).GetString(byteAPI, 0, Length);
            }
            else if (_lang == "JAP")
            {
                byteAPI = System.Text.Encoding.GetEncoding(932).GetBytes(_str);
                byteResult = System.Text.Encoding.GetEncoding(932).GetString(byteAPI, 0, Length);
            }
            else
            {
                byteAPI = System.Text.Encoding.Default.GetBytes(_str);
                byteResult = System.Text.Encoding.Default.GetString(byteAPI, 0, Length);
            }
            return byteResult;
        }

        /// <summary>
        /// 현재 오픈되어진 프로그램중에서 지정한 프로그램과 동일한 것이 있는지 확인하는 기능
        /// </summary>
        /// <param name="_appname">프로그램이름</param>
        /// <returns>bool 모듈실행 여부</returns>
        /// <remarks>
        /// 해당 코드 근본적으로 잘못된 부분이 많으나 변경할 경우 모듈 전체에 많은 영향을 끼칠 수 있기 때문에
        /// 건드리지는 않지만 절대 수정불가..!! (잘못 건들 경우 모듈 사용불가 문제 생김) 
        /// </remarks>
        public static bool isRunning(string _appname)
        {
            if (Process.GetProcessesByName(_appname.ToUpper()).Length != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// ini파일에서 POS ID를 얻어 옴
        /// </summary>
        /// <returns></returns>
        public static string getposid()
        {
            return m_posID ?? readini("POS", "POS_ID");
        }

        /// <summary>
        /// 현재 POS ID를 설정
        /// </summary>
        /// <param name="posID"></param>
        public static void setposid(string posID)
        {
            m_posID = posID;
        }

        /// <summary>
        /// Takes a one-time copy of the INI value. Later edits to the INI are not seen until this
        /// is called again or the field is reset.
        /// </summary>
        public static void resetPosIDfromINI()
        {
            m_posID = readini("POS", "POS_ID");
        }

        /// <summary>
        /// ini파일에서 POS ID를 얻어 옴(SOL 서버)
        /// </summary>
        /// <returns>"POS ID 그대로 return"</returns>
        public static string getIniPosID()
        {
            return readini("POS", "POS_ID");
        }

        /// <summary>
        /// Returns the raw stored text with no decryption, unlike ReadDatFileValue.
        /// </summary>
        public static string getPOPsDatValue(string section, string key)
        {
            return readini(DatPath(), section, key);
        }

        /// <summary>
        /// POS에 관한 LOCAL IP를 얻어 옴
        /// </summary>
        /// <returns></returns>
        public static string getposLocalIP()
        {
            return clsDBProcess.DBSelect("SELECT LOCAL_IP from POS where POS_ID = '" + dbescape(getposid() ?? string.Empty) + "'", true);
        }

        public static string getposLocalIP(string posID)
        {
            return clsDBProcess.DBSelect("SELECT LOCAL_IP from POS where POS_ID = '" + dbescape(posID ?? string.Empty) + "'", true);
        }

        /// <summary>
        /// Turns each row into a string[] in column order, adding one entry per row. DBNull cells
        /// become empty strings through ToString.
        /// </summary>
        public static ArrayList dr2al(DataTable dt)
        {
            ArrayList alResult = new ArrayList();
            string[] strTemp;
            foreach (DataRow tmpRow in dt.Rows)
            {
                strTemp = new string[dt.Columns.Count];
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    strTemp[i] = tmpRow[i].ToString();
                }
                alResult.Add(strTemp);
            }
            return alResult;
        }

        /// <summary>
        /// Reads the template, fills the four coordinate placeholders, clears [country] and [city],
        /// and writes the result to path, overwriting it. If the template file is missing, nothing
        /// happens and path is left untouched.
        /// </summary>
        public static void Replace(string filename, string Arriv_la, string Arriv_lo, string Dept_la, string Dept_lo, string path)
        {
            if (File.Exists(filename))
            {
                StreamReader sr = new StreamReader(filename);

                string data = sr.ReadToEnd();

                data = data.Replace("[Arriv_la]", Arriv_la).Replace("[Arriv_lo]", Arriv_lo).Replace("[Dept_la]", Dept_la).Replace("[Dept_lo]", Dept_lo).Replace("[country]", string.Empty).Replace("[city]", string.Empty);

                sr.Close();

                StreamWriter sw = new StreamWriter(path);
                sw.Write(data);
                sw.Close();
            }
        }

        /// <summary>
        /// Prefixes "0" and keeps the last two characters, so day 7 gives "07" and day 23 gives
        /// "23". All daily log names use it.
        /// </summary>
        public static string day2ditgit()
        {
            string tmp = "0" + DateTime.Today.Day.ToString();

            return tmp.Substring(tmp.Length - 2, 2);
        }

        /// <summary>
        /// MessageBox를 사용자 정의에 맞게 사용할 수 있다..
        /// </summary>
        /// <param name="Msg">문자열</param>
        /// <param name="TitleMsg">문자열</param>
        /// <param name="Mbb">MessageBoxButtons</param>
        /// <param name="Mbi">MessageBoxIcon</param>
        /// <returns>dialogResult</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public static DialogResult MsgBox(string Msg, string TitleMsg, MessageBoxButtons Mbb, MessageBoxIcon Mbi)
        {
            if (System.Text.Encoding.Default.GetByteCount(Msg) < 66)
            {
                int k = 66 - System.Text.Encoding.Default.GetByteCount(Msg);
                return MessageBox.Show(clsConfig.getmsg(Msg) + new string(' ', k), clsConfig.getmsg(TitleMsg), Mbb, Mbi, MessageBoxDefaultButton.Button1);
            }
            else
            {
                return MessageBox.Show(clsConfig.getmsg(Msg), clsConfig.getmsg(TitleMsg), Mbb, Mbi, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 199 (iUp)단가, 101 (iTaxRate)MOD VAT RATE, 105 TaxChk에 따른 금액(Amt) 세금(Vat) return
        /// </summary>
        /// <param name="iUp">단가</param>
        /// <param name="iTaxRate">VAT RATE</param>
        /// <param name="sTax1Chk">TaxChk</param>
        /// <param name="Amt">금액</param>
        /// <param name="Vat">세금</param>
        /// <returns>금액, 세금</returns>
        public static void Gs_Tax_Cal(double iUp, double iTaxRate, string sTax1Chk, ref double Amt, ref double Vat)
        {
            //단가가 0일경우 금액 세금 0
            if (CFlex.Gf_Get_Value(iUp) == "0")
            {
                Amt = 0;
                Vat = 0;
                return;
            }
            //Tax Rate가 0일경우 단가=금액, 세금0
            if (CFlex.Gf_Get_Value(iTaxRate) == "0")
            {
                Amt = iUp;
                Vat = 0;
                return;
            }
            //Tax 미포함, 포함이 아닐경우 단가=금액, 세금0
            if ((CFlex.Gf_Get_Text(sTax1Chk) != "1") && (CFlex.Gf_Get_Text(sTax1Chk) != "2"))
            {
                Amt = iUp;
                Vat = 0;
                return;
            }

            switch (CFlex.Gf_Get_Text(sTax1Chk))
            {
                case "1"://Tax 미포함
                    Amt = iUp;
                    Vat = iUp * iTaxRate;
                    break;
                case "2"://Tax 포함
                    // Tax is rounded to whole units with banker's rounding and then passed through
                    // clsConfig.clacformatapply with format "102". Amt is whatever remains of the
                    // price, so Amt + Vat always equals iUp.
                    Vat = clsConfig.clacformatapply("102", Math.Round((iUp - (iUp / (iTaxRate + 1))), 0));
                    Amt = iUp - Vat;
                    break;
            }
        }

        public static void Gs_Tax_Cal(double iUp, double iTaxRate, string sTax1Chk, ref double Amt, ref double Vat, int decimalCnt, string StrProcess, string ItemCode, string SizeCode = null, double AddPrice = 0, string[] SubItems = null)
        {

            // When field 10 of CF109 is "1", the price passed in is replaced by the database price
            // for this order type, plus each sub item's price and AddPrice. For example, an item
            // at 8.00 with sub items at 1.00 and 0.50 and AddPrice 0.50 is taxed on 10.00.
            if (clsConfig.codevals("CF109", 10) == "1")//Use Original Price
            {
                double SubItemprice = 0;

                if (SubItems != null && SubItems.Length != 0)
                {
                    foreach (var subitem in SubItems)
                    {
                        SubItemprice += str2float(GetSubItemPrice(subitem, StrProcess, SizeCode));
                    }
                }

                iUp = str2float(GetItemOrgPrice(ItemCode, StrProcess, SizeCode)) + SubItemprice + AddPrice;
            }
            //단가가 0일경우 금액 세금 0
            if (CFlex.Gf_Get_Value(iUp) == "0")
            {
                Amt = 0;
                Vat = 0;
                return;
            }
            //Tax Rate가 0일경우 단가=금액, 세금0
            if (CFlex.Gf_Get_Value(iTaxRate) == "0")
            {
                Amt = iUp;
                Vat = 0;
                return;
            }
            //Tax 미포함, 포함이 아닐경우 단가=금액, 세금0
            if ((CFlex.Gf_Get_Text(sTax1Chk) != "1") && (CFlex.Gf_Get_Text(sTax1Chk) != "2"))
            {
                Amt = iUp;
                Vat = 0;
                return;
            }

            switch (CFlex.Gf_Get_Text(sTax1Chk))
            {
                case "1"://Tax 미포함
                    Amt = iUp;
                    Vat = iUp * iTaxRate;
                    break;
                case "2"://Tax 포함
                    if (clsConfig.codevals("CF101", 10) == "1")//Keep Original Amount if Tax Included 
                    {
                        // With field 10 of CF101 set to "1", the included tax is kept unrounded.
                        // The round trip through str2float(object) only changes it by string
                        // conversion.
                        Vat = str2float(iUp - (iUp / (iTaxRate + 1)));
                    }
                    else
                    {
                        // Otherwise the tax is rounded to decimalCnt places (banker's rounding),
                        // then formatted with format "102". Amt takes the rest of the price.
                        Vat = clsConfig.clacformatapply("102", Math.Round((iUp - (iUp / (iTaxRate + 1))), decimalCnt));
                    }

                    Amt = iUp - Vat;
                    break;
            }
        }

        /// <summary>
        /// Same rules as the previous overload, but with the price used exactly as passed in (no
        /// database price replacement).
        /// </summary>
        public static void Gs_Tax_Cal(double iUp, double iTaxRate, string sTax1Chk, ref double Amt, ref double Vat, int decimalCnt)
        {
            //단가가 0일경우 금액 세금 0
            if (CFlex.Gf_Get_Value(iUp) == "0")
            {
                Amt = 0;
                Vat = 0;
                return;
            }
            //Tax Rate가 0일경우 단가=금액, 세금0
            if (CFlex.Gf_Get_Value(iTaxRate) == "0")
            {
                Amt = iUp;
                Vat = 0;
                return;
            }
            //Tax 미포함, 포함이 아닐경우 단가=금액, 세금0
            if ((CFlex.Gf_Get_Text(sTax1Chk) != "1") && (CFlex.Gf_Get_Text(sTax1Chk) != "2"))
            {
                Amt = iUp;
                Vat = 0;
                return;
            }

            switch (CFlex.Gf_Get_Text(sTax1Chk))
            {
                case "1"://Tax 미포함
                    Amt = iUp;
                    Vat = iUp * iTaxRate;
                    break;
                case "2"://Tax 포함
                    if (clsConfig.codevals("CF101", 10) == "1")//Keep Original Amount if Tax Included 
                    {
                        Vat = str2float(iUp - (iUp / (iTaxRate + 1)));
                    }
                    else
                    {
                        Vat = clsConfig.clacformatapply("102", Math.Round((iUp - (iUp / (iTaxRate + 1))), decimalCnt));
                    }

                    Amt = iUp - Vat;
                    break;
            }
        }

        /// <summary>
        /// Returns the net price. When tax is included, the rounded and formatted tax is
        /// subtracted: 11.00 at rate 0.1 with 2 places gives tax 1.00 and returns 10.00. Otherwise
        /// the price is returned unchanged.
        /// </summary>
        public static double GetItemPriceFromTax(bool taxIncluded, double orgItemPrice, double taxRate, int decimalCnt)
        {
            if (taxIncluded)
            {
                var VAT = clsConfig.clacformatapply("102", Math.Round((orgItemPrice - (orgItemPrice / (taxRate + 1))), decimalCnt));

                return orgItemPrice - VAT;
            }
            else
            {
                return orgItemPrice;
            }
        }

        /// <summary>
        /// Picks the price column by order type, and a non-empty size code switches to the active
        /// ITEM_SIZE row for that size. TAKEOUT and DRIVETHRU read the same quick-service column.
        /// Any other order type reads the base price. Codes are quote-escaped before being placed
        /// into the SQL text.
        /// </summary>
        public static string GetItemOrgPrice(string ItemCode, string StrProcess, string SizeCode = null)
        {
            string Price = string.Empty;
            ItemCode = dbescape(ItemCode ?? string.Empty);
            if (!string.IsNullOrEmpty(SizeCode))
                SizeCode = dbescape(SizeCode);

            switch (StrProcess)
            {
                case "DINEIN":
                    Price = clsDBProcess.DBSelect("SELECT DINEINPRICE FROM ITEM WHERE ITEM_CODE='" + ItemCode + "'", true);
                    if (!string.IsNullOrEmpty(SizeCode))
                    {
                        // The size query replaces the item price even when it finds nothing. The
                        // empty or zero check below then brings in the base price.
                        Price = clsDBProcess.DBSelect("SELECT DineIn FROM ITEM_SIZE WHERE Active=1 AND ItemCode='" + ItemCode + "' AND SizeCode='" + SizeCode + "'", true);
                    }
                    break;
                case "TAKEOUT":
                    Price = clsDBProcess.DBSelect("SELECT QSERVEPRICE FROM ITEM WHERE ITEM_CODE='" + ItemCode + "'", true);
                    if (!string.IsNullOrEmpty(SizeCode))
                    {
                        Price = clsDBProcess.DBSelect("SELECT QServe FROM ITEM_SIZE WHERE Active=1 AND ItemCode='" + ItemCode + "' AND SizeCode='" + SizeCode + "'", true);
                    }
                    break;
                case "DELIVERY":
                    Price = clsDBProcess.DBSelect("SELECT DELIVERYPRICE FROM ITEM WHERE ITEM_CODE='" + ItemCode + "'", true);
                    if (!string.IsNullOrEmpty(SizeCode))
                    {
                        Price = clsDBProcess.DBSelect("SELECT Delivery FROM ITEM_SIZE WHERE Active=1 AND ItemCode='" + ItemCode + "' AND SizeCode='" + SizeCode + "'", true);
                    }
                    break;
                case "DRIVETHRU":
                    Price = clsDBProcess.DBSelect("SELECT QSERVEPRICE FROM ITEM WHERE ITEM_CODE='" + ItemCode + "'", true);
                    if (!string.IsNullOrEmpty(SizeCode))
                    {
                        Price = clsDBProcess.DBSelect("SELECT QServe FROM ITEM_SIZE WHERE Active=1 AND ItemCode='" + ItemCode + "' AND SizeCode='" + SizeCode + "'", true);
                    }
                    break;
                default:
                    Price = clsDBProcess.DBSelect("SELECT PRICE FROM ITEM WHERE ITEM_CODE='" + ItemCode + "'", true);
                    if (!string.IsNullOrEmpty(SizeCode))
                    {
                        Price = clsDBProcess.DBSelect("SELECT Price FROM ITEM_SIZE WHERE Active=1 AND ItemCode='" + ItemCode + "' AND SizeCode='" + SizeCode + "'", true);
                    }
                    break;
            }

            // An empty or zero price for the chosen order type falls back to the base PRICE, or to
            // the size row's Price when a size code was given. The fallback result is returned
            // even if it is also empty.
            if (string.IsNullOrEmpty(Price) || str2float(Price) == 0)
            {
                Price = clsDBProcess.DBSelect("SELECT PRICE FROM ITEM WHERE ITEM_CODE='" + ItemCode + "'", true);
                if (!string.IsNullOrEmpty(SizeCode))
                {
                    Price = clsDBProcess.DBSelect("SELECT Price FROM ITEM_SIZE WHERE Active=1 AND ItemCode='" + ItemCode + "' AND SizeCode='" + SizeCode + "'", true);
                }
            }

            return Price;
        }

        /// <summary>
        /// Sub items are priced from ITEM_SUBMENU by order type, falling back to the base PRICE
        /// when the result is empty or zero. The size code argument is ignored.
        /// </summary>
        public static string GetSubItemPrice(string ItemCode, string StrProcess, string SizeCode = null)
        {
            string Price = string.Empty;
            ItemCode = dbescape(ItemCode ?? string.Empty);

            switch (StrProcess)
            {
                case "DINEIN":
                    Price = clsDBProcess.DBSelect("SELECT DINEIN FROM ITEM_SUBMENU WHERE SUBMENU_CODE='" + ItemCode + "'", true);
                    break;
                case "TAKEOUT":
                    Price = clsDBProcess.DBSelect("SELECT TAKEOUT FROM ITEM_SUBMENU WHERE SUBMENU_CODE='" + ItemCode + "'", true);
                    break;
                case "DELIVERY":
                    Price = clsDBProcess.DBSelect("SELECT DELIVERY FROM ITEM_SUBMENU WHERE SUBMENU_CODE='" + ItemCode + "'", true);
                    break;
                case "DRIVETHRU":
                    Price = clsDBProcess.DBSelect("SELECT DRIVETHRU FROM ITEM_SUBMENU WHERE SUBMENU_CODE='" + ItemCode + "'", true);
                    break;
                default:
                    Price = clsDBProcess.DBSelect("SELECT PRICE FROM ITEM_SUBMENU WHERE SUBMENU_CODE='" + ItemCode + "'", true);
                    break;
            }

            if (string.IsNullOrEmpty(Price) || str2float(Price) == 0)
            {
                Price = clsDBProcess.DBSelect("SELECT PRICE FROM ITEM_SUBMENU WHERE SUBMENU_CODE='" + ItemCode + "'", true);
            }

            return Price;
        }

        /// <summary>
        /// Gives access to the single logger created when the type loads.
        /// </summary>
        public static Log4NetLogger L4NLogger
        {
            get { return l4NLogger; }
        }

        /// <summary>
        /// The encrypted database settings file, always next to the executable.
        /// </summary>
        public static string DatPath()
        {
            return Path.Combine(Application.StartupPath, "POPs_DB.dat");
        }

        /// <summary>
        /// Decryption depends on the flag. With it set, values are read with
        /// RegistrationHelpers.EncryptDecrypt, the scheme WriteDatFileValue uses with the flag.
        /// Without it, values are decrypted with EncryptDecrypt.DecryptString and a fixed key. A
        /// missing key passes an empty string to the decryptor.
        /// </summary>
        public static string ReadDatFileValue(string section, string property, bool useMiddleEastEncryption)
        {
            if (useMiddleEastEncryption)
            {

                return RegistrationHelpers.EncryptDecrypt.Decrypt(readini(DatPath(), section, property));
            }
            else {

                return EncryptDecrypt.DecryptString(readini(DatPath(), section, property), "<DAT_FILE_KEY>");
            }
        }

        /// <summary>
        /// Returns the stored text as it is, for entries written without encryption.
        /// </summary>
        public static string ReadDatFileValueNoEncryption(string section, string property)
        {
            return readini(DatPath(), section, property);
        }

        /// <summary>
        /// Returns field 1 of CF133. A blank value, or any exception while reading the config,
        /// gives null, so callers test for null rather than for empty.
        /// </summary>
        public static string getMasterPassword()
        {
            string password = string.Empty;

            try
            {
                if (!string.IsNullOrWhiteSpace(clsConfig.codevals("CF133", 1)))
                {
                    password = clsConfig.codevals("CF133", 1);
                }
                else
                {
                    password = null;
                }
            }
            catch
            {
                password = null;
            }

            return password;
        }

        /// <summary>
        /// Returns the version string kept by Tools_Helper.POPsInfo. This is text, separate from
        /// the integer form returned by getCurrentVersion.
        /// </summary>
        public static string GetPOPsVersion()
        {
            return Util.Tools_Helper.POPsInfo.CurrentVersion;
        }

        /// <summary>
        /// Stops, then starts the service. Each step waits with no timeout, and because failures
        /// are swallowed, a failed stop still leads to a start attempt.
        /// </summary>
        public static void RestartPOPsService()
        {
            SetPOPsServiceStatus(false);
            SetPOPsServiceStatus(true);
        }

        /// <summary>
        /// Synchronized on a static method locks on the clsUtil type, so concurrent start and stop
        /// requests run one after the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetPOPsServiceStatus(bool start)
        {
            try
            {
                // Acts only when the service is not already in the requested state, then blocks
                // with no timeout until it is. Any failure, such as the service being absent or
                // missing rights, is ignored and the method simply returns.
                ServiceController serviceController = new ServiceController();
                serviceController.ServiceName = SERVICE_NAME;

                if (start && serviceController.Status != ServiceControllerStatus.Running)
                {
                    serviceController.Start();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running);
                }
                else if (!start && serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                }
            }
            catch (Exception)
            {
                //Some errors can be thrown if the service does not exist or if not admin
                return;
            }
        }

        /// <summary>
        /// Sets en-US as the default culture and UI culture for threads of this application domain
        /// that have no culture of their own. The culture-sensitive parsing in str2float, str2dt
        /// and the other helpers then follows en-US rules on those threads.
        /// </summary>
        public static void SetDomainCulture()
        {
            var ci = new System.Globalization.CultureInfo("en-US");
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = ci;
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = ci;
        }

        /// <summary>
        /// Returns a font of the same family and style that fits the string into layoutSize, with
        /// extent set to its measured size. When min equals max the font is set to that size. When
        /// max is greater than min, the size is scaled by the tighter of the height and width
        /// ratios and clamped into range. If max is less than min, the input font is returned as it
        /// is.
        /// </summary>
        public static Font FlexFont(
              Graphics g,
              float minFontSize,
              float maxFontSize,
              Size layoutSize,
              string s,
              Font f,
              out SizeF extent)
        {
            if (maxFontSize == minFontSize)
            {
                f = new Font(f.FontFamily, minFontSize, f.Style);
            }

            extent = g.MeasureString(s, f);


            if (maxFontSize > minFontSize)
            {
                // Compute actual size, shrink if needed.
                float r1 = layoutSize.Height / extent.Height;
                float r2 = layoutSize.Width / extent.Width;
                // Example: a 100×20 extent at size 10 in a 200×30 box gives ratios 1.5 (height)
                // and 2 (width). The smaller one, 1.5, is used, so the new size is 15 before
                // clamping.
                float ratio = (r1 < r2) ? r1 : r2;
                float size = f.Size * ratio;

                if (size < minFontSize) size = minFontSize;
                if (size > maxFontSize) size = maxFontSize;


                f = new Font(f.FontFamily, size, f.Style);
                extent = g.MeasureString(s, f);
            }
            return f;
        }

        /// <summary>
        /// Determines if the device is the server.
        /// </summary>
        /// <returns></returns>
        public static bool IsDeviceServer()
        {
            bool retVal = false;

            var hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            var iniIp = getServerIPFromPOSGLOBAL();

            if (iniIp == "127.0.0.1" ||
                iniIp.ToLower() == "localhost" ||
                iniIp == "." ||
                hostEntry.AddressList.Where(o => o.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork || o.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6).Any(o => o.ToString() == iniIp))
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the display format that clsConfig.getformat gives for code "110", or an empty
        /// string if it leaves the value unset.
        /// </summary>
        public static string GetPriceFormat()
        {
            string format = ""; clsConfig.getformat("110", ref format);
            return format;
        }

        /// <summary>
        /// One Random is shared by every call, so repeated calls in a row do not repeat the same
        /// seed.
        /// </summary>
        private static Random random = new Random();
        /// <summary>
        /// Picks length characters from chars, uniformly and independently, so the same character
        /// can repeat: length 4 might give "0385". A length of 0 gives an empty string.
        /// </summary>
        public static string GenerateRandomNumber(int length, string chars = "0123456789")
        {
            return new string(Enumerable.Repeat(chars, length)
            .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// Parses with str2int32 and clamps to 0–100. "150" gives 100, "-5" gives 0, "45.6" gives
        /// 46, and text that does not parse gives 0.
        /// </summary>
        public static int str2percentage(string input)
        {
            var num = str2int32(input);

            if (num > 100)
                num = 100;
            else if (num < 0)
                num = 0;

            return num;
        }

        /// <summary>
        /// Determines whether the current employee is an administrator
        /// </summary>
        public static bool IsAdministrator()
        {
            return IsAdministrator(getempno());
        }

        /// <summary>
        /// True only when a visible employee (HIDE = 0) whose login password equals loginPwd has
        /// IsAdministrator equal to 1. A password that matches no one gives false.
        /// </summary>
        public static bool IsUserAdministrator(string loginPwd)
        {
            var query = new StringBuilder();
            query.AppendLine("SELECT EMP.IsAdministrator FROM EMPLOYEE_SECURITY ES");
            query.AppendLine("JOIN EMPLOYEE EMP ON ES.EMPLOYEE_CODE = EMP.EMPLOYEE_CODE");
            query.AppendLine("WHERE ES.LOGINPW = '" + dbescape(loginPwd ?? string.Empty) + "' AND EMP.HIDE = 0");

            var result = clsDBProcess.DBSelect(query.ToString(), true);

            return result == "1";
        }
        /// <summary>
        /// Determines whether the specified employee is an administrator
        /// </summary>
        /// <param name="empCode">The employee code.</param>
        /// <returns></returns>
        public static bool IsAdministrator(string empCode)
        {
            empCode = dbescape(empCode ?? string.Empty);

            //Check if IsAdministrator field is 1
            var query = new StringBuilder();
            query.AppendLine("SELECT CASE WHEN '"+ empCode + "'='999999' OR '" + empCode + "'='999998' THEN 1 ELSE IsAdministrator END AS IsAdministrator FROM EMPLOYEE");
            query.AppendLine("WHERE ");
            query.AppendLine("EMPLOYEE_CODE = '" + empCode + "'");

            var result = clsDBProcess.DBSelect(query.ToString(), true);

            return result == "1";
        }

        /// <summary>
        /// Loads the image from the path.
        /// </summary>
        public static Image GetCopyOfImage(string imagePath)
        {
            try
            {
                return Image.FromFile(imagePath);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up the name of the POS from getposid, so an id set in memory takes precedence over
        /// the INI.
        /// </summary>
        public static string getPosName()
        {
            return getPosName(getposid());
        }

        public static string getPosName(string posID)
        {
            return clsDBProcess.DBSelect("select name from pos where pos_id = '" + dbescape(posID ?? string.Empty) + "'", true);
        }

        /// <summary>
        /// Demands the attached method to be administrator.
        /// </summary>
        public static void RequireAdministrator()
        {
            PrincipalPermission permission = new PrincipalPermission(null, @"Administrators");
            permission.Demand();
        }

        /// <summary>
        /// Gets the server IP from POSGLOBAL.ini but doesnt contain instance name if using sql server instance name
        /// </summary>
        /// <returns></returns>
        public static string getServerIPFromPOSGLOBAL()
        {
            string serverip = readini("DB", "DBIP");
            if (serverip.Contains("\\"))
                serverip = readini("DB", "DBIP").Split('\\')[0];//if SSMSERVER contains an instance name, only get the sqlserver ip

            return serverip;
        }
        /// <summary>
        /// Gets the SQL instance name defined in POSGLOBAL.ini if none returns an empty string
        /// </summary>
        /// <returns></returns>
        public static string getSqlInstanceFromPOSGLOBAL()
        {
            if (readini("DB", "DBIP").Contains("\\"))
                return readini("DB", "DBIP").Split('\\')[1];
            else
                return "";
        }
        
        /// <summary>
        /// Starts "Update Manager.exe" from the startup folder without waiting for it. On Windows
        /// 6.x and later, the "runas" verb brings up the elevation prompt. If the user cancels that
        /// prompt, Process.Start throws to the caller.
        /// </summary>
        public static void runUpdater()
        {
            Process process = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Application.StartupPath + "\\Update Manager.exe";
            if (Environment.OSVersion.Version.Major >= 6)
            {
                startInfo.Verb = "runas";
            }

            process.StartInfo = startInfo;
            process.Start();
        }

        /// <summary>
        /// Does nothing if the service is already running. Otherwise it starts the service and
        /// waits up to the timeout. A missing service, denied access or a timeout
        /// (System.ServiceProcess.TimeoutException) all reach the caller, since the catch only
        /// rethrows.
        /// </summary>
        public static void StartService(string serviceName, int timoutSeconds = 30)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                var timeout = TimeSpan.FromSeconds(timoutSeconds);

                if (service.Status != ServiceControllerStatus.Running)
                {
                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Encodes the bytes to base 64 without slash excluding + & /
        /// </summary>       
        public static string ToBase64WithoutSymbols(byte[] data)
        {
            return System.Text.RegularExpressions.Regex.Replace(Convert.ToBase64String(data), "[/+=]", "");
        }

        /// <summary>
        /// Encodes the bytes to base 64 without slash excluding + & /
        /// </summary>
        public static string ToBase64WithoutSymbols(string data)
        {
            return System.Text.RegularExpressions.Regex.Replace(Convert.ToBase64String(Encoding.UTF8.GetBytes(data)), "[/+=]", "");
        }

        /// <summary>
        /// Determines whether [is null or empty] [the specified list].
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <returns></returns>
        public static bool IsNullOrEmpty<T>(IEnumerable<T> list)
        {
            return list == null || list.Count() == 0;
        }

        /// <summary>
        /// Gets the employee code by LOGINPW or DALLAS or POS password.
        /// </summary>
        public static string GetEmployeeCodeByPassword(string input, string posId, bool includeMSRCheck = true, bool includePOSPasswordCheck = true)
        {
            var queryBuilder = new StringBuilder();

            // Without a POS id there is no EMPLOYEE_POS row to compare with, so the POS-specific
            // password rule is turned off.
            if (posId == null)
            {
                includePOSPasswordCheck = false;
            }

            queryBuilder.AppendLine("SELECT S.EMPLOYEE_CODE S FROM EMPLOYEE_SECURITY S");
            queryBuilder.AppendLine("INNER JOIN EMPLOYEE E ON S.EMPLOYEE_CODE = E.EMPLOYEE_CODE");
            // The LEFT JOIN keeps employees who have no row for this POS. For those, P.Password is
            // NULL.
            queryBuilder.AppendLine("LEFT JOIN EMPLOYEE_POS P ON P.EMPLOYEE_CODE = S.EMPLOYEE_CODE AND P.POS_ID = '" + dbescape(posId ?? string.Empty) + "'");
            queryBuilder.AppendLine("WHERE E.HIDE = '0'");
            queryBuilder.AppendLine("AND (");
            if (includePOSPasswordCheck)
            {
                // If the employee has no POS password (the row is missing or the value is null),
                // the login password must match. Otherwise only the POS password is accepted. When
                // the inner SELECT finds no match it yields NULL, and NULL = 1 is not true.
                queryBuilder.AppendLine("(CASE WHEN P.Password IS NULL THEN (SELECT 1 WHERE S.LOGINPW = '" + input.ToSqlString() + "') ELSE (SELECT 1 WHERE P.Password = '" + input.ToSqlString() + "') END) = 1");
            }
            else
            {
                // Without the POS rule, either the login password or the POS password is enough.
                queryBuilder.AppendLine("S.LOGINPW = '" + input.ToSqlString() + "' OR P.Password = '" + input.ToSqlString() + "'");
            }
            // Also accepts the value stored in the DALLAS column, for card or key input, as an
            // alternative to the password rules above.
            if (includeMSRCheck)
            {
                queryBuilder.AppendLine(" OR S.DALLAS = '" + input.ToSqlString() + "'");
            }
            queryBuilder.AppendLine(")");

            return clsDBProcess.DBSelect(queryBuilder.ToString(), true);
        }

        /// <summary>
        /// Produces a GZip stream, not a zip archive. leaveOpen is true, and disposing the
        /// GZipStream before ToArray writes its footer into the still-open memory stream.
        /// </summary>
        public static byte[] CompressToZip(byte[] raw)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                using (GZipStream gzip = new GZipStream(memory, CompressionMode.Compress, true))
                {
                    gzip.Write(raw, 0, raw.Length);
                }
                return memory.ToArray();
            }
        }

        /// <summary>
        /// Expects a GZip-format file, as CompressToZip produces, and creates or overwrites writeTo
        /// with the decompressed bytes.
        /// </summary>
        public static void DeCompressZip(string filePath, string writeTo)
        {
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
                {
                    using (var outputStream = new FileStream(writeTo, FileMode.Create, FileAccess.Write))
                    {
                        gzip.CopyTo(outputStream);
                    }
                }
            }
        }


        /// <summary>
        /// Calls SystemRestore.CreateRestorePoint through WMI. A ReturnValue of 0 reports success
        /// on the console. Any other code is thrown with that code as the message, and that
        /// exception and every other one are written to the error log instead of reaching the
        /// caller.
        /// </summary>
        public static void TryCreateRestorePoint()
        {
            try
            {
                // Get full access to local restore functions
                System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\localhost\root\default");
                System.Management.ManagementPath path = new System.Management.ManagementPath("SystemRestore");  //System Restore class
                System.Management.ObjectGetOptions options = new System.Management.ObjectGetOptions();
                System.Management.ManagementClass mgmtClass = new System.Management.ManagementClass(mgmtScope, path, options);

                //get new restore point method
                System.Management.ManagementBaseObject inParams = mgmtClass.GetMethodParameters("CreateRestorePoint");
                inParams["Description"] = "POPS"; //short description
                inParams["RestorePointType"] = 12; //application install
                inParams["EventType"] = 100;   //start notification of process change

                System.Management.ManagementBaseObject outParams = mgmtClass.InvokeMethod("CreateRestorePoint", inParams, null);

                if (Convert.ToInt32(outParams["ReturnValue"]) == 0)
                {
                    System.Console.WriteLine("Restore Point Created Successfully!");
                }
                else
                {
                    throw new Exception(!string.IsNullOrEmpty(outParams["ReturnValue"]?.ToString()) ? outParams["ReturnValue"]?.ToString() : "Unknown");
                }
            }
            catch (Exception ex)
            {
                writeerrlog(ex.ToString());
            }
        }

        /// <summary>
        /// First tries a case-insensitive parse, which also accepts numeric text such as "5" even
        /// when no member has that value. Then it picks the first member name (in GetNames order)
        /// that contains the input, ignoring case. With members Cash and CreditCard, "card" gives
        /// CreditCard. A null or empty input matches the first name, because every name contains
        /// the empty string.
        /// </summary>
        public static T str2enum<T>(string str) where T : struct, Enum
        {
            // Cast ignore case.
            if (!string.IsNullOrEmpty(str) && Enum.TryParse(str, true, out T val))
                return val;

            var contains = Enum.GetNames(typeof(T)).FirstOrDefault(x => x.ToLower().Contains(str?.ToLower() ?? string.Empty));
            if (!string.IsNullOrEmpty(contains))
                return (T)Enum.Parse(typeof(T), contains, true);

            // Reached only when no member name contains the input. default(T) is the member whose
            // value is zero, or plain 0 if there is no such member.
            return default(T);
        }
    }
}
