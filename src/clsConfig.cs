/*
 * Caches a POS terminal's reference data in one static DataSet and answers lookups on it: base
 * codes and their FILED columns, formats, taxes, messages per language, printer units, item names
 * and pictures, table names and button layouts. init must run first. It sends one SQL batch, names
 * the result tables by position and decodes pictures into an image cache. It then reads POS type,
 * cash box and settlement buttons and preloads the save messages. Most cache readers take the
 * reentrant lock_obj, so overloads can call each other while holding it. Some helpers query the
 * database or ini file live; others encrypt text or start an on-screen keyboard.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Every member except the currentPCCulture field and the constructor is static, so the cache
    /// is shared by the whole process. Creating an instance only records the current culture.
    /// </summary>
    public class clsConfig
    {
        /// <summary>
        /// Must be set before init. When true, init adds a KioskMedia SELECT and names the eighth
        /// result table KioskMedia. When false that table is never loaded, and
        /// GetDataTable("KioskMedia") returns null.
        /// </summary>
        public static bool DoCacheKioskMedia = false;

        public enum AppType
        {
            Restaurant = 0,
            Retail = 1
        }

        /// <summary>
        /// Filled from a BTNSETTING row's LOCX, LOCY and LOCZ by GetBtnLocation, which puts 9 in
        /// all three when no single row matches.
        /// </summary>
        public struct BtnLoc
        {
            public int X;
            public int Y;
            public int Z;
        }

        public enum MSGKIND
        {
            SAVE_SUCCESS = 0,
            SAVE_FAIL = 1,
            SAVE_QUESTION = 2
        }

        /// <summary>
        /// Set by init from GetAppType before the SQL batch is built, because the Retail value
        /// removes some button codes from the BTNSETTING query.
        /// </summary>
        public static AppType appType;

        public static int ProductType { get => productType; set => productType = value; }
        static int productType = 0;

        /// <summary>
        /// Guards M_da and menuimages. C# lock is reentrant on the same thread, which lets
        /// codevals, getformat, getmsg and getprintmsg call other locked members while already
        /// holding it.
        /// </summary>
        private static object lock_obj = new object();

        private static bool g_bUsedNTep = false;
        public static bool UsedNTep { get => g_bUsedNTep; set => g_bUsedNTep = value; }

        // Application Package version 저장 및 추출 
        private static string g_strApplicationProductVersion = string.Empty;
        public static string ApplicationProductVersion { get => g_strApplicationProductVersion; set => g_strApplicationProductVersion = value; }

        // 다국어 처리를 위한 라벨 저장 변수들
        public static string MSG_COMPLETED_SAVE = "";
        /// <summary>
        /// These fields stay empty until init fills them at its end through getmsg, using message
        /// IDs 1000, 1001, 1099, 1236, 1244, 1242 and 1243.
        /// </summary>
        public static string MSG_INCOMPLETED_SAVE = "";
        public static string MSG_SAVE_TITLE = "";
        public static string MSG_SAVE = "";
        public static string MSG_INPUT_ERROR = "";
        public static string MSG_ESSENTIAL = "";
        public static string MSG_FORM_ERROR = "";

        // 환경설정관련 저장 변수들
        public static string CFLang = "";
        /// <summary>
        /// CFLang and CFPRTLang are filled only by get_Option, upper-cased from the ini file.
        /// </summary>
        public static string CFPRTLang = "";
        public static string CFCountry = "";

        /// <summary>
        /// 영업점 DATA DICTIONARY
        /// </summary>
        private static System.Data.DataSet M_da = new System.Data.DataSet();

        /// <summary>
        /// init sets -1 when the POS row is missing or its POSTYPE is not an integer.
        /// </summary>
        private static int m_postype = 0;     // 현재 운영 모드 : POS TYPE
        /// <summary>
        /// init takes it from an open cashier bank or falls back to the first free CB code or
        /// CB101; setcashboxcode can replace it at any time.
        /// </summary>
        private static string m_cashboxcode = "";  //현재 CASHBOX CODE
        private static string m_btns = "";    // 버튼설정 구분

        /// <summary>
        /// Keyed by ITEM_CODE text and holding decoded Image objects; cleared and rebuilt on every
        /// init.
        /// </summary>
        private static SortedList menuimages = new SortedList(); // 이미지 캐시

        /// <summary>
        /// 클래스 초기화 (사용자가 로그인한 상태에서 호출해줘야 함) - 설정에 있는 언어코드로 초기화 함
        /// </summary>
        public static void init()
        {
            // A blank LANG falls back to ENG. GetLangQuery uses the value as a column name, so it
            // must name a LANGUAGE column.
            var defaultLang = clsUtil.readini("LOCALE", "LANG");
            if (string.IsNullOrWhiteSpace(defaultLang))
            {
                defaultLang = "ENG";
            }
            // An empty PRT_LANG makes the print messages load in the display language. When
            // PRT_LANG is set, the ini is read twice.
            string printLanguage = clsUtil.readini("LOCALE", "PRT_LANG") == string.Empty ? defaultLang : clsUtil.readini("LOCALE", "PRT_LANG");
            // Must come before the batch because the Retail filter below depends on it. GetAppType
            // queries the database directly because the cache is not loaded yet.
            appType = GetAppType();

            lock (lock_obj)
            {
                // One batch whose result sets come back in order. The renames below depend on that
                // order: 0 BAS_D, 1 POSUNIT, 2 LANGUAGE, 3 ITEM, 4 TAB, 5 BTNSETTING, 6 PRT_LANG
                // and 7 KioskMedia. Inserting a SELECT in the middle shifts every later table and
                // breaks every lookup that uses an index.
                StringBuilder asSql = new StringBuilder();

                asSql.AppendLine("SELECT * FROM BAS_D");
                asSql.AppendLine("SELECT * FROM POSUNIT");
                // GetLangQuery yields exactly one result set from whichever IF branch runs, so it
                // takes up a single index.
                asSql.AppendLine(GetLangQuery(defaultLang));

                // Only code, name and picture are kept; GetMenuName and the image cache read this
                // table.
                asSql.AppendLine("SELECT ITEM_CODE,NAME1,PICTURE FROM ITEM");

                // template에 있는 tab 정보 가져오기
                asSql.AppendLine("SELECT T.TAB_CODE, T.NAME, G.NAME AS GROUP_NAME FROM TAB T");
                // The LEFT JOINs keep tabs without an information or group row, leaving GROUP_NAME
                // null. A tab with several information rows appears once per row.
                asSql.AppendLine("LEFT JOIN TAB_INFORMATION I ON I.TAB_CODE = T.TAB_CODE");
                asSql.AppendLine("LEFT JOIN TAB_GROUP G ON G.TABG_CODE = I.TABG_CODE");

                // Joins each button setting with its location and with the BL base code whose
                // BASD_CODE matches BAS_BTN; for example, BAS_BTN 'BL101' pairs with the BAS_D row
                // BL/101. FILED20 and FILED4 come from a second join on that same BL row.
                asSql.Append("SELECT A.POS_ID, A.FORMTYPE, A.BUSI_TYPE, A.CODE, A.NAME, A.FONTKIND, A.FONTSIZE\n");
                asSql.Append("     , A.FONTCOLOR, A.LOCX, A.LOCY, A.LOCZ, A.BTNFIXED, A.ENABLECHK\n");
                asSql.Append("     , B.FILED20, A.BAS_BTN, B.FILED4 AS ServiceProviderCode\n");
                asSql.Append("  FROM (  \n");
                asSql.Append("          SELECT BL.POS_ID, BS.FORMTYPE, BL.BUSI_TYPE, BD.BASD_CODE AS CODE, BD.NAME\n");
                asSql.Append("               , BS.FONTKIND, BS.FONTSIZE, BS.FONTCOLOR\n");
                asSql.Append("               , BL.LOCX, BL.LOCY, BL.LOCZ\n");
                // BTNFIXED is '1' when the BL row has any FILED2 text and '0' otherwise. The
                // GetBtnLayoutInfo overloads filter on this value.
                asSql.Append("               , CASE WHEN ISNULL(BD.FILED2, '') = '' THEN '0' ELSE '1' END AS BTNFIXED\n");
                asSql.Append("               , BL.ENABLECHK\n");
                asSql.Append("               , BL.BAS_BTN\n");
                asSql.Append("            FROM BTNSET BS\n");
                asSql.Append("           INNER JOIN BTNLOCATION BL\n");
                asSql.Append("              ON BS.FORMTYPE = BL.FORMTYPE\n");
                // Rows with POS_ID '00' form the shared layout. The GetBtn methods fall back to it
                // when this POS has too few rows of its own.
                asSql.Append("             AND (BL.POS_ID = '00' OR BL.POS_ID = '" + SqlText(clsUtil.getposid()) + "')\n");
                asSql.Append("           INNER JOIN BAS_D BD\n");
                asSql.Append("              ON BL.BAS_BTN = ('BL' + CONVERT(VARCHAR, BD.BASD_CODE))\n");
                asSql.Append("             AND BD.BASH_CODE = 'BL'\n");
                asSql.Append("        ) A\n");
                asSql.Append(" LEFT OUTER JOIN (\n");
                asSql.Append("          SELECT *\n");
                asSql.Append("            FROM BAS_D\n");
                asSql.Append("           WHERE BASH_CODE = 'BL'\n");
                asSql.Append("        ) B\n");
                asSql.Append("   ON A.CODE = B.BASD_CODE\n");
                // Retail installs drop these six button codes from the layout table; Restaurant
                // keeps all of them.
                if (appType == AppType.Retail)
                {
                    asSql.AppendLine("WHERE A.CODE NOT IN ('100','122','121','300','322','324')");
                }

                // The print-language messages come after the buttons as index 6. With PRT_LANG
                // unset, this loads the same column as index 2.
                asSql.AppendLine(GetLangQuery(printLanguage));

                if (DoCacheKioskMedia)
                {
                    asSql.AppendLine("SELECT * FROM KioskMedia");
                }
                // The guards reuse the existing DataSet and image list. If clearing one throws, a
                // fresh object replaces it before the fill.
                if (M_da == null)
                {
                    M_da = new DataSet();
                }

                try
                {
                    M_da.Clear();
                }
                catch
                {
                    M_da = new DataSet();
                }

                try
                {
                    menuimages.Clear();   // 이미지 캐시제어
                }
                catch
                {
                    menuimages = new SortedList();
                }

                // Fills M_da from the whole batch. The renames right after assume at least seven
                // result tables came back, or eight with DoCacheKioskMedia.
                clsDBProcess.DBSelect(asSql.ToString(), M_da);
                M_da.Tables[0].TableName = "BAS_D";
                M_da.Tables[1].TableName = "POSUNIT";
                M_da.Tables[2].TableName = "LANGUAGE";
                M_da.Tables[3].TableName = "ITEM";
                M_da.Tables[4].TableName = "TAB";
                M_da.Tables[5].TableName = "BTNSETTING";
                M_da.Tables[6].TableName = "PRT_LANG";
                if (DoCacheKioskMedia)
                {
                    M_da.Tables[7].TableName = "KioskMedia";
                }
                // The languages are recorded only after loading, so MessageLanguage and
                // GetPrintLang fall back to the languages whose columns are actually in tables 2
                // and 6.
                _strlanguage = defaultLang;
                _strPrintLang = printLanguage;
                foreach (DataRow dr in M_da.Tables[3].Rows)
                {
                    // Rows with a null or empty PICTURE get no cache entry, so GetMenuImage
                    // returns null for them. The MemoryStream is left open because
                    // Image.FromStream needs its stream for the whole lifetime of the image.
                    if (dr["PICTURE"] is byte[] picture && picture.Length > 0)
                    {
                        menuimages[dr["ITEM_CODE"].ToString()] = Image.FromStream(new System.IO.MemoryStream(picture));
                    }
                }
            }

            // The queries from here on run outside lock_obj. An empty POSTYPE or a missing POS row
            // gives -1. Text that is not an integer also gives -1 and is written to the error log.
            var strres = clsDBProcess.DBSelect("SELECT POSTYPE FROM POS WHERE POS_ID = '" + SqlText(clsUtil.getposid()) + "'");
            if (!string.IsNullOrEmpty(strres))
            {
                int nValue;
                if (int.TryParse(strres, out nValue))
                {
                    m_postype = nValue;
                }
                else
                {
                    clsUtil.writeerrlog("[clsConfig.init()] strres = " + strres);
                    m_postype = -1;
                }
            }
            else
            {
                m_postype = -1;
            }
            // Only an open cashier bank (close_type 0) of type 'C' on this POS supplies the cash
            // box code.
            var stCASHBOX = clsDBProcess.DBSelect("SELECT CASHBOX FROM CASHIER_BANK WHERE POS_ID = '" + SqlText(clsUtil.getposid()) + "' and close_type  = 0 AND CASHIER_TYPE='C'");
            // 현재 오픈된 캐시어에서 캐시박스를 가져옴. 캐시어는 CASHIERBANK 테이블에서 한번 캐시어가 관리됨.
            m_btns = clsDBProcess.DBSelect("SELECT SETTLE_BTN FROM POS WHERE POS_ID = '" + SqlText(clsUtil.getposid()) + "'"); //현재 운영 모드에서 결제 창 설정

            if (stCASHBOX != "")
            {
                m_cashboxcode = stCASHBOX;
            }
            else
            {
                // Without an open cashier, takes the first active CB code whose FILED1 and FILED2
                // are both empty; for example, BASH_CODE CB and BASD_CODE 102 give CB102.
                // codevals("CB", true) reads the cache, so this must run after the batch is
                // loaded. If there is no candidate, the result is CB101.
                var cashboxes = codevals("CB", true).Where(m => string.IsNullOrEmpty(m["FILED1"]?.ToString()) && string.IsNullOrEmpty(m["FILED2"]?.ToString())).ToArray();
                if (cashboxes.Length == 0)
                    m_cashboxcode = "CB101";
                else m_cashboxcode = cashboxes[0]["BASH_CODE"].ToString() + cashboxes[0]["BASD_CODE"].ToString();
            }

            // 메시지에 들어 있는 문자를 언어에 따라 로딩한다
            MSG_COMPLETED_SAVE = getmsg("1000");
            // getmsg reads table 2, so these must run after the LANGUAGE table is filled. An
            // unknown ID leaves the field "" and a lookup error leaves it null.
            MSG_INCOMPLETED_SAVE = getmsg("1001");
            MSG_SAVE_TITLE = getmsg("1099");
            MSG_SAVE = getmsg("1236");
            MSG_INPUT_ERROR = getmsg("1244");
            MSG_ESSENTIAL = getmsg("1242");
            MSG_FORM_ERROR = getmsg("1243");
        }

        /// <summary>
        /// SQL 문자열 리터럴에 넣을 값의 작은따옴표 처리
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes for SQL string literals, so O'Neil becomes O''Neil. A null
            // value stays null.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Builds T-SQL that returns one table with the columns ID, the language column, ORGENG
        /// (the ENG text) and USR. When LANGUAGE_USER_DEFINED exists, a non-empty user text wins:
        /// for ENG, a filled LU.ENG replaces L.ENG, while a null or empty LU.ENG keeps L.ENG.
        /// Without that table, LANGUAGE must carry a USR column itself. Either way, the column set
        /// is the same.
        /// </summary>
        private static string GetLangQuery(string strlanguage)
        {
            StringBuilder asSql = new StringBuilder();
            asSql.AppendLine("IF (SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LANGUAGE_USER_DEFINED') > 0");
            asSql.AppendLine("BEGIN");
                asSql.AppendLine("SELECT L.ID, (CASE WHEN LU." + strlanguage + " IS NOT NULL AND LU." + strlanguage + " <> ''");
                asSql.AppendLine("THEN LU." + strlanguage + " ELSE L." + strlanguage + " END) AS " + strlanguage + ", L.ENG as ORGENG,LU." + strlanguage + " AS USR");
                asSql.AppendLine("FROM LANGUAGE L");
                asSql.AppendLine("LEFT JOIN LANGUAGE_USER_DEFINED LU ON L.ID = LU.ID");
            asSql.AppendLine("END");
            asSql.AppendLine("ELSE");
            asSql.AppendLine("BEGIN");
            asSql.AppendLine("SELECT ID, " + strlanguage + " AS " + strlanguage + ", ENG AS ORGENG, USR");
            asSql.AppendLine("FROM LANGUAGE");
            asSql.AppendLine("END");
            return asSql.ToString();
        }

        /// <summary>
        /// These record which language columns tables 2 and 6 hold. They are set by init and
        /// initLang.
        /// </summary>
        private static string _strlanguage;
        private static string _strPrintLang;

        /// <summary>
        /// 클래스 초기화 (사용자 모르게 호출 가능)
        /// </summary>
        /// <param name="strlanguage">전체 언어셋 (LANGUAGE 테이블 컬럼명)</param>
        public static void initLang(string strlanguage, string strPrintLang)
        {
            // Reloads only the two language tables in place, so init must have run first or
            // Tables[2] throws. Blank arguments become ENG.
            lock (lock_obj)
            {
                if (string.IsNullOrWhiteSpace(strlanguage))
                {
                    strlanguage = "ENG";
                }
                if (string.IsNullOrWhiteSpace(strPrintLang))
                {
                    strPrintLang = "ENG";
                }

                M_da.Tables[2].Clear();
                clsDBProcess.DBSelect(GetLangQuery(strlanguage), M_da.Tables[2]);

                M_da.Tables[6].Clear();
                clsDBProcess.DBSelect(GetLangQuery(strPrintLang), M_da.Tables[6]);

                _strlanguage = strlanguage;
                _strPrintLang = strPrintLang;
            }
        }

        /// <summary>
        /// 기초코드 Key-Value형태로 반환
        /// </summary>
        public static System.Collections.ArrayList getPairvals(string _bashcode)
        {
            lock (lock_obj)
            {
                System.Collections.ArrayList res = new System.Collections.ArrayList(); // 리턴값
                // Reads columns by position 0, 1 and 2, so the result depends on BAS_D's column
                // order. For example, row UN/101 gives the pair {"UN101", its name}. Hidden rows
                // (HIDE not 0) are left out, and an unknown header code gives an empty list.
                System.Data.DataRow[] drs = M_da.Tables[0].Select("BASH_CODE = '" + _bashcode + "' and HIDE=0"); // 매칭되는 로우 검색
                for (int i = 0; i < drs.Length; i++) // 순회 하면서 넣기
                {
                    string[] keyvals = new string[2]; // 키값쌍 한줄
                    keyvals[0] = drs[i][0].ToString() + drs[i][1].ToString(); //Key값, 기초코드와 항목코드가 됨
                    keyvals[1] = drs[i][2].ToString();// Value값, 명칭이 됨
                    res.Add(keyvals); // 리턴값에 추가
                }
                return res; // 결과 리턴
            }
        }

        /// <summary>
        /// 기초코드 값 얻기
        /// </summary>
        /// <param name="_bashcode">FM, UN, CF 등등</param>
        /// <param name="_basdcode">101 등등의 코드</param>
        /// <param name="_column">NAME, FILED1, FILED2 등</param>
        public static string codevals(string _bashcode, string _basdcode, string _column)
        {
            lock (lock_obj)
            {
                try
                {
                    // Matches active rows only. A missing row, an unknown column and a blank value
                    // all return "", so callers cannot tell them apart.
                    string result = M_da.Tables[0].Rows.OfType<DataRow>().Where(m => m["BASH_CODE"].ToString() == _bashcode && m["BASD_CODE"].ToString() == _basdcode && m["HIDE"].ToString() == "0").Select(m => m[_column]?.ToString()).FirstOrDefault();
                    return string.IsNullOrWhiteSpace(result) ? "" : result;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 기초코드 값 얻기
        /// </summary>
        /// <param name="_fullCode">FM101 등등의 코드</param>
        /// <param name="_column">NAME, FILED1, FILED2 등</param>
        public static string codevals(string _fullCode, string _column)
        {
            lock (lock_obj)
            {
                try
                {
                    // Unlike the other lookups, this one does not filter on HIDE, so hidden rows
                    // match too. The first two characters form the header code and the rest the
                    // detail code: CF118 gives CF and 118. A null code throws inside the try and
                    // returns "". A call with two strings binds here rather than to the (string,
                    // string, bool) overload, because C# prefers the candidate that omits no
                    // optional parameter.
                    string result = M_da.Tables[0].Rows.OfType<DataRow>().Where(m => m["BASH_CODE"].ToString() == _fullCode.Substring(0, 2) && m["BASD_CODE"].ToString() == _fullCode.Substring(2)).Select(m => m[_column]?.ToString()).FirstOrDefault();
                    return string.IsNullOrWhiteSpace(result) ? "" : result;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 기초코드 값 얻기
        /// </summary>
        /// <param name="_bashcode">FM, UN, CF 등등</param>
        /// <param name="_basdcode">101 등등의 코드</param>
        /// <param name="idx">FILED? 의 인덱스</param>
        public static string codevals(string _bashcode, string _basdcode, int idx)
        {
            lock (lock_obj)
            {
                try
                {
                    // idx picks the column FILED + idx, so 5 reads FILED5. A column that does not
                    // exist throws inside the try and yields "".
                    string result = M_da.Tables[0].Rows.OfType<DataRow>().Where(m => m["BASH_CODE"].ToString() == _bashcode && m["BASD_CODE"].ToString() == _basdcode && m["HIDE"].ToString() == "0").Select(m => m["FILED" + idx.ToString()]?.ToString()).FirstOrDefault();
                    return string.IsNullOrWhiteSpace(result) ? "" : result;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 기초코드 값 얻기
        /// </summary>
        /// <param name="_fullcode">FM101등등의 코드</param>
        /// <param name="idx">FILED? 의 인덱스</param>
        public static string codevals(string _fullcode, int idx)
        {
            lock (lock_obj)
            {
                // Needs at least five characters. Only characters three to five form the detail
                // code, so CF1185 reads CF/118 and the trailing 5 is ignored.
                if (_fullcode == null || _fullcode.Length < 5)
                {
                    return "";
                }
                if (_fullcode.Trim() == "")
                {
                    return "";
                }

                string _bashcode = _fullcode.Substring(0, 2);
                string _basdcode = _fullcode.Substring(2, 3);

                return codevals(_bashcode, _basdcode, idx);
            }
        }

        /// <summary>
        /// 기초코드 명칭 얻기
        /// </summary>
        /// <param name="_fullcode"></param>
        /// <returns></returns>
        public static string codeval(string _fullcode)
        {
            lock (lock_obj)
            {
                // Trims first, then accepts exactly five characters; any other length returns "".
                if (_fullcode != null)
                {
                    _fullcode = _fullcode.Trim();
                }
                if (string.IsNullOrEmpty(_fullcode))
                {
                    return "";
                }
                if (_fullcode != "" && _fullcode.Length == 5)
                {
                    string _bashcode = _fullcode.Substring(0, 2);
                    string _basdcode = _fullcode.Substring(2, 3);

                    // An active row is preferred. When there is none, a hidden row with the same
                    // code still supplies its NAME.
                    var rows = M_da.Tables[0].Select("BASH_CODE = '" + _bashcode + "' and BASD_CODE = '" + _basdcode + "' and HIDE=0");
                    if (rows.Length == 0)
                    {
                        //하위호환 - 비활성화 상태일 수도 있음.
                        rows = M_da.Tables[0].Select("BASH_CODE = '" + _bashcode + "' and BASD_CODE = '" + _basdcode + "'");
                    }

                    return rows.Length == 0 ? "" : (string)rows[0]["NAME"];
                }
                return "";
            }
        }

        /// <summary>
        /// 기초코드 구함.
        /// </summary>
        /// <param name="_bashcode"></param>
        /// <returns></returns>
        public static DataRow[] codevals(string _bashcode, bool activeOnly = true)
        {
            lock (lock_obj)
            {
                // Returns the matching rows themselves from the cached table. Passing activeOnly
                // false also includes hidden codes.
                return M_da.Tables[0].Select("BASH_CODE='" + _bashcode + "'" + (activeOnly ? " and HIDE=0" : ""));
            }
        }

        /// <summary>
        /// 기초코드 구함.
        /// </summary>
        /// <param name="_bashcode"></param>
        /// <param name="_basdcode"></param>
        /// <returns></returns>
        public static DataRow codevals(string _bashcode, string _basdcode, bool activeOnly = true)
        {
            lock (lock_obj)
            {
                // BASD_CODE goes into the filter without quotes, so the DataTable expression reads
                // it as a literal such as 101 and compares it with the column. Returns null when
                // nothing matches.
                return M_da.Tables[0].Select("BASH_CODE='" + _bashcode + "' and BASD_CODE = " + _basdcode + (activeOnly ? " and HIDE=0" : "")).FirstOrDefault();
            }
        }

        // -------------------------------- 포맷 관련 함수들 ---------------------------------------------

        /// <summary>
        /// 숫자 포맷 및 자리수 가져오기 - 금액
        /// </summary>
        /// <param name="_code">금액자리수 27125</param>
        /// <param name="strformat">포맷형식 (출력)</param>
        /// <param name="flen">소숫점자리자수 (출력)</param>
        /// <param name="length">전체자리수 (출력)</param>
        /// <param name="strtype">반올림타입 (출력)</param>
        public static int getformat(string _code, ref string strformat, ref int length, ref int flen, ref string strtype)
        {
            lock (lock_obj)
            {
                // Looks up the FM row for a detail code; for example, "125" reads FM125. Code 202
                // also appends the NAME of the code stored in CF118's FILED5. On any failure it
                // returns -1, empties the format and type and sets length to 0, but flen keeps the
                // caller's value. Failures include no row, a null FILED column, and a non-numeric
                // FILED2 or FILED3.
                System.Data.DataRow[] drs = M_da.Tables[0].Select("BASH_CODE='FM' and HIDE=0 and BASD_CODE='" + _code + "'");
                try
                {
                    switch (_code)
                    {
                        case "202":
                            strformat = (string)drs[0]["FILED1"] + " " + codeval(clsConfig.codevals("CF118", 5));
                            break;
                        default:
                            strformat = (string)drs[0]["FILED1"];
                            break;
                    }
                    length = Convert.ToInt32(drs[0]["FILED2"]);
                    flen = Convert.ToInt32(drs[0]["FILED3"]);
                    strtype = (string)drs[0]["FILED4"];
                    return 0;
                }
                catch
                {
                    strformat = "";
                    length = 0;
                    strtype = "";
                    return -1;
                }
            }
        }

        /// <summary>
        /// 숫자 포맷 및 자리수 가져오기 - 수량
        /// </summary>
        /// <param name="_code">금액자리수 101125</param>
        /// <param name="strformat">포맷형식 (출력)</param>
        /// <param name="flen">소숫점자리자수 (출력)</param>
        /// <param name="length">전체자리수 (출력)</param>
        /// <param name="strtype">반올림타입 (출력)</param>
        public static int getunitformat(string _code, ref string strformat, ref int length, ref int flen, ref string strtype)
        {
            lock (lock_obj)
            {
                // A blank code returns #,##0 and 0 without touching length, flen or strtype.
                if (string.IsNullOrWhiteSpace(_code))
                {
                    strformat = "#,##0";
                    return 0;
                }
                System.Data.DataRow[] drs = M_da.Tables[0].Select("BASH_CODE='UN' and HIDE=0 and BASD_CODE='" + _code + "'");
                try
                {
                    // Code 101 sets only the format and never reads its row. Other codes build
                    // FILED2, a space, then NAME: FILED2 #,##0.00 with NAME kg gives "#,##0.00
                    // kg". Length is fixed at 10.
                    if (_code == "101")
                        strformat = "#,##0";
                    else
                    {
                        strformat = (string)drs[0]["FILED2"] + " " + drs[0]["NAME"]?.ToString();
                        length = 10;
                        flen = Convert.ToInt32(drs[0]["FILED3"]);
                        strtype = (string)drs[0]["FILED4"];
                    }
                    return 0;
                }
                catch
                {
                    strformat = "";
                    length = 0;
                    strtype = "";
                    return -1;
                }
            }
        }

        public static string getunitCodeByName(string name)
        {
            lock (lock_obj)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    return "UN101";
                }
                // Maps an active UN name back to its full code. Blank or unknown names give UN101.
                System.Data.DataRow[] drs = M_da.Tables[0].Select("BASH_CODE='UN' and HIDE=0 and NAME='" + name + "'");
                return drs.Length > 0 ? drs[0]["BASH_CODE"].ToString() + drs[0]["BASD_CODE"].ToString() : "UN101";
            }
        }

        /// <summary>
        /// 수량 포맷 자리수 가져오기 - 수량
        /// </summary>
        /// <param name="_code">UN개수  101</param>
        /// <param name="strformat">포맷형식 (출력)</param>
        /// <param name="flen">소숫점자리자수 (출력)</param>
        /// <param name="length">전체자리수 (출력)</param>
        /// <param name="strtype">반올림타입 (출력)</param>
        public static int getunitformatonly(string _code, ref string strformat, ref int length, ref int flen, ref string strtype)
        {
            lock (lock_obj)
            {
                if (string.IsNullOrWhiteSpace(_code))
                {
                    // A blank code defaults to three decimals, unlike the #,##0 that getunitformat
                    // returns.
                    strformat = "#,##0.000";
                    return 0;
                }
                System.Data.DataRow[] drs = M_da.Tables[0].Select("BASH_CODE='UN' and HIDE=0 and BASD_CODE='" + _code + "'");
                try
                {
                    // Both branches take FILED2 alone, without NAME. Code 101 leaves length, flen
                    // and strtype as the caller passed them.
                    if (_code == "101")
                    {	//ea (수량)
                        strformat = (string)drs[0]["FILED2"];
                    }
                    else
                    {
                        strformat = (string)drs[0]["FILED2"];
                        length = 10;
                        flen = Convert.ToInt32(drs[0]["FILED3"]);
                        strtype = (string)drs[0]["FILED4"];
                    }

                    return 0;
                }
                catch
                {
                    strformat = "";
                    length = 0;
                    strtype = "";
                    return -1; // 값이 없을경우
                }
            }
        }

        /// <summary>
        /// 숫자 포맷 및 자리수 가져오기
        /// </summary>
        /// <param name="_code">금액자리수 FM125</param>
        /// <param name="strformat">포맷형식 (출력)</param>
        /// <param name="length">전체자리수 (출력)</param>
        /// <param name="flen">소수점 (출력)</param>
        /// <param name="strtype">반올림타입 (출력)</param>
        public static int getformat(bool bpos, string _code, out string strformat, out int length, out int flen, out string strtype)
        {
            lock (lock_obj)
            {
                DataRow[] drs;

                if (!bpos)
                {
                    // The code goes into the filter unquoted, so it must be numeric. bpos false
                    // accepts only codes 100 to 199 and bpos true only 200 to 299. For example,
                    // "125" with bpos true finds no row and returns -1, with every output reset
                    // and flen set to 0.
                    drs = M_da.Tables[0].Select("BASH_CODE = 'FM' and HIDE=0 and BASD_CODE =" + _code + " and BASD_CODE >= 100 and BASD_CODE < 200");
                }
                else
                {
                    drs = M_da.Tables[0].Select("BASH_CODE='FM' and HIDE=0 and BASD_CODE = " + _code + " and BASD_CODE >=200 and BASD_CODE < 300");
                }
                try
                {
                    strformat = (string)drs[0]["FILED1"];
                    length = Convert.ToInt32(drs[0]["FILED2"]);
                    flen = Convert.ToInt32(drs[0]["FILED3"]);
                    strtype = (string)drs[0]["FILED4"];
                    return 0;
                }
                catch
                {
                    strformat = "";
                    length = 0;
                    strtype = "";
                    flen = 0;
                    return -1;
                }
            }
        }

        ///<summary>
        ///숫자포멧 스트링만 구함, 기차 소숫점 파악 함수
        /// </summary>
        public static int getformat(string _code, ref string strformat)
        {
            lock (lock_obj)
            {
                string strtype = "";   // 포멧 타입
                int length = -1;       // 전체 문자열을 리턴하는 길들
                int decimals = -1;        // 소숫점 자리수

                // Keeps only the format. The -1 starting values are what the callee sees for
                // length and decimals.
                return getformat(_code, ref strformat, ref length, ref decimals, ref strtype);
            }
        }

        public static int getunitformat(string _code, ref string strformat)
        {
            lock (lock_obj)
            {
                string strtype = "";   // 포멧 타입
                int length = -1;       // 전체 문자열을 리턴하는 길들
                int decimals = -1;        // 소숫점 자리수

                return getunitformat(_code, ref strformat, ref length, ref decimals, ref strtype);
            }
        }

        public static double clacformatapply(string _name, double _orgvalue)
        {
            lock (lock_obj)
            {
                string strtype = "";   // 포멧 타입
                int length = -1;       // 전체 문자열을 리턴하는 길들
                int decimals = -1;        // 소숫점 자리수
                string strformat = "";

                getformat(_name, ref strformat, ref length, ref decimals, ref strtype);


                // Rounds to one digit more than the FM row's decimal count, using Math.Round's
                // default banker's rounding: with FILED3 2, 1.23456 becomes 1.235. If the lookup
                // fails, decimals stays -1 and the value is rounded to a whole number. A double
                // outside decimal's range throws OverflowException at the cast.
                return (double)Math.Round((decimal)_orgvalue, decimals + 1);
            }
        }

        public static double clacformatapply_price(string _name, double _orgvalue)
        {
            lock (lock_obj)
            {
                string strtype = "";   // 포멧 타입
                int length = -1;       // 전체 문자열을 리턴하는 길들
                int decimals = 0;         // 소숫점 자리수
                string strformat = "";

                getformat(_name, ref strformat, ref length, ref decimals, ref strtype);


                // Rounds to exactly the FM decimal count, with halves rounded away from zero: with
                // FILED3 2, 2.345 becomes 2.35. A failed lookup leaves decimals at 0, so 2.5
                // becomes 3.
                return (double)Math.Round((decimal)_orgvalue, decimals, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// 메시지 자료 검색
        /// </summary>
        /// <param name="msgID">메시지 ID</param>
        /// <returns>메시지 텍스트</returns>
        public static string getmsg(int msgID)
        {
            lock (lock_obj)
            {
                // Converts the number to text, so 1000 looks up ID "1000".
                return getmsg(msgID.ToString());
            }
        }

        public static string getmsg(string _msgid)
        {
            // Finds the ID in table 2 and reads the column named by MessageLanguage. That must be
            // the column table 2 was loaded with, because the table holds only ID, one language
            // column, ORGENG and USR. Any other name throws, and the catch returns null. An
            // unknown ID returns "".
            try
            {
                lock (lock_obj)
                {
                    //POS 설정값에 저장된 보고서 출력사용언어값(USER LANG) USER LANG이 영문이 아닌 경우 POS 명령에서 언어 다른 language가 출력되는 문제 수정 임포트/익스포트
                    string financiallang = MessageLanguage();

                    string strres = "";

                    if (string.IsNullOrEmpty(_msgid))
                    {
                        return "";
                    }
                    System.Data.DataRow[] drs = M_da.Tables[2].Select("ID='" + _msgid + "'");

                    if (drs.Length == 0)
                    {
                        return strres;
                    }
                    else
                    {
                        // An empty translation falls back to the ENG text read live from LANGUAGE,
                        // outside the cache. If that ENG text is also empty, the result is "".
                        if (string.IsNullOrEmpty(drs[0][financiallang].ToString()))
                        {
                            var eng = clsDBProcess.DBSelect(string.Format("SELECT ENG FROM LANGUAGE WHERE ID = '{0}' ", SqlText(_msgid)));
                            if (eng.Length > 0)
                                return eng;
                            else
                                return strres;
                        }
                        else
                        {
                            // Stored text marks line breaks with the two characters backslash and
                            // n; they become real newlines here.
                            return drs[0][financiallang].ToString().Replace("\\n", "\n");
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The language column of the messages: [LOCALE] LANG from the ini, read once, or the loaded
        /// language when it is blank.
        /// </summary>
        private static string MessageLanguage()
        {
            // Reads the ini file on every call, so a LANG change applies to the next message. A
            // blank value falls back to the language init or initLang loaded.
            string lang = clsUtil.readini("LOCALE", "LANG");
            return string.IsNullOrWhiteSpace(lang) ? _strlanguage : lang;
        }

        public static string getmsg(Enum enumValue)
        {
            try
            {
                lock (lock_obj)
                {
                    //POS 설정값에 저장된 보고서 출력사용언어값(USER LANG) USER LANG이 영문이 아닌 경우 POS 명령에서 언어 다른 language가 출력되는 문제 수정 임포트/익스포트
                    string financiallang = MessageLanguage();

                    string strres = "";
                    // When the enum member has a LanguageAttribute, its ID is used. Otherwise the
                    // member name is matched against ORGENG, so a member named Save finds the row
                    // whose ENG text is Save.
                    var langID = Models.CSharp.EnumExtensions.GetAttribute<Models.CSharp.LanguageAttribute>(enumValue)?.LanguageID;
                    System.Data.DataRow[] drs = null;

                    if (string.IsNullOrWhiteSpace(langID))
                        drs = M_da.Tables[2].Select("ORGENG='" + enumValue.ToString() + "'");
                    else
                        drs = M_da.Tables[2].Select("ID='" + langID + "'");

                    if (drs.Length == 0)
                    {
                        return strres;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(drs[0][financiallang].ToString()))
                        {
                            // This fallback matches ENG by the member name, even when the row was
                            // found by attribute ID.
                            var eng = clsDBProcess.DBSelect(string.Format("SELECT ENG FROM LANGUAGE WHERE ENG = '{0}' ", enumValue.ToString()));
                            if (eng.Length > 0)
                                return eng;
                            else
                                return strres;
                        }
                        else
                        {
                            return drs[0][financiallang].ToString().Replace("\\n", "\n");
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 출력물 메시지 자료 검색
        /// </summary>
        /// <param name="_msgid">출력물 메시지 ID 로 PRT 가 반드시 들어간다</param>
        /// <returns>지정언어 메시지</returns>
        public static string getprintmsg(string _msgid)
        {
            lock (lock_obj)
            {
                // The language comes from the ini PRT_LANG when set, else from the language loaded
                // into table 6.
                string strLang = GetPrintLang();
                return getprintmsg(_msgid, strLang);
            }
        }

        /// <summary>
        /// 영수증에 출력되어야 할 언어를 반환한다.
        /// </summary>
        /// <returns></returns>
        public static string GetPrintLang()
        {
            // The ini PRT_LANG wins over the loaded print language; a blank value falls back to
            // _strPrintLang.
            if (!string.IsNullOrWhiteSpace(clsUtil.readini("LOCALE", "PRT_LANG")))
            {
                return clsUtil.readini("LOCALE", "PRT_LANG");
            }
            return _strPrintLang;
        }

        public static string getprintmsg(string _msgid, bool getUSRDefinedIfExists)
        {
            lock (lock_obj)
            {
                if (getUSRDefinedIfExists)
                {
                    // USR selects the user-defined column that GetLangQuery always returns. An
                    // empty USR value falls back to getmsg.
                    return getprintmsg(_msgid, "USR");
                }
                else
                {
                    return getprintmsg(_msgid);
                }
            }
        }

        public static string getprintmsg(string _msgid, string lang)
        {
            try
            {
                lock (lock_obj)
                {
                    string strres = "";

                    if (string.IsNullOrEmpty(_msgid))
                    {
                        return "";
                    }
                    System.Data.DataRow[] drs = M_da.Tables[6].Select("ID='" + _msgid + "'");

                    if (drs.Length == 0)
                    {
                        return strres;
                    }
                    else
                    {
                        // A lang with no column in table 6, or an empty value, falls back to
                        // getmsg. That fallback uses table 2 and the display language, not the
                        // print language.
                        if (drs[0].Table.Columns.IndexOf(lang) == -1 || string.IsNullOrEmpty(drs[0][lang].ToString()))
                        {
                            return getmsg(_msgid);
                        }
                        else
                        {
                            return drs[0][lang].ToString().Replace("\\n", "\n");
                        }
                    }
                }
            }
            catch
            {
                // Any failure reaches the caller as an exception with an empty message, unlike
                // getmsg, which returns null.
                throw new Exception("");
            }
        }

        /// <summary>
        /// One tax line read from CF101, CF102 or CF103 by getTaxinfo.
        /// </summary>
        public struct TAXINFO
        {
            public string taxname;     // 세금명칭
            public double taxrate;     // 세금율
            public bool bsurtax;       // 부가세 면제여부
            public bool bdeliverytax;  // 운반비 과세 대상 여부
            public double dexceptprice;// 비과세 적용 금액
            public string markchar;    // 출력시 표시 특수문자
        }

        /// <summary>
        /// Holds the three taxes plus the display flags read from CF109.
        /// </summary>
        public struct TAXINFOS
        {
            public TAXINFO tax1;
            public TAXINFO tax2;
            public TAXINFO tax3;
            public bool bdistax;       // 세금 표시 여부
            public bool bcredtax;      // 신용카드 결제 세이블 표시
            public bool bprintaccno;   // 계산서 출력 여부
            public string strtaxexname; // 세금 비과세 명칭
        }

        /// <summary>
        /// 기준정보에서 계산 정보 얻기
        /// </summary>
        public static TAXINFOS getTaxinfo()
        {
            lock (lock_obj)
            {
                // Needs CF101, CF102, CF103 and CF109 rows in the cache. A missing row throws
                // IndexOutOfRangeException to the caller. Hidden rows are still read, because
                // these filters do not check HIDE.
                TAXINFOS tis = new TAXINFOS { tax1 = new TAXINFO(), tax2 = new TAXINFO(), tax3 = new TAXINFO() };

                System.Data.DataRow[] drs = M_da.Tables[0].Select("BASH_CODE = 'CF' and BASD_CODE='101'");
                tis.tax1.taxname = drs[0]["FILED1"].ToString();
                // FILED2 holds a percentage, so 10 becomes a rate of 0.1. FILED5 and FILED6 are
                // flags that are true only for 1. An empty FILED4 gives an exception price of 0.
                tis.tax1.taxrate = clsUtil.str2float(drs[0]["FILED2"].ToString(), false) / 100;
                tis.tax1.bdeliverytax = drs[0]["FILED5"].ToString() == "1";
                tis.tax1.bsurtax = drs[0]["FILED6"].ToString() == "1";
                tis.tax1.markchar = drs[0]["FILED3"].ToString();
                if (drs[0]["FILED4"] != null && !string.IsNullOrEmpty(drs[0]["FILED4"].ToString()))
                {
                    tis.tax1.dexceptprice = clsUtil.str2float(drs[0]["FILED4"].ToString(), false);
                }
                else
                {
                    tis.tax1.dexceptprice = 0;
                }

                drs = M_da.Tables[0].Select("BASH_CODE = 'CF' and BASD_CODE='102'");
                tis.tax2.taxname = drs[0]["FILED1"].ToString();
                tis.tax2.taxrate = clsUtil.str2float(drs[0]["FILED2"].ToString(), false) / 100;
                tis.tax2.bdeliverytax = drs[0]["FILED5"].ToString() == "1";
                tis.tax2.bsurtax = drs[0]["FILED6"].ToString() == "1";
                tis.tax2.markchar = drs[0]["FILED3"].ToString();
                if (drs[0]["FILED4"] != null && !string.IsNullOrEmpty(drs[0]["FILED4"].ToString()))
                {
                    tis.tax2.dexceptprice = clsUtil.str2float(drs[0]["FILED4"].ToString(), false);
                }
                else
                {
                    tis.tax2.dexceptprice = 0;
                }

                drs = M_da.Tables[0].Select("BASH_CODE = 'CF' and BASD_CODE='103'");
                tis.tax3.taxname = drs[0]["FILED1"].ToString();
                tis.tax3.taxrate = clsUtil.str2float(drs[0]["FILED2"].ToString(), false) / 100;
                tis.tax3.bdeliverytax = drs[0]["FILED5"].ToString() == "1";
                tis.tax3.bsurtax = drs[0]["FILED6"].ToString() == "1";
                tis.tax3.markchar = drs[0]["FILED3"].ToString();
                if (drs[0]["FILED4"] != null && !string.IsNullOrEmpty(drs[0]["FILED4"].ToString()))
                {
                    tis.tax3.dexceptprice = clsUtil.str2float(drs[0]["FILED4"].ToString(), false);
                }
                else
                {
                    tis.tax3.dexceptprice = 0;
                }

                // 세금 표시 여부
                drs = M_da.Tables[0].Select("BASH_CODE = 'CF' and BASD_CODE='109'");
                // Inverted: FILED1 set to 1 turns tax display off, and any other value turns it
                // on.
                tis.bdistax = drs[0]["FILED1"].ToString() == "1" ? false : true;
                tis.bcredtax = drs[0]["FILED2"].ToString() == "1";
                tis.bprintaccno = drs[0]["FILED3"].ToString() == "1";
                tis.strtaxexname = drs[0]["FILED4"].ToString();

                return tis;
            }
        }

        /// <summary>
        /// POS 프린터 포트 설정 PORTPROPERTY 가져오기
        /// </summary>
        /// <param name="_strbaspt">PT01</param>
        /// <returns>포트 프로퍼티 명</returns>
        public static string GetPOSPRTCONFIG(string _strbaspt)
        {
            lock (lock_obj)
            {
                // Searches POSUNIT rows for this POS by print device code. Returns the first
                // match's PORTPROPERTY, or "" when none matches.
                System.Data.DataRow[] drs = M_da.Tables[1].Select("bas_pt = '" + _strbaspt + "' and pos_id = '" + clsUtil.getposid() + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                return drs[0]["PORTPROPERTY"].ToString();
            }
        }

        /// <summary>
        /// 프린터 포트를 가져옴
        /// </summary>
        /// <param name="_unittype">프린트 종류 T,D 등등</param>
        /// <returns>포트</returns>
        public static string GetPORT(string _unittype)
        {
            lock (lock_obj)
            {
                // GetPORT, IsPrinterDotMatrix, GetMODEL, GetValue, GetPosUnitInfo and
                // GetPosUnitFieldInfo share this unit type and current POS filter. Each returns a
                // column of the first match, or an empty string when no row matches.
                System.Data.DataRow[] drs = M_da.Tables[1].Select("unittype = '" + _unittype + "' and pos_id ='" + clsUtil.getposid() + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                return drs[0]["PORT"].ToString();
            }
        }

        /// <summary>
        /// 도트매트릭스 사용 여부
        /// </summary>
        public static string IsPrinterDotMatrix(string _unittype)
        {
            lock (lock_obj)
            {
                System.Data.DataRow[] drs = M_da.Tables[1].Select("unittype = '" + _unittype + "' and pos_id ='" + clsUtil.getposid() + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                // Returns the DotMatrix column as text, not as a bool.
                return drs[0]["DotMatrix"].ToString();
            }
        }

        /// <summary>
        /// 프린터 포트를 가져옴
        /// </summary>
        /// <param name="_unittype">프린트 종류 T,D 등등</param>
        ///  <param name="posID">POS ID</param>
        /// <returns>포트</returns>
        public static string GetPORT(string _unittype, string posID)
        {
            lock (lock_obj)
            {
                // Works like GetPORT above, for another POS given by ID.
                System.Data.DataRow[] drs = M_da.Tables[1].Select("unittype = '" + _unittype + "' and pos_id ='" + posID + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                return drs[0]["PORT"].ToString();
            }
        }

        /// <summary>
        /// 프린터 Print Device ID를 가져옴
        /// </summary>
        /// <param name="_unittype">프린트 종류 T,D 등등</param>
        ///  <param name="posID">POS ID</param>
        /// <returns>KE, KL, KT -> PT44, PT45, PT46 등</returns>
        public static string GetKitchenPrinterId(string _unittype, string posID)
        {
            lock (lock_obj)
            {
                // Maps a unit type to its device code in BAS_PT for the given POS.
                System.Data.DataRow[] drs = M_da.Tables[1].Select("unittype = '" + _unittype + "' and pos_id ='" + posID + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                return drs[0]["BAS_PT"].ToString();
            }
        }

        /// <summary>
        /// 프린터 Print Device ID를 가져옴
        /// </summary>
        /// <param name="baspt">PT01, PT02 등등의 Print Device ID</param>
        ///  <param name="posID">POS ID</param>
        /// <returns>포트</returns>
        public static string GetKitchenPrinterName(string baspt, string posID)
        {
            lock (lock_obj)
            {
                // The reverse of GetKitchenPrinterId: maps a device code to the unit's NAME.
                System.Data.DataRow[] drs = M_da.Tables[1].Select("bas_pt = '" + baspt + "' and pos_id ='" + posID + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                return drs[0]["NAME"].ToString();
            }
        }

        /// <summary>
        /// 프린터 모델을 가져옴
        /// </summary>
        /// <param name="_unittype">프린트 종류 T,D 등등</param>
        /// <returns>모델명</returns>
        public static string GetMODEL(string _unittype)
        {
            lock (lock_obj)
            {
                System.Data.DataRow[] drs = M_da.Tables[1].Select("unittype = '" + _unittype + "' and pos_id ='" + clsUtil.getposid() + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                return drs[0]["POSMODEL"].ToString();
            }
        }

        /// <summary>
        /// 프린터 포트의 PORTPROPERTY 를 가져옴
        /// </summary>
        /// <param name="_unittype">프린트 종류 T,D 등등</param>
        /// <returns>PORTPRPERTY 명</returns>
        public static string GetPORTPROP(string _unittype, string posId = null)
        {
            lock (lock_obj)
            {
                // A null posId means the current POS; an empty string is used as it is.
                var intposId = posId ?? clsUtil.getposid();
                System.Data.DataRow[] drs = M_da.Tables[1].Select("unittype = '" + _unittype + "' and pos_id ='" + intposId + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                return drs[0]["PORTPROPERTY"].ToString();
            }
        }

        /// <summary>
        /// 프린터 POSUNIT 테이블에 있는 STR 값 추출
        /// </summary>
        /// <param name="_unittype">프린트 종류 T,D 등등</param>
        /// <param name="stridx">STR 인덱스</param>
        public static string GetValue(string _unittype, int stridx)
        {
            lock (lock_obj)
            {
                System.Data.DataRow[] drs = M_da.Tables[1].Select("unittype = '" + _unittype + "' and pos_id ='" + clsUtil.getposid() + "'");

                if (drs.Length == 0)
                {
                    return "";
                }

                // stridx picks the column STR + stridx, so 3 reads STR3. A missing column throws.
                return drs[0]["STR" + stridx.ToString()].ToString();
            }
        }

        public static void get_Option()
        {
            lock (lock_obj)
            {
                // Stores the ini values upper-cased.
                CFLang = clsUtil.readini("LOCALE", "LANG").ToUpper();
                CFPRTLang = clsUtil.readini("LOCALE", "PRT_LANG").ToUpper();
            }
        }

        /// <summary>
        /// 운영모드 언어 얻기
        /// </summary>
        public static string GetPOSLang()
        {
            lock (lock_obj)
            {
                // Reads the POS row live rather than from the cache. An empty result gives ENG.
                string strres = clsDBProcess.DBSelect("SELECT LANGUAGE FROM POS WHERE POS_ID = '" + SqlText(clsUtil.getposid()) + "'");
                if (string.IsNullOrEmpty(strres))
                {
                    strres = "ENG";
                }
                return strres;
            }
        }

        /// <summary>
        /// 직원의 언어 가져옴
        /// </summary>
        /// <returns></returns>
        public static string GeteEmployeeLang()
        {
            lock (lock_obj)
            {
                // A live query by the logged-in employee number. An empty result gives ENG.
                string strres = clsDBProcess.DBSelect("SELECT LANGUAGE FROM EMPLOYEE WHERE EMPLOYEE_CODE = '" + SqlText(clsUtil.getempno()) + "'");
                if (string.IsNullOrEmpty(strres))
                {
                    strres = "ENG";
                }

                return strres;
            }
        }

        public static int? GeteEmployeeMenuLang()
        {
            lock (lock_obj)
            {
                // A blank value gives null. A stored 1 maps to 2, and any other non-blank value,
                // including 0 and 2, maps to 1.
                string strres = clsDBProcess.DBSelect("SELECT MenuLanguage FROM EMPLOYEE WHERE EMPLOYEE_CODE = '" + SqlText(clsUtil.getempno()) + "'");
                if (string.IsNullOrWhiteSpace(strres))
                {
                    return null;
                }
                else
                {
                    //0:English, 1:한글,2:다국어
                    if (strres.Trim() == "1") return 2;
                    else return 1;
                }
            }
        }

        /// <summary>
        /// 운영 모드 인쇄 언어 얻기
        /// </summary>
        public static string GetPRTLang()
        {
            lock (lock_obj)
            {
                // Falls back from the POS row's PRT_LANG to its LANGUAGE, then to ENG. This takes
                // two live queries when PRT_LANG is empty.
                string strres = clsDBProcess.DBSelect("SELECT PRT_LANG FROM POS WHERE POS_ID = '" + SqlText(clsUtil.getposid()) + "'");
                if (string.IsNullOrEmpty(strres))
                {
                    strres = GetPOSLang(); // 해당 설정 없음.
                }
                return strres;
            }
        }

        /// <summary>
        /// 운영 모드 POS TYPE 얻기
        /// </summary>
        public static Models.Enum.PosTypeEnum GetPostype()
        {
            // Returns the value init cached, -1 included, cast as it is. It does not re-read the
            // database.
            return (Models.Enum.PosTypeEnum)m_postype;
        }

        /// <summary>
        /// 운영 모드 POS TYPE 얻기
        /// </summary>
        public static Models.Enum.PosTypeEnum GetPostype(string posId)
        {
            // Queries the given POS on each call instead of using the cached value. The text is
            // converted by clsUtil.str2int32.
            return (Models.Enum.PosTypeEnum)clsUtil.str2int32(clsDBProcess.DBSelect("SELECT POSTYPE FROM POS WHERE POS_ID = '" + SqlText(posId) + "'"));
        }

        /// <summary>
        /// 현재 Open된 Cash Box를 반환
        /// </summary>
        public static string getcashboxcode()
        {
            // Read and written without lock_obj. Holds whatever init or setcashboxcode stored
            // last.
            return m_cashboxcode;
        }

        /// <summary>
        /// 현재 Open된 Cash Box를 설정
        /// </summary>
        public static void setcashboxcode(string _cashboxcode)
        {
            m_cashboxcode = _cashboxcode;
        }

        /// <summary>
        /// LANGUAGE 테이블에서 컬럼(UKN)을 끌고옴
        /// </summary>
        /// <param name="_msgid"></param>
        public static string getDBmsg(string _msgid)
        {
            lock (lock_obj)
            {
                string strlanguage = clsUtil.readini("LOCALE", "LANG");

                // The ini LANG is spliced in as a column name and read live from LANGUAGE, without
                // the user-defined override that GetLangQuery applies.
                return clsDBProcess.DBSelect("SELECT " + strlanguage + " FROM LANGUAGE WHERE ID='" + SqlText(_msgid) + "'");
            }
        }

        /// <summary>
        /// 현재 포스에서 사용하는 프린터 배열을 반환(지정 용도)
        /// </summary>
        public static DataRow[] getPorts()
        {
            lock (lock_obj)
            {
                // Returns only the POSUNIT rows for this POS whose BAS_PT starts with PT.
                return M_da.Tables[1].Select("POS_ID = '" + clsUtil.getposid() + "' AND (BAS_PT LIKE 'PT%')");
            }
        }

        /// <summary>
        /// 체크가 나타나지 않는 3col grid column mark툴바를 시각적으로 표시 - 그리드 컬럼 바탕색
        /// </summary>
        public static Color GetGridMarkColor()
        {
            lock (lock_obj)
            {
                // CO101's FILED1 is parsed as hex and read as an OLE color, whose low byte is red:
                // 0000FF gives 255, which is red. An empty value gives the system Control color.
                // Text that is not hex throws FormatException.
                string strres = codevals("CO101", 1);
                if (strres == "")
                {
                    return Color.FromName("Control");
                }

                return ColorTranslator.FromOle(Convert.ToInt32(strres, 16));
            }
        }

        /// <summary>
        /// 체크가 나타나지 않는 3col grid column mark툴바를 시각적으로 표시 - 버튼 바탕색
        /// </summary>
        public static Color GetbtnSelColor()
        {
            lock (lock_obj)
            {
                // Follows the same rule as GetGridMarkColor, reading CO100.
                string strres = codevals("CO100", 1);
                if (strres == "")
                {
                    return Color.FromName("Control");
                }

                return ColorTranslator.FromOle(Convert.ToInt32(strres, 16));
            }
        }

        public static string GetSETTLE_BTN()
        {
            lock (lock_obj)
            {
                // SETTLE_BTN as init read it; the value is not refreshed until the next init.
                return m_btns;
            }
        }

        public static Image GetMenuImage(string _itemcode)
        {
            lock (lock_obj)
            {
                // Returns the cached Image object itself, so a caller that disposes it spoils it
                // for later callers. Items without a picture give null.
                if (menuimages.ContainsKey(_itemcode))
                {
                    return ((Image)menuimages[_itemcode]);
                }
                else
                {
                    return null;
                }


            }
        }

        /// <summary>
        /// 해당 매뉴의 이름을 가져온다
        /// </summary>
        /// <param name="_itemcode"></param>
        /// <returns></returns>
        public static string GetMenuName(string _itemcode)
        {
            lock (lock_obj)
            {
                if (string.IsNullOrEmpty(_itemcode))
                {
                    return "";
                }
                // Returns NAME1 of the first cached ITEM row with that code, or "" when there is
                // none.
                System.Data.DataRow[] drs = M_da.Tables[3].Select("ITEM_CODE='" + _itemcode + "'");
                return drs.Length > 0 ? drs[0]["NAME1"].ToString() : "";
            }
        }

        #region TableName
        /// <summary>
        /// 테이블 명칭 획득 함수
        /// </summary>
        /// <param name="_tabcode"></param>
        /// <returns></returns>
        public static string getTableName(string _tabcode)
        {
            lock (lock_obj)
            {
                if (string.IsNullOrEmpty(_tabcode))
                {
                    return "";
                }
                // Because of the LEFT JOINs in init, a tab can have several rows; the first row's
                // NAME is used.
                System.Data.DataRow[] drs = M_da.Tables[4].Select("tab_code='" + _tabcode + "'");
                return drs.Length > 0 ? drs[0]["NAME"].ToString() : "";
            }
        }

        /// <summary>
        /// 테이블 명칭 획득 함수
        /// </summary>
        /// <param name="_tabcode"></param>
        /// <returns></returns>
        public static string getTableGroup(string _tabcode)
        {
            lock (lock_obj)
            {
                if (string.IsNullOrEmpty(_tabcode))
                {
                    return "";
                }
                System.Data.DataRow[] drs = M_da.Tables[4].Select("tab_code='" + _tabcode + "'");
                // GROUP_NAME is null for tabs without a group, and null converts to "".
                return drs.Length > 0 ? drs[0]["GROUP_NAME"].ToString() : "";
            }
        }

        #endregion
        #region 버튼레이아웃 정보

        /// <summary>
        /// 버튼 레이아웃 설교 버튼의 Z 개수
        /// 
        /// </summary>
        /// <returns></returns>
        public static int GetBtnLayoutZcount()
        {
            // Uses business type T.
            return GetBtnLayoutZcount("T");
        }

        /// <summary>
        /// 버튼 레이아웃 설교 버튼의 Z 개수
        /// 
        /// </summary>
        /// <param name="busi"></param>
        /// <returns></returns>
        public static int GetBtnLayoutZcount(string busi)
        {
            lock (lock_obj)
            {
                // This POS's own FO layout counts only when it has more than four rows; otherwise
                // the shared '00' layout decides. If that has four or fewer rows as well, the
                // result is 1. In the chosen layout, any row on LOCZ 1 gives 2, else 1. For
                // example, a POS with 3 rows and a '00' layout of 6 rows, one of them on LOCZ 1,
                // gives 2.
                if (M_da.Tables[5].Select("POS_ID = '" + clsUtil.getposid() + "' AND FORMTYPE = 'FO' AND BUSI_TYPE = '" + busi + "' ").Length <= 4)
                {
                    if (M_da.Tables[5].Select("POS_ID = '00' AND FORMTYPE = 'FO' AND BUSI_TYPE = '" + busi + "' ").Length <= 4)
                    {
                        return 1;
                    }
                    else
                    {
                        if (M_da.Tables[5].Select("POS_ID = '00' AND FORMTYPE = 'FO' AND LOCZ = '1' AND BUSI_TYPE = '" + busi + "' ").GetLength(0) > 0)
                        {
                            return 2;
                        }
                        return 1;
                    }
                }
                else
                {
                    if (M_da.Tables[5].Select("POS_ID = '" + clsUtil.getposid() + "' AND FORMTYPE = 'FO' AND LOCZ = '1' AND BUSI_TYPE = '" + busi + "' ").GetLength(0) > 0)
                    {
                        return 2;
                    }
                    return 1;
                }
            }
        }

        /// <summary>
        /// 버튼 레이아웃 default 포스번호 체크
        /// 
        /// </summary>
        /// <param name="_busi"></param>
        /// <returns></returns>
        public static string GetBtnDefault(string _busi)
        {
            lock (lock_obj)
            {
                string def = clsUtil.getposid();

                // Uses the same more-than-four-rows rule as GetBtnLayoutZcount. Returns this POS's
                // ID, else '00' when that layout has any rows, else "". GetBtnLocation treats ""
                // as "use the given defaults".
                if (M_da.Tables[5].Select("POS_ID = '" + def + "' AND FORMTYPE = 'FO' AND BUSI_TYPE = '" + _busi + "' ").Length <= 4)
                {
                    def = "00";
                    if (M_da.Tables[5].Select("POS_ID = '" + def + "' AND FORMTYPE = 'FO' AND BUSI_TYPE = '" + _busi + "'").Length == 0)
                    {
                        return "";
                    }
                }
                return def;
            }
        }

        public static int GetBtnLayoutZ(string busi, string Code)
        {
            try
            {
                lock (lock_obj)
                {
                    // Reads only this POS's rows, with no '00' fallback. No matching row, or a
                    // LOCZ that is not a number, ends in the catch and gives 0; an empty LOCZ also
                    // gives 0.
                    string loz = M_da.Tables[5].Select("POS_ID = '" + clsUtil.getposid() + "' AND FORMTYPE = 'FO' AND BUSI_TYPE = '" + busi + "' AND CODE = '" + Code + "' ")[0]["LOCZ"].ToString();
                    if (loz.Trim() != null && loz != "")
                    {
                        return Convert.ToInt32(loz);
                    }
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 버튼 위치 얻기
        /// </summary>
        /// <param name="_busi"></param>
        /// <param name="_code"></param>
        /// <param name="_dx"></param>
        /// <param name="_dy"></param>
        /// <param name="_dz"></param>
        /// <param name="_def"></param>
        /// <returns></returns>
        public static BtnLoc GetBtnLocation(string _busi, string _code, int _dx, int _dy, int _dz, string _def)
        {
            lock (lock_obj)
            {
                BtnLoc xyz = new BtnLoc();
                try
                {
                    DataRow[] drsBtnLayout = null;

                    // An empty _def returns the caller's _dx, _dy and _dz unchanged. Otherwise
                    // exactly one row must match: zero or several matches give 9, 9, 9, as does a
                    // LOCX, LOCY or LOCZ that does not parse.
                    if (_def != "")
                    {
                        drsBtnLayout = M_da.Tables[5].Select("POS_ID = '" + _def + "' AND FORMTYPE = 'FO' AND BUSI_TYPE = '" + _busi + "' AND CODE = '" + _code + "' ");

                        if (drsBtnLayout.GetLength(0) == 1)
                        {
                            xyz.X = Convert.ToInt32(drsBtnLayout[0]["LOCX"].ToString());
                            xyz.Y = Convert.ToInt32(drsBtnLayout[0]["LOCY"].ToString());
                            xyz.Z = Convert.ToInt32(drsBtnLayout[0]["LOCZ"].ToString());
                        }
                        else
                        {
                            xyz.X = 9;
                            xyz.Y = 9;
                            xyz.Z = 9;
                        }

                    }
                    else
                    {
                        xyz.X = _dx;
                        xyz.Y = _dy;
                        xyz.Z = _dz;
                    }
                }
                catch
                {
                    xyz.X = 9;
                    xyz.Y = 9;
                    xyz.Z = 9;
                }

                return xyz;
            }
        }

        /// <summary>
        /// 버튼 레이아웃 정보
        /// </summary>
        /// <param name="_strFormType">폼 타입</param>
        /// <param name="_strBtnType">버튼 타입</param>
        /// <returns></returns>
        public static DataRow[] GetBtnLayoutInfo(string _strFormType, string _strBtnType)
        {
            lock (lock_obj)
            {
                DataRow[] drsResult;
                string posid = "";

                // Tries this POS's rows first. If there are none for the form and button type,
                // returns the '00' rows, which may also be empty.
                drsResult = M_da.Tables[5].Select("POS_ID = '" + clsUtil.getposid() + "' AND FORMTYPE = '" + _strFormType + "' AND BTNFIXED = '" + _strBtnType + "'");

                if (drsResult.Length == 0)
                {
                    posid = "00";
                    return M_da.Tables[5].Select("POS_ID = '" + posid + "' AND FORMTYPE = '" + _strFormType + "' AND BTNFIXED = '" + _strBtnType + "'");
                }
                else
                    return drsResult;
            }
        }
        public static DataRow[] GetBtnLayoutInfo(string _strFormType, string _strBusi_Type, string _strBtnType)
        {
            lock (lock_obj)
            {
                DataRow[] drsResult;
                string posid = "";

                // Works as above, with BUSI_TYPE added to the filter.
                drsResult = M_da.Tables[5].Select("POS_ID = '" + clsUtil.getposid() + "' AND FORMTYPE = '" + _strFormType + "' AND BUSI_TYPE = '" + _strBusi_Type + "' AND BTNFIXED = '" + _strBtnType + "'");

                if (drsResult.Length == 0)
                {
                    posid = "00";
                    return M_da.Tables[5].Select("POS_ID = '" + posid + "' AND FORMTYPE = '" + _strFormType + "' AND BUSI_TYPE = '" + _strBusi_Type + "' AND BTNFIXED = '" + _strBtnType + "'");
                }
                else
                    return drsResult;
            }
        }

        public static DataRow[] GetBtnLayoutInfo(string _strFormType, string _strBusi_Type, string _strBtnCode, string _strBtnType)
        {
            lock (lock_obj)
            {
                DataRow[] drsResult;
                string posid = "";

                // Works as above, narrowed further to one button CODE.
                drsResult = M_da.Tables[5].Select("POS_ID = '" + clsUtil.getposid() + "' AND FORMTYPE = '" + _strFormType + "' AND BUSI_TYPE = '" + _strBusi_Type + "' AND CODE = '" + _strBtnCode + "' AND BTNFIXED = '" + _strBtnType + "'");

                if (drsResult.Length == 0)
                {
                    posid = "00";
                    return M_da.Tables[5].Select("POS_ID = '" + posid + "' AND FORMTYPE = '" + _strFormType + "' AND BUSI_TYPE = '" + _strBusi_Type + "' AND CODE = '" + _strBtnCode + "' AND BTNFIXED = '" + _strBtnType + "'");
                }
                else
                    return drsResult;
            }
        }

        /// <summary>
        /// 버튼 레이아웃 정보
        /// </summary>
        /// <param name="_strFormType">폼 타입</param>
        /// <param name="_strBtnType">버튼 타입</param>
        /// <returns></returns>
        public static DataRow[] GetBtnLayoutInfo(string _strPOSID, string _strFormType, string _strBusi_Type, int _intlocX, int _intlocY, int _intlocZ, string _strBtnType)
        {
            lock (lock_obj)
            {
                DataRow[] drsResult;
                string strid = "";

                // Uses this POS's layout when it has any row for the form and button type,
                // otherwise '00'. It then looks for the button at the exact X, Y, Z position and
                // business type.
                if (M_da.Tables[5].Select("POS_ID = '" + _strPOSID + "' AND FORMTYPE = '" + _strFormType + "' AND BTNFIXED = '" + _strBtnType + "'").Length == 0)
                {
                    strid = "00";
                }
                else
                {
                    strid = _strPOSID;
                }

                drsResult = M_da.Tables[5].Select("POS_ID = '" + strid + "' AND FORMTYPE = '" + _strFormType + "' AND LOCX = " + _intlocX + " AND LOCY = " + _intlocY + " AND LOCZ = " + _intlocZ + " AND BUSI_TYPE = '" + _strBusi_Type + "' AND BTNFIXED = '" + _strBtnType + "'");

                if (drsResult.Length == 0)
                {
                    // 버튼의 비지니스 타입이 일반(G)이 아닐 경우
                    if (_strBusi_Type != "G" && M_da.Tables[5].Select("POS_ID = '" + strid + "' AND FORMTYPE = '" + _strFormType + "' AND BUSI_TYPE = '" + _strBusi_Type + "' AND BTNFIXED = '" + _strBtnType + "'").Length == 0)
                    {
                        // Falls back to the G button at the same position only when the layout has
                        // no rows at all for this business type. If the type has rows but none at
                        // this position, the empty result stands.
                        drsResult = M_da.Tables[5].Select("POS_ID = '" + strid + "' AND FORMTYPE = '" + _strFormType + "' AND LOCX = " + _intlocX + " AND LOCY = " + _intlocY + " AND LOCZ = " + _intlocZ + " AND BUSI_TYPE = 'G' AND BTNFIXED = '" + _strBtnType + "'");
                    }
                }

                return drsResult;
            }
        }
        #endregion

        public static string GetPosUnitInfo(string _strUnitType)
        {
            lock (lock_obj)
            {
                DataRow[] drsResult;
                drsResult = M_da.Tables[1].Select("unittype = '" + _strUnitType + "' and pos_id ='" + clsUtil.getposid() + "'");

                if (drsResult.Length == 0)
                {
                    return string.Empty;
                }

                // Joins the two columns with a comma: PORT COM1 and PORTPROPERTY 9600 give
                // COM1,9600.
                return drsResult[0]["PORT"].ToString() + "," + drsResult[0]["PORTPROPERTY"].ToString();
            }
        }

        public static string GetPosUnitFieldInfo(string _strUnitType, string _FieldName)
        {
            lock (lock_obj)
            {
                DataRow[] drsResult;

                drsResult = M_da.Tables[1].Select("unittype = '" + _strUnitType + "' and pos_id ='" + clsUtil.getposid() + "'");

                if (drsResult.Length == 0)
                {
                    return string.Empty;
                }

                // _FieldName can be any POSUNIT column; an unknown name throws.
                return drsResult[0][_FieldName].ToString();
            }
        }

        /// <summary>
        /// POS 설정 정보 가지고 오기
        /// </summary>
        /// <returns></returns>
        public static DataTable GetBasDataTable()
        {
            lock (lock_obj)
            {
                // Returns the cached BAS_D table itself, not a copy. The lock covers only the
                // fetch, and a later init clears and refills the rows.
                return M_da.Tables[0];
            }
        }

        /// <summary>
        /// POS TYPE 가지고 오기
        /// </summary>
        /// <returns></returns>
        public static DataTable GetDataTable(string name)
        {
            lock (lock_obj)
            {
                // Finds tables by the names init gave them, such as BTNSETTING or KioskMedia. An
                // unknown name gives null.
                return M_da.Tables[name];
            }
        }

        public static AppType GetAppType()
        {
            var strRes = clsDBProcess.DBSelect("SELECT FILED1 FROM BAS_D WHERE BASH_CODE='AT' AND BASD_CODE='100'");
            // An empty FILED1 means 0, which is Restaurant, and 1 means Retail. Text that is not a
            // number throws FormatException.
            return (AppType)int.Parse(string.IsNullOrEmpty(strRes) ? "0" : strRes);
        }

        /// <summary>
        /// 영업일시, 영업번호 얻기
        /// </summary>
        /// <param name="_TBName">용도별 테이블 종류 SALE_H,PLU_H,SERVICE_H 등</param>
        /// <returns></returns>
        public static string GetHDateHno(string _TBName)
        {
            lock (lock_obj)
            {
                // CF110's FILED2 holds the change time as HHMM, so 0600 becomes 06:00. It needs at
                // least four characters or Substring throws.
                string chgtime = codevals("CF110", 2);
                // 영업 교체 시간 추출
                chgtime = chgtime.Substring(0, 2) + ":" + chgtime.Substring(2, 2);

                string strres = clsDBProcess.DBSelect(" SELECT DBO.F_HDATEHNO('" + SqlText(_TBName) + "', '" + SqlText(chgtime) + "') ");

                // Only a 12-character result from F_HDATEHNO is accepted; anything else returns
                // "".
                if (strres.Trim().Length != 12)
                {
                    return "";
                }

                return strres;
            }
        }

        public static string EncryptString(string ToEncrypt, bool useHashing)
        {
            byte[] keyArray;

            // Encrypts UTF-8 text with TripleDES in ECB mode with PKCS7 padding and returns it as
            // Base64. useHashing picks the key. With hashing, the key is the 16-byte MD5 digest of
            // the key string. Without it, the key is the string's raw UTF-8 bytes, which must be
            // 16 or 24 bytes long or setting Key throws. DecryptString must be given the same
            // useHashing.
            byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(ToEncrypt);
            string sSecurityKey = "<SECURITY_KEY>";

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sSecurityKey));
                hashmd5.Clear();
            }
            else
            {
                keyArray = System.Text.Encoding.UTF8.GetBytes(sSecurityKey);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider()
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            // PKCS7 always pads up to the next 8-byte block. Five bytes of text give 8 cipher
            // bytes and 12 Base64 characters, while exactly 8 bytes give 16 cipher bytes and 24
            // characters.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(resultArray);
        }

        /// <summary>
        /// 환경설정 기초코드 얻기
        /// </summary>
        /// <returns></returns>
        public static string codevalsCF(int basdCode, int idx)
        {
            lock (lock_obj)
            {
                // A shortcut for active CF rows: codevalsCF(110, 2) reads FILED2 of CF110.
                return codevals("CF", basdCode.ToString(), idx);
            }
        }

        /// <summary>
        /// DecryptString function
        /// </summary>
        /// <param name="cypherString">암호화한 스트링</param>
        /// <param name="useHashing">사용여부</param>
        /// <returns></returns>
        public static string DecryptString(string cypherString, bool useHashing)
        {
            byte[] keyArray;
            // Base64 is decoded before the try, so malformed input throws FormatException here. A
            // wrong key or damaged data fails inside TransformFinalBlock, and that exception is
            // thrown on to the caller.
            byte[] toDecryptArray = Convert.FromBase64String(cypherString);
            string sSecurityKey = "<SECURITY_KEY>";
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sSecurityKey));
                hashmd5.Clear();
            }
            else
                keyArray = System.Text.Encoding.UTF8.GetBytes(sSecurityKey);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            try
            {
                byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                tdes.Clear();
                return System.Text.Encoding.UTF8.GetString(resultArray, 0, resultArray.Length);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 우리것/Windows OSK선택
        /// </summary>
        /// <param name="type"></param>
        public static void RunOSK(OSKType type)
        {
            DBManager da = new DBManager();
            // A POS.OSK value of 1 starts the Windows osk.exe. Any other value, including no row,
            // shows the in-app F_KEYBOARD form.
            if (da.SelectQuery("SELECT OSK FROM POS WHERE POS_ID = '" + SqlText(clsUtil.getposid()) + "'") == "1")
            {
                WindowsOSKStart();
            }
            else
            {
                PosbankOSKStart();
            }
        }

        /// <summary>
        /// At most one F_KEYBOARD exists at a time; a closed and disposed form is replaced by a new
        /// one.
        /// </summary>
        private static F_KEYBOARD keyboard;

        public enum OSKType
        {
            Windows,
            Posbank
        }

        private static void PosbankOSKStart()
        {
            try
            {
                if (keyboard == null || keyboard.IsDisposed)
                {
                    // The keyboard is shown topmost so it stays above other windows. Errors while
                    // creating or showing it are swallowed.
                    keyboard = new F_KEYBOARD() { TopMost = true };
                    keyboard.Show();
                }
            }
            catch
            {
            }
        }

        private static void WindowsOSKStart()
        {
            try
            {
                // Makes three tries in turn. The first uses a ProcessStartInfo whose
                // UseShellExecute is false when running as administrator. The second is a plain
                // start from the system folder, and the third goes through
                // CommandLine.ExecuteCommand64CMD. If all three fail, a message box reports it.
                // The runas verb takes effect only when UseShellExecute is true.
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.CreateNoWindow = false;
                if (IsAdministrator())
                    startInfo.UseShellExecute = false;
                else
                    startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.System);
                startInfo.FileName = "osk.exe";
                startInfo.Verb = "runas";
                Process.Start(startInfo);
            }
            catch
            {
                try
                {
                    Process.Start(new ProcessStartInfo()
                    {
                        WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.System),
                        FileName = "osk.exe",
                        Verb = "runas"
                    });
                }
                catch
                {
                    try
                    {
                        CommandLine.ExecuteCommand64CMD("osk.exe", false);
                    }
                    catch
                    {
                        using (F_BAS_MESSAGE FM = new F_BAS_MESSAGE("", "Fail to run osk.exe"))
                        {
                            FM.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 관리자 프로그램인지 검사
        /// </summary>
        /// <returns></returns>
        private static bool IsAdministrator()
        {
            // True only when the current Windows identity is in the built-in Administrators role.
            WindowsIdentity identity = WindowsIdentity.GetCurrent();

            if (identity != null)
            {
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            return false;
        }
        /// <summary>
        /// 클래스를 생성 해가지고 현재 PC에 해당 언어 인터넷 설정을 참고 해서 설정 한다.
        /// </summary>
        protected System.Globalization.CultureInfo currentPCCulture;
        /// <summary>
        /// The only instance member. Static members work without creating one, and the culture is
        /// captured once, at construction.
        /// </summary>
        public clsConfig()
        {
            this.currentPCCulture = System.Globalization.CultureInfo.CurrentCulture;

        }

        /// <summary>
        /// Culture Region Name
        /// </summary>
        public static System.Globalization.CultureInfo GetCultureInfo(string culturecode)
        {
            // Creates a specific culture from a name. A neutral name such as en yields en-US, and
            // an unknown name throws CultureNotFoundException.
            return System.Globalization.CultureInfo.CreateSpecificCulture(culturecode);
        }

        public enum ThreeLetterISORegionName
        {
            /// <summary>
            /// None is 0, and each following name takes the next integer in order: ARE is 1, ALB is
            /// 2, and so on. Inserting or reordering names changes the numbers of all later
            /// members.
            /// </summary>
            None = 0,
            ARE,
            ALB,
            ARM,
            ARG,
            AUT,
            AUS,
            AZE,
            BEL,
            BGR,
            BHR,
            BRN,
            BOL,
            BRA,
            BLR,
            BLZ,
            CAN,
            CAR,
            CHE,
            CHL,
            CHN,
            COL,
            CRI,
            CZE,
            DEU,
            DNK,
            DOM,
            DZA,
            ECU,
            EST,
            EGY,
            ESP,
            FIN,
            FRO,
            FRA,
            GBR,
            GEO,
            GRC,
            GTM,
            HKG,
            HND,
            HRV,
            HUN,
            IDN,
            IRL,
            ISR,
            IND,
            IRQ,
            IRN,
            ISL,
            ITA,
            JAM,
            JOR,
            JPN,
            KEN,
            KGZ,
            KOR,
            KWT,
            KAZ,
            LBN,
            LIE,
            LTU,
            LUX,
            LVA,
            LBY,
            MAR,
            MCO,
            MKD,
            MNG,
            MAC,
            MDV,
            MEX,
            MYS,
            NIC,
            NLD,
            NOR,
            NZL,
            OMN,
            PAN,
            PER,
            PHL,
            PAK,
            POL,
            PRI,
            PRT,
            PRY,
            QAT,
            ROM,
            RUS,
            SAU,
            SWE,
            SGP,
            SVN,
            SVK,
            SPB,
            SLV,
            SYR,
            TAT,
            THA,
            TUN,
            TUR,
            TTO,
            TWN,
            UKR,
            USA,
            URY,
            UZB,
            VEN,
            VNM,
            YEM,
            ZAF,
            ZWE
        }
    }
}
