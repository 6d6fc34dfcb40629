/*===================================================
  UT_DBManager
  DB Connection과 Query 처리를 담당하는 모듈이다.
  ===================================================*/

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
	public class DBManager 
	{
		/// <summary>
		/// connection object to access the DB(MS-Sql server2000)
		/// </summary>
		private string m_strConnectionString = string.Empty;

        static string KeyPassword = "<KEY_PASSWORD>";
        /// <summary>
        /// Holds an empty string when the INSTANCE key under DB is blank, otherwise a backslash
        /// plus that value, so SetConnectionString can append it to the server address; for
        /// example, host "HOST" with instance "INST" gives Data Source=HOST\INST.
        /// </summary>
        static string strInstance = clsUtil.readini("DB","INSTANCE") == string.Empty? string.Empty : "\\" + clsUtil.readini("DB","INSTANCE");
        
        //DB계정 암호화
        private string m_strID = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginid"), KeyPassword);
        /// <summary>
        /// These initializers run before any constructor body, so the constructors that read the
        /// ini file can already pass the decrypted ID, password and database name into
        /// SetConnectionString.
        /// </summary>
        private string m_strPW = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "loginpassword"), KeyPassword);

        //디비명 암호화
        private string m_strDBName = EncryptDecrypt.DecryptString(clsUtil.readini(clsUtil.DatPath(), "POPs", "Database"), KeyPassword);

		private bool m_bIsKeepConnection;

        
        public string ID
        {
            get { return m_strID; }
        }
        public string PW
        {
            get { return m_strPW; }
        }


        public string DBName
        {
            get { return m_strDBName; }
        }
		
        string connString = clsDBProcess.GetConnectionString();
        private object dbMonitorObject = new object();

		/// <summary>
		/// With no arguments, the server address comes from DBIP in the DB section, and the
		/// credentials and catalog come from the decrypted fields above.
		/// </summary>
		public DBManager()
		{
			// default setting
			m_bIsKeepConnection = false;
            m_strConnectionString = SetConnectionString(clsUtil.readini("DB","DBIP"), m_strID, m_strPW, m_strDBName);
		}

		public DBManager(string _strDBIP, string _strID, string _strPW, string _strDBName)
		{
			// default setting
			m_bIsKeepConnection = false;
            m_strConnectionString = SetConnectionString(_strDBIP, _strID, _strPW, _strDBName);
		}

		/// <summary>
		/// The string is stored exactly as given and is not passed through SetConnectionString, so
		/// strInstance is not appended here.
		/// </summary>
		public DBManager(string _strConnectionString)
		{
			// default setting
			m_bIsKeepConnection = false;
            m_strConnectionString = _strConnectionString;
		}

		public DBManager(bool _bIsKeepConnection)
		{
			m_bIsKeepConnection = _bIsKeepConnection;
            m_strConnectionString = SetConnectionString(clsUtil.readini("DB","DBIP"), m_strID, m_strPW, m_strDBName);
		}

		public DBManager(bool _bIsKeepConnection, string _strDBIP, string _strID, string _strPW, string _strDBName)
		{
			m_bIsKeepConnection = _bIsKeepConnection;
            m_strConnectionString = SetConnectionString(_strDBIP, _strID, _strPW, _strDBName);
		}

		public DBManager(bool _bIsKeepConnection, string _strConnectionString)
		{
			m_bIsKeepConnection = _bIsKeepConnection;
            m_strConnectionString = _strConnectionString;
		}

        /// <summary>
        /// clsDBProcess is switched first; if that fails, nothing here changes and false is returned.
        /// </summary>
        public bool ChangeDB(string _strCatalog)
        {
            // The shared clsDBProcess switch is tried first. If it fails, m_strDBName and the
            // connection string keep their old values.
            if (!clsDBProcess.bChangeDB(_strCatalog))
            {
                return false;
            }

            try
            {
                m_strDBName = _strCatalog;
                // The server address is read again from DBIP in the ini file rather than taken
                // from any address given to a constructor.
                m_strConnectionString = SetConnectionString(clsUtil.readini("DB","DBIP"), m_strID, m_strPW, m_strDBName);

                return true;
            }
            catch(Exception e)
            {
                clsUtil.writeerrlog(string.Format("[DBManager] {0} \r\n {1}", e.Message, e.StackTrace), true);
                clsUtil.L4NLogger.AppendLog(" DB Error ", Log4NetLogger.LogType.Error, e);
                return false;
            }
        }

        public string SetConnectionString(string _strDBIP, string _strID, string _strPW, string _strDBName)
        {
            // The placeholders follow the Format arguments, not their order in the text: {0} is
            // the address plus instance, {1} the ID, {2} the catalog and {3} the password.
            return string.Format("Integrated security=false;Data Source={0};User ID={1};Initial Catalog={2};Connect Timeout=30;Password = {3}", _strDBIP + strInstance, _strID, _strDBName, _strPW);
        }

		public bool SelectQuery(string _strQuery, System.Data.DataSet _dsResult)
		{
            // Every query method delegates to clsDBProcess and treats a return value of 0 as
            // success.
            return clsDBProcess.DBSelect(_strQuery, _dsResult, true, true, false) == 0;
		}

		public bool SelectQuery(ICollection _iCollection, System.Data.DataSet _dsResult)
		{
            // MakeQuery first joins the collection into one semicolon-separated batch, and the
            // batch is then selected into the DataSet.
            return clsDBProcess.DBSelect(MakeQuery(_iCollection), _dsResult, true, true, false) == 0;
		}

		public bool SelectQuery(string _strQuery, ref string _strResult)
		{
			using (DataSet ds = new DataSet())
			{
				// A failed query and an empty result both return false with an empty string, so
				// callers cannot tell them apart by the result alone.
				if (!SelectQuery(_strQuery, ds))
				{
					_strResult = string.Empty; 
					return false;
				}
				
				if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
				{
					_strResult = string.Empty;
					return false;
				}

				// Only the first column of the first row of the first table is read. A database
				// NULL there becomes an empty string while the method still returns true.
				_strResult = ds.Tables[0].Rows[0][0].ToString();
				return true;
			}
		}

        public bool SelectQuery(SqlCommand _strCommand, ref string _strResult)
        {
            using (DataSet ds = new DataSet())
            {
                if (!SelectQuery(_strCommand, ds))
                {
                    _strResult = string.Empty;
                    return false;
                }

                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    _strResult = string.Empty;
                    return false;
                }

                _strResult = ds.Tables[0].Rows[0][0].ToString();
                return true;
            }
        }

		/// <summary>
		/// The caller's list is cleared before the query runs. Any old contents are lost even when
		/// the query then fails.
		/// </summary>
		public bool SelectQuery(string _strQuery, ArrayList _arrResult)
		{
			try
			{
				_arrResult.Clear();
			}
			catch (NullReferenceException ex)
			{
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, ex);
				MessageBox.Show(ex.Message);
				// A null list is logged and shown in a message box, and then the exception is
				// thrown again to the caller.
				throw ex;
			}

			using (DataTable dt = new DataTable())
			{
				// Rows are converted with clsUtil.dr2al and appended to the caller's list. The
				// DataTable is disposed once this block ends.
				if (SelectQuery(_strQuery, dt))
				{
					ArrayList arr = clsUtil.dr2al(dt);
					_arrResult.AddRange(arr);
					return true;
				}
			}
			return false;
		}

        public bool SelectQuery(SqlCommand _strCommand, ArrayList _arrResult)
        {
            try
            {
                _arrResult.Clear();
            }
            catch (NullReferenceException ex)
            {
                clsUtil.L4NLogger.AppendLog(" Null Ref Error ", Log4NetLogger.LogType.Error, ex);
                MessageBox.Show(ex.Message);
                throw ex;
            }

            using (DataTable dt = new DataTable())
            {
                if (SelectQuery(_strCommand, dt))
                {
                    ArrayList arr = clsUtil.dr2al(dt);
                    _arrResult.AddRange(arr);
                    return true;
                }
            }
            return false;
        }

        
		/// <summary>
		/// This returns an empty string on failure, on no rows and on a NULL first cell alike.
		/// </summary>
		public string SelectQuery(string _strQuery)
		{
			using (DataSet ds = new DataSet())
			{
				if (!SelectQuery(_strQuery, ds))
				{
					return string.Empty;
				}

                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
				{
					return string.Empty;
				}

				return ds.Tables[0].Rows[0][0].ToString();
			}	
		}

        public string SelectQuery(SqlCommand cmdQuery)
        {
            using (DataSet ds = new DataSet())
            {
                if (!SelectQuery(cmdQuery, ds))
                {
                    return string.Empty;
                }

                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return string.Empty;
                }

                return ds.Tables[0].Rows[0][0].ToString();
            }
        }

        
		/// <summary>
		/// The DataTable overload passes four arguments to DBSelect, while the DataSet overload
		/// passes five.
		/// </summary>
		public bool SelectQuery(string _strQuery, DataTable _dtResult)
		{
            return clsDBProcess.DBSelect(_strQuery, _dtResult, true, true) == 0;
		}

		public bool ExecuteQuery(string _strQuery)
		{
            return clsDBProcess.DBExec(_strQuery, true, false) == 0;    
		}
        
		public bool ExecuteQuery(ICollection _iCollection)
		{
			// OfType drops any element that is not a string, and the remaining statements go to
			// DBExec as an array.
			return clsDBProcess.DBExec(_iCollection.OfType<string>().ToArray(), true, false) == 0;
		}

		public string MakeQuery(ICollection _iCollection)
		{
			StringBuilder sb = new StringBuilder();
			// Null, non-string and empty elements are skipped, and each remaining statement gets a
			// trailing semicolon. For example, {"A", "", 5, "B"} becomes "A;B;".
			foreach (object obj in _iCollection)
			{
				string strTmp = obj as string;
				
				if (!string.IsNullOrEmpty(strTmp))
				{
					sb.Append(string.Format("{0};", strTmp));
				}
			}
			return sb.ToString();
		}

        public bool ExecuteQuery(SqlCommand cmd)
        {
            return clsDBProcess.DBExec(cmd) == 0;
        }

        /// <summary>
        /// 파라메터가 있는 함수 실행
        /// </summary>
        public bool ExecuteQuery(System.Collections.Generic.List<SqlCommand> cmdlist)
        {
            // The whole list of parameterized commands goes to clsDBProcess in a single call, and
            // only an overall return of 0 counts as success.
            return clsDBProcess.DBExec(cmdlist) == 0;
        }

        public bool SelectQuery(SqlCommand cmd, System.Data.DataSet _dsResult)
        {
            return clsDBProcess.DBSelect(cmd, _dsResult, true) == 0;
        }

        public bool SelectQuery(SqlCommand cmd, System.Data.DataTable _dtResult)
        {
            return clsDBProcess.DBSelect(cmd, _dtResult, true) == 0;
        }

        /// <summary>
        /// The handler receives an index, a message and the query text for the statement it reports
        /// on.
        /// </summary>
        public delegate void ExecuteEventHandler(object sender, int intIndex, string strMsg, string strQuery);
        public event ExecuteEventHandler eventExecute;

        protected virtual void OnExecuteEvent(int _intIndex, string _strMsg, string _strQuery)
        {
            // The null check lets the event be raised safely when no handler is attached. The
            // method is virtual so a derived class can change how it is raised.
            if (eventExecute != null)
            {
                eventExecute(this, _intIndex, _strMsg, _strQuery);
            }
        }
	}
}
