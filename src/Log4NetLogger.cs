using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Writes the library's log4net log: a rolling file "POPs_log4net.log" in the same "log"
    /// folder under Application.StartupPath as clsUtil.writeerrlog, configured in code.
    /// </summary>
    public class Log4NetLogger
    {
        public enum LogType
        {
            Error
        }

        private static readonly object m_lock = new object();
        private static ILog m_log;

        /// <summary>
        /// Only the first instance builds the logger, under the lock; CreateRepository would throw
        /// if the same name were created twice.
        /// </summary>
        public Log4NetLogger()
        {
            lock (m_lock)
            {
                if (m_log == null)
                {
                    m_log = CreateLogger();
                }
            }
        }

        public void AppendLog(string message, LogType type, Exception ex)
        {
            m_log.Error(message, ex);
        }

        private static ILog CreateLogger()
        {
            // A repository of its own, so the host program's log4net configuration is left alone.
            Hierarchy hierarchy = (Hierarchy)LogManager.CreateRepository("ZENMETOR.Util.Log4Net");

            PatternLayout layout = new PatternLayout("%date [%thread] %-5level %message%newline%exception");
            layout.ActivateOptions();

            RollingFileAppender appender = new RollingFileAppender();
            appender.File = Path.Combine(Application.StartupPath, "log", "POPs_log4net.log");
            appender.AppendToFile = true;
            // At 5MB the file rolls to .1 and older copies shift up; only 5 backups are kept, so
            // the log takes at most about 30MB.
            appender.RollingStyle = RollingFileAppender.RollingMode.Size;
            appender.MaxSizeRollBackups = 5;
            appender.MaximumFileSize = "5MB";
            appender.StaticLogFileName = true;
            // MinimalLock opens the file for each write only, so another process can write to it
            // between writes.
            appender.LockingModel = new FileAppender.MinimalLock();
            appender.Layout = layout;
            appender.ActivateOptions();

            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = Level.All;
            // Without this flag log4net treats the repository as unconfigured and writes nothing.
            hierarchy.Configured = true;

            return LogManager.GetLogger(hierarchy.Name, "ZENMETOR.Util");
        }
    }
}
