using System;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Hooks the host program sets to receive events raised inside the library.
    /// </summary>
    public static class CallBacks
    {
        /// <summary>Receives each error-log line written by clsUtil.writeerrlog.</summary>
        public static Action<string> OnErrorLog;

        /// <summary>Receives a help-desk request: subject, client name, phone, e-mail, content.</summary>
        public static Action<string, string, string, string, string> OnHelpDiskRequest;
    }
}
