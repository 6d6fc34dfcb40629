namespace ZENMETOR.Util.Security
{
    /// <summary>
    /// Builds the connection string of the live or the training database from the settings
    /// clsDBProcess.init reads: POSGlobal.ini [DB] DBIP and INSTANCE, and the encrypted
    /// [POPs] Database, loginid and loginpassword of POPs_DB.dat. The training database is the
    /// live name plus "_TRAINING", as in clsDBProcess.ChangeDB.
    /// </summary>
    public class IniDatabaseInfoProvider
    {
        private const string KeyPassword = "<KEY_PASSWORD>";

        /// <summary>Value of POSGlobal.ini [DB] CurrentDB when the live database is in use.</summary>
        public static string DBKeyCode
        {
            get { return "LIVE"; }
        }

        /// <summary>Value of POSGlobal.ini [DB] CurrentDB when the training database is in use.</summary>
        public static string TrainingDBKeyCode
        {
            get { return "TRAINING"; }
        }

        private readonly string m_keyCode;

        public IniDatabaseInfoProvider(string dbIniKeyCode)
        {
            m_keyCode = dbIniKeyCode;
        }

        public string ConnectionString
        {
            get
            {
                string instance = clsUtil.readini("DB", "INSTANCE");
                string server = clsUtil.readini("DB", "DBIP") + (instance == string.Empty ? string.Empty : "\\" + instance);
                string database = ReadDat("Database");
                if (m_keyCode == TrainingDBKeyCode)
                {
                    database += "_TRAINING";
                }
                return "Integrated security=false;" + "Data Source=" + server + ";" + "User ID=" + ReadDat("loginid") + ";" + "Initial Catalog=" + database + ";" + "Connect Timeout=30;" + "Password =" + ReadDat("loginpassword");
            }
        }

        private static string ReadDat(string key)
        {
            return EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", key), KeyPassword);
        }
    }
}
