using System;
using System.Globalization;

namespace ZENMETOR.Data
{
    /// <summary>
    /// Helpers for writing values into T-SQL text. The callers write the surrounding quotes.
    /// </summary>
    public static class SqlExtensions
    {
        /// <summary>Doubles each single quote so the text can stand inside '...'.</summary>
        public static string ToSqlString(this string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>The date and time as "yyyy-MM-dd HH:mm:ss.fff", which SQL Server reads as datetime.</summary>
        public static string ToSQLDateTime(this DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }
    }
}
