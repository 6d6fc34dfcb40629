// Stand-in for POPsMiddleEast_Certify (licence/activation check, mail service and SignalR hub
// endpoint). The activation check always refuses; mail goes to an "outbox" folder on this machine.
using System;
using System.IO;
using System.Text;
using RegistrationHelpers.Models;

namespace POPsMiddleEast_Certify.Helper
{
    public class RegInfo
    {
        public string Agent { get; set; }
        public string AgentName { get; set; }
        public string AgentPhone { get; set; }
        public string Product_Key { get; set; }
    }

    public static class ActiviationHelper
    {
        /// <summary>The stand-in has no licence to check, so it never reports an activation.</summary>
        public static RegInfo GetInfo(bool useCache)
        {
            return null;
        }
    }

    public static class REST_Helper
    {
        private const string EndPointVariable = "POPS_SIGNALR_ENDPOINT";

        /// <summary>
        /// Writes the message as a text file into "outbox" beside the program: recipients, title,
        /// then one data line each.
        /// </summary>
        public static bool SendEmail(EmailData data)
        {
            string outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox");
            Directory.CreateDirectory(outbox);
            StringBuilder text = new StringBuilder();
            text.AppendLine("Type: " + data.EmailType);
            text.AppendLine("To: " + data.Recipients);
            text.AppendLine("Title: " + data.Title);
            text.AppendLine();
            foreach (string line in data.Data ?? new string[0])
            {
                text.AppendLine(line);
            }
            string name = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
            File.WriteAllText(Path.Combine(outbox, name), text.ToString(), Encoding.UTF8);
            return true;
        }

        /// <summary>
        /// Host and port of the SignalR hub: POPS_SIGNALR_ENDPOINT="host:port" if set, else
        /// 127.0.0.1:41257.
        /// </summary>
        public static string[] GetSignalREndPoint()
        {
            string value = Environment.GetEnvironmentVariable(EndPointVariable);
            if (!string.IsNullOrWhiteSpace(value))
            {
                int colon = value.LastIndexOf(':');
                if (colon > 0 && int.TryParse(value.Substring(colon + 1), out _))
                {
                    return new string[] { value.Substring(0, colon).Trim(), value.Substring(colon + 1).Trim() };
                }
            }
            return new string[] { "127.0.0.1", "41257" };
        }
    }
}

namespace POPsMiddleEast_Certify.Model
{
    // Keeps the namespace present in this assembly (a using line names it).
    internal class ModelNamespace
    {
    }
}
