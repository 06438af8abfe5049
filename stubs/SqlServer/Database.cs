// The SQL side of the SQL Server stand-in: one SQLite database in memory, the T-SQL that the site
// and database/DBA_LIST.sql use translated to SQLite, and stored procedures kept as T-SQL and run
// statement by statement with the call's parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    class Database
    {
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        readonly SqliteConnection connection = new SqliteConnection("Data Source=:memory:");
        readonly Dictionary<string, Procedure> procedures = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);

        class Procedure
        {
            public string[] Parameters;
            public string Body;
        }

        public Database()
        {
            connection.Open();
            connection.CreateFunction("GETDATE", () => FormatDate(DateTime.Now));
            connection.CreateFunction("YEAR", (string date) => date == null ? (long?)null : ParseDate(date).Year, true);
            connection.CreateFunction("CONCAT", (object[] parts) => string.Concat(parts.Select(p => Convert.ToString(p, CultureInfo.InvariantCulture))), true);
            connection.CreateFunction("TO_VARCHAR", (long length, object value) => ToVarchar(length, value), true);
            // The cipher text here is the IV followed by AES-CBC output, unlike SQL Server's
            // ENCRYPTBYPASSPHRASE, whose values carry a version header, so values made by one
            // cannot be decrypted by the other.
            connection.CreateFunction("ENCRYPTBYPASSPHRASE", (string phrase, object value) => Encrypt(phrase, value));
            connection.CreateFunction("DECRYPTBYPASSPHRASE", (string phrase, byte[] value) => Decrypt(phrase, value), true);
        }

        public static string FormatDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        static DateTime ParseDate(string date)
        {
            return DateTime.Parse(date, CultureInfo.InvariantCulture);
        }

        /// <summary>Runs a T-SQL script: batches split at GO, CREATE DATABASE and USE passed over.</summary>
        public void RunScript(string script)
        {
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                string sql = StripComments(batch).Trim();
                // CREATE DATABASE and USE batches are skipped here, where SQL Server would run
                // them; every table lands in the one in-memory database.
                if (sql.Length > 0 && !Regex.IsMatch(sql, @"^(CREATE\s+DATABASE|USE)\b", Options))
                    Execute(sql, new Dictionary<string, object>());
            }
        }

        /// <summary>Runs a batch of T-SQL statements and returns what each gave.</summary>
        public List<StatementResult> Execute(string sql, IDictionary<string, object> parameters)
        {
            sql = StripComments(sql);
            lock (connection)
            {
                Match create = Regex.Match(sql, @"^\s*CREATE\s+PROC(?:EDURE)?\s+([\w\.\[\]]+)(.*?)\bAS\b(.*)$", Options);
                if (create.Success)
                {
                    string body = create.Groups[3].Value.Trim();
                    Match block = Regex.Match(body, @"^BEGIN\b(.*)\bEND;?$", Options);
                    // A procedure whose name already exists is replaced here, where SQL Server
                    // refuses CREATE PROCEDURE for that name; the body is not checked until a call
                    // runs it.
                    procedures[PlainName(create.Groups[1].Value)] = new Procedure
                    {
                        Parameters = Regex.Matches(create.Groups[2].Value, @"@\w+").Select(m => m.Value).ToArray(),
                        Body = block.Success ? block.Groups[1].Value : body
                    };
                    return new List<StatementResult>();
                }
                return Split(sql).Select(statement => Run(statement, parameters)).Where(r => r != null).ToList();
            }
        }

        /// <summary>Runs a stored procedure; a parameter it declares and the call leaves out is NULL.</summary>
        public List<StatementResult> ExecuteProcedure(string name, IDictionary<string, object> arguments)
        {
            Procedure procedure;
            if (!procedures.TryGetValue(PlainName(name), out procedure))
                throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
            // A declared parameter that the call leaves out becomes NULL, and declared defaults
            // are ignored, where SQL Server reports a missing parameter that has no default.
            var parameters = procedure.Parameters.ToDictionary(p => p, p => arguments.TryGetValue(p, out object v) ? v : null);
            return Execute(procedure.Body, parameters);
        }

        static string PlainName(string name)
        {
            return name.Replace("[", "").Replace("]", "").Split('.').Last();
        }

        /// <summary>Runs one statement; an IF statement runs its statement only when its condition holds.</summary>
        StatementResult Run(string statement, IDictionary<string, object> parameters)
        {
            Match condition = Regex.Match(statement, @"^\s*IF\b", Options);
            if (condition.Success)
            {
                // Only IF followed by one SELECT, INSERT, UPDATE or DELETE is handled; the ELSE
                // and BEGIN...END blocks that SQL Server accepts are not.
                int start = TopLevelKeyword(statement, condition.Length);
                if (start < 0)
                    throw new InvalidOperationException("Incorrect syntax near 'IF'.");
                object holds = Query("SELECT CASE WHEN (" + statement.Substring(condition.Length, start - condition.Length) + ") THEN 1 ELSE 0 END", parameters).Rows[0][0];
                return Convert.ToInt64(holds) == 1 ? Run(statement.Substring(start), parameters) : null;
            }
            using (SqliteCommand command = Command(statement, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                    return new StatementResult { Count = reader.RecordsAffected };
                return new StatementResult { Rows = Read(reader) };
            }
        }

        ResultSet Query(string sql, IDictionary<string, object> parameters)
        {
            using (SqliteCommand command = Command(sql, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
                return Read(reader);
        }

        SqliteCommand Command(string sql, IDictionary<string, object> parameters)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = Translate(sql);
            foreach (var p in parameters)
                command.Parameters.AddWithValue(p.Key.StartsWith("@") ? p.Key : "@" + p.Key, p.Value ?? DBNull.Value);
            return command;
        }

        /// <summary>Reads a whole result set, typing each column by its declared type, else by its values.</summary>
        static ResultSet Read(SqliteDataReader reader)
        {
            // Column types are taken from the values read, not from the declared types as in SQL
            // Server: an integer column with a value beyond 32 bits goes out as bigint, and a
            // column of only NULLs goes out as nvarchar unless its declared type names INT or
            // BINARY.
            var set = new ResultSet { Names = new string[reader.FieldCount], Types = new ColumnType[reader.FieldCount] };
            var declared = new string[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
                set.Names[i] = reader.GetName(i);
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    declared[i] = declared[i] ?? reader.GetDataTypeName(i).ToUpperInvariant();
                }
                set.Rows.Add(row);
            }
            for (int i = 0; i < set.Types.Length; i++)
            {
                List<object> values = set.Rows.Select(r => r[i]).Where(v => v != null).ToList();
                string type = declared[i] ?? "";
                if ((type.Contains("DATE") || type.Contains("TIME")) && values.All(v => v is string && DateTime.TryParse((string)v, CultureInfo.InvariantCulture, DateTimeStyles.None, out _)))
                {
                    set.Types[i] = ColumnType.DateTime;
                    foreach (object[] row in set.Rows)
                        row[i] = row[i] == null ? null : (object)ParseDate((string)row[i]);
                }
                else if (values.Count > 0 && values.All(v => v is long))
                    set.Types[i] = values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? ColumnType.Int : ColumnType.BigInt;
                else if (values.Count > 0 && values.All(v => v is long || v is double))
                    set.Types[i] = ColumnType.Float;
                else if (values.Count > 0 && values.All(v => v is byte[]))
                    set.Types[i] = ColumnType.VarBinary;
                else if (values.Count == 0 && type.Contains("INT"))
                    set.Types[i] = ColumnType.Int;
                else if (values.Count == 0 && (type.Contains("BINARY") || type.Contains("BLOB")))
                    set.Types[i] = ColumnType.VarBinary;
                else
                    set.Types[i] = ColumnType.NVarChar;
            }
            return set;
        }

        /// <summary>Rewrites the T-SQL the site and the script use into SQLite's dialect.</summary>
        static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"(\[?DBA_LIST\]?\s*\.\s*)?\[?dbo\]?\s*\.\s*", "", Options);
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*N?VARCHAR\s*\(\s*(\d+)\s*\)\s*,", "TO_VARCHAR($1,", Options);
            sql = Regex.Replace(sql, @"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", Options);
            // SQL Server compares text without regard to case, and refuses a value that is not a whole
            // number in an INT column; so do the columns of a created table.
            if (Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE\b", Options))
            {
                // NOCASE folds only ASCII letters, so, unlike SQL Server's case-insensitive
                // collation, accented letters of different case still compare unequal.
                sql = Regex.Replace(sql, @"\bN?VARCHAR\s*\(\s*\d+\s*\)", "$0 COLLATE NOCASE", Options);
                sql = Regex.Replace(sql, @"\b(\w+)\s+INT\b", "$0 CHECK (typeof($1) IN ('integer', 'null'))", Options);
            }
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", Options);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            return sql;
        }

        static object ToVarchar(long length, object value)
        {
            if (value == null)
                return null;
            string text = value is byte[] ? Encoding.UTF8.GetString((byte[])value) : Convert.ToString(value, CultureInfo.InvariantCulture);
            // Text longer than the length is cut here for numbers too, where SQL Server gives an
            // asterisk for an int converted to a varchar that is too short, and an error for an
            // nvarchar.
            return text.Length > length ? text.Substring(0, (int)length) : text;
        }

        /// <summary>AES-256-CBC under a key hashed from the pass phrase; the IV leads the cipher text.</summary>
        static byte[] Encrypt(string phrase, object value)
        {
            if (phrase == null || value == null)
                return null;
            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(phrase));
                byte[] plain = value as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                return aes.IV.Concat(aes.EncryptCbc(plain, aes.IV)).ToArray();
            }
        }

        /// <summary>The plain bytes, or NULL where the pass phrase is wrong or the value is not a cipher text.</summary>
        static byte[] Decrypt(string phrase, byte[] value)
        {
            if (phrase == null || value == null || value.Length < 32)
                return null;
            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(phrase));
                try
                {
                    return aes.DecryptCbc(value.AsSpan(16), value.AsSpan(0, 16));
                }
                catch (CryptographicException)
                {
                    return null;
                }
            }
        }

        static string StripComments(string sql)
        {
            return Regex.Replace(sql, @"('[^']*')|--[^\n]*|/\*.*?\*/", m => m.Groups[1].Success ? m.Value : " ", RegexOptions.Singleline);
        }

        /// <summary>Splits a batch, its comments stripped, at the semicolons that stand outside quotes and parentheses.</summary>
        static List<string> Split(string sql)
        {
            var statements = new List<string>();
            int start = 0;
            foreach (int end in TopLevel(sql, 0).Where(i => sql[i] == ';').Append(sql.Length))
            {
                if (sql.Substring(start, end - start).Trim().Length > 0)
                    statements.Add(sql.Substring(start, end - start));
                start = end + 1;
            }
            return statements;
        }

        static readonly Regex StatementKeyword = new Regex(@"(?<!\w)\G(SELECT|INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase);

        /// <summary>Where the statement under an IF starts: its first SELECT, INSERT, UPDATE or DELETE outside parentheses.</summary>
        static int TopLevelKeyword(string sql, int from)
        {
            return TopLevel(sql, from).Where(i => StatementKeyword.IsMatch(sql, i)).DefaultIfEmpty(-1).First();
        }

        /// <summary>The positions from here on that stand outside quotes and parentheses.</summary>
        static IEnumerable<int> TopLevel(string sql, int from)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = from; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    quoted = !quoted;
                else if (!quoted && c == '(')
                    depth++;
                else if (!quoted && c == ')')
                    depth--;
                else if (!quoted && depth == 0)
                    yield return i;
            }
        }
    }
}
