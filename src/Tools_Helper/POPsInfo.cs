namespace ZENMETOR.Util.Tools_Helper
{
    /// <summary>
    /// Version information of this library.
    /// </summary>
    public class POPsInfo
    {
        /// <summary>The ZENMETOR.Util assembly version, e.g. "1.0.0.0".</summary>
        public static string CurrentVersion
        {
            get { return typeof(POPsInfo).Assembly.GetName().Version.ToString(); }
        }
    }
}
