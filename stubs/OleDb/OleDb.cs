// Stands in for System.Data.OleDb (Jet/ACE), which Mono lacks: the members the code calls, over SQLite (Mono.Data.Sqlite).
//
// Only the connection string's Data Source is used: that file holds a SQLite database, whatever its name
// (.mdb). Provider and password are ignored. A missing file throws OleDbException, as Jet does.
// SQL passes through; outside 'text', "text" and [names] these Access forms are rewritten:
//  1. ? marks take the Parameters in the order they were added; names are ignored. Too few: OleDbException.
//  2. #M/d/yyyy# and #M/d/yyyy h:mm:ss tt# date literals -> 'yyyy-MM-dd HH:mm:ss'.
//  3. Yes and True -> 1, No and False -> 0 as bare words (Status=Yes, IsDeprecated=True).
//  4. @@Identity -> last_insert_rowid().
// Inside 'text' and in parameter values:
//  5. Date text that DateTime.TryParse reads, with its year, alone or with a time (DateTime.Now.ToString(),
//     typed "Dec 15, 2026 8:00 AM") -> 'yyyy-MM-dd HH:mm:ss'.
//  6. Text of a short date and % (LIKE '12/15/2026%' on a date column) -> 'yyyy-MM-dd%'.
// Parameter values only:
//  7. DateTime -> 'yyyy-MM-dd HH:mm:ss'.
//  8. float -> decimal, so 12.34f is stored as 12.34 (as Jet rounds it), not 12.3400001525879.
// Reading: DATETIME columns give DateTime and BOOLEAN bool (Mono.Data.Sqlite does both); integers give
// Int32 where they fit, as Access's Long and AutoNumber do; a DATETIME cell holding other text gives the text.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3
    }

    public sealed class OleDbException : DbException
    {
        public OleDbException(string strMessage, Exception inner) : base(strMessage, inner)
        {
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        private string m_strDataSource = "";
        private SqliteConnection m_conn;

        public OleDbConnection(string strConnection)
        {
            foreach (string strPart in (strConnection ?? "").Split(';'))
            {
                int iEq = strPart.IndexOf('=');
                if (iEq > 0 && string.Compare(strPart.Substring(0, iEq).Trim(), "Data Source", true) == 0)
                {
                    m_strDataSource = strPart.Substring(iEq + 1).Trim().Trim('"');
                }
            }
        }

        public void Open()
        {
            if (m_conn != null)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            string strPath = m_strDataSource;
            if (Path.DirectorySeparatorChar == '/')
            {
                strPath = strPath.Replace('\\', '/');
            }
            if (strPath == "" || !File.Exists(strPath))
            {
                throw new OleDbException("Could not find file '" + m_strDataSource + "'.", null);
            }
            // SQLite's rollback journal (the default) puts each commit into the file itself, as Jet does, so a copy
            // of the file holds it. A write waits for other connections' open readers to end: a connection that
            // finds the file locked retries for its command timeout (30 s).
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = strPath;
            SqliteConnection conn = new SqliteConnection(builder.ToString());
            try
            {
                conn.Open();
            }
            catch (SqliteException ex)
            {
                conn.Dispose();
                throw new OleDbException(ex.Message, ex);
            }
            m_conn = conn;
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(SqliteConn.BeginTransaction());
        }

        public void Close()
        {
            if (m_conn != null)
            {
                m_conn.Dispose();
                m_conn = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        internal SqliteConnection SqliteConn
        {
            get
            {
                if (m_conn == null)
                {
                    throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is Closed.");
                }
                return m_conn;
            }
        }
    }

    public sealed class OleDbTransaction
    {
        private SqliteTransaction m_trans;

        internal OleDbTransaction(SqliteTransaction trans)
        {
            m_trans = trans;
        }

        public void Commit()
        {
            m_trans.Commit();
        }

        public void Rollback()
        {
            m_trans.Rollback();
        }
    }

    public sealed class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        private List<OleDbParameter> m_list = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string strName, object value)
        {
            OleDbParameter param = new OleDbParameter();
            param.ParameterName = strName;
            param.Value = value;
            m_list.Add(param);
            return param;
        }

        public OleDbParameter Add(string strName, OleDbType type)
        {
            return AddWithValue(strName, null);
        }

        public void Clear()
        {
            m_list.Clear();
        }

        internal List<OleDbParameter> List
        {
            get { return m_list; }
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private OleDbConnection m_conn;
        private OleDbParameterCollection m_params = new OleDbParameterCollection();

        public OleDbCommand(string strText, OleDbConnection conn)
        {
            CommandText = strText;
            m_conn = conn;
        }

        public string CommandText { get; set; }

        // SQLite runs every command of a connection inside its open transaction.
        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return m_params; }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = cmdMake();
            try
            {
                return new OleDbDataReader(cmd.ExecuteReader());
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = cmdMake())
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(ex.Message, ex);
                }
            }
        }

        public object ExecuteScalar()
        {
            OleDbDataReader reader = ExecuteReader();
            try
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
            finally
            {
                reader.Close();
            }
        }

        public void Dispose()
        {
        }

        private SqliteCommand cmdMake()
        {
            if (m_conn == null)
            {
                throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            }
            int iMarks;
            string strSql = OleDbSql.strRewrite(CommandText ?? "", out iMarks);
            if (iMarks > m_params.List.Count)
            {
                throw new OleDbException("No value given for one or more required parameters.", null);
            }
            SqliteCommand cmd = new SqliteCommand(strSql, m_conn.SqliteConn);
            for (int i = 0; i < iMarks; i++)
            {
                object value = m_params.List[i].Value;
                if (value == null)
                {
                    throw new OleDbException("Parameter ?_" + (i + 1) + " has no default value.", null);
                }
                SqliteParameter param = new SqliteParameter();
                param.Value = OleDbSql.vToSqlite(value);
                cmd.Parameters.Add(param);
            }
            return cmd;
        }
    }

    public sealed class OleDbDataReader
    {
        private SqliteDataReader m_reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            m_reader = reader;
        }

        public int FieldCount
        {
            get { return m_reader.FieldCount; }
        }

        public bool HasRows
        {
            get { return m_reader.HasRows; }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public object this[string strName]
        {
            get { return GetValue(m_reader.GetOrdinal(strName)); }
        }

        public bool Read()
        {
            try
            {
                return m_reader.Read();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public string GetName(int i)
        {
            return m_reader.GetName(i);
        }

        public object GetValue(int i)
        {
            object value;
            try
            {
                value = m_reader.GetValue(i);
            }
            catch (FormatException)
            {
                value = m_reader.GetString(i);
            }
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
            {
                return (int)(long)value;
            }
            return value;
        }

        public void Close()
        {
            m_reader.Close();
        }
    }

    internal static class OleDbSql
    {
        private const string ISO = "yyyy-MM-dd HH:mm:ss";

        internal static string strRewrite(string strSql, out int iMarks)
        {
            StringBuilder sb = new StringBuilder();
            iMarks = 0;
            int i = 0;
            while (i < strSql.Length)
            {
                char c = strSql[i];
                int j = i + 1;
                if (c == '\'')
                {
                    while (j < strSql.Length && (strSql[j] != '\'' || (j + 1 < strSql.Length && strSql[j + 1] == '\'')))
                    {
                        j += strSql[j] == '\'' ? 2 : 1;
                    }
                    j = Math.Min(j + 1, strSql.Length);
                    string strIso = strToIso(strSql.Substring(i + 1, Math.Max(0, j - i - 2)));
                    sb.Append(strIso != null ? "'" + strIso + "'" : strSql.Substring(i, j - i));
                }
                else if (c == '"' || c == '[')
                {
                    j = strSql.IndexOf(c == '[' ? ']' : '"', i + 1) + 1;
                    j = j == 0 ? strSql.Length : j;
                    sb.Append(strSql, i, j - i);
                }
                else if (c == '#' && strSql.IndexOf('#', i + 1) > 0)
                {
                    j = strSql.IndexOf('#', i + 1) + 1;
                    DateTime d;
                    if (DateTime.TryParse(strSql.Substring(i + 1, j - i - 2), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                    {
                        sb.Append("'" + d.ToString(ISO, CultureInfo.InvariantCulture) + "'");
                    }
                    else
                    {
                        sb.Append(strSql, i, j - i);
                    }
                }
                else if (c == '@' && string.Compare(strSql, i, "@@Identity", 0, 10, true) == 0)
                {
                    sb.Append("last_insert_rowid()");
                    j = i + 10;
                }
                else if (char.IsLetterOrDigit(c) || c == '_')
                {
                    while (j < strSql.Length && (char.IsLetterOrDigit(strSql[j]) || strSql[j] == '_'))
                    {
                        j++;
                    }
                    string strWord = strSql.Substring(i, j - i).ToLowerInvariant();
                    sb.Append(strWord == "yes" || strWord == "true" ? "1" : strWord == "no" || strWord == "false" ? "0" : strSql.Substring(i, j - i));
                }
                else
                {
                    iMarks += c == '?' ? 1 : 0;
                    sb.Append(c);
                }
                i = j;
            }
            return sb.ToString();
        }

        internal static object vToSqlite(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(ISO, CultureInfo.InvariantCulture);
            }
            if (value is float)
            {
                return (decimal)(float)value;
            }
            string strIso = value is string ? strToIso((string)value) : null;
            return strIso ?? value;
        }

        // Date text with its year, alone or with a time, as ISO text; a short date and % as the ISO date and %; else null.
        private static string strToIso(string strText)
        {
            DateTimeFormatInfo dtf = CultureInfo.CurrentCulture.DateTimeFormat;
            DateTime d;
            if (strText.EndsWith("%") && DateTime.TryParseExact(strText.TrimEnd('%'), dtf.ShortDatePattern, dtf, DateTimeStyles.AllowWhiteSpaces, out d))
            {
                return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "%";
            }
            if (DateTime.TryParse(strText, dtf, DateTimeStyles.AllowWhiteSpaces, out d) && strText.Contains(d.Year.ToString(CultureInfo.InvariantCulture)))
            {
                return d.ToString(ISO, CultureInfo.InvariantCulture);
            }
            return null;
        }
    }
}
