// Stand-in for the non-control parts of the maker's POSBANK library that ZENMETOR.Util names:
// POSBANK.Utils.SQLBackup.SQLServerInfo, and the namespaces POSBANK.Utils.Base.BaseClass and
// POSBANK.Utils.Base.Utils that only appear in `using` directives. Own code.
namespace POSBANK.Utils.Base.BaseClass
{
    // Only makes the namespace exist: a referenced assembly exposes only namespaces that hold a type.
    internal static class NamespaceMarker
    {
    }
}

namespace POSBANK.Utils.Base.Utils
{
    // Only makes the namespace exist: a referenced assembly exposes only namespaces that hold a type.
    internal static class NamespaceMarker
    {
    }
}

namespace POSBANK.Utils.SQLBackup
{
    /// <summary>The SQL Server a backup or restore (ZENMETOR.Util.SQLBackup) connects to, with SQL login.</summary>
    public class SQLServerInfo
    {
        private readonly string m_dataSource;
        private readonly string m_userId;
        private readonly string m_password;

        /// <param name="dataSource">Server, e.g. "127.0.0.1" or "127.0.0.1\INSTANCE".</param>
        public SQLServerInfo(string dataSource, string userId, string password)
        {
            m_dataSource = dataSource;
            m_userId = userId;
            m_password = password;
        }

        public string GetConnectionString()
        {
            return "Data Source=" + m_dataSource + ";User ID=" + m_userId + ";Password=" + m_password + ";Integrated Security=false";
        }
    }
}
