// Stand-in for PayPlus (the Datacap payment device library). No device here: it records the
// last InitializeDevice call and reports success.
namespace PayPlus
{
    public static class ProcessDatacap
    {
        /// <summary>The twelve arguments of the last InitializeDevice call, in order.</summary>
        public static string[] LastInitialize { get; private set; }

        public static bool InitializeDevice(string appUrl, string deviceName, string comPort, string baudRate, string applicationId, string versionNumber, string token, string workStationId, string secureDevice, string merchantId, string operatorId, string applicationName)
        {
            LastInitialize = new string[] { appUrl, deviceName, comPort, baudRate, applicationId, versionNumber, token, workStationId, secureDevice, merchantId, operatorId, applicationName };
            return true;
        }
    }
}
