// Stand-in for SQL Server holding the LIMS database: the schema (schema.sql, written by tools/make_schema.py), the
// stored procedures that follow the naming conventions, and SQL Server's errors. Procedures written by hand
// (Procedures/*.cs, [Procedure("Name")]) run before the conventions.
//
// Names: matched whatever their case, "dbo." and brackets taken off. Parameters match columns whatever their case,
// '@' ignored. The table is the entity T of the name (a plural "s"/"es"/"ies" after it is allowed).
//   Insert{T}            row from the inputs; the IDENTITY key generated when it comes null or 0 (a key given is
//                        kept), into the output parameter
//   Update{T}            by the key {T}ID; no row: 50000 state 2
//   Delete{T}            by every input that is a column (the key, or a composite key); no row: 50000 state 2
//   Delete{T}By{Cols}    by every input that is a column
//   GetAllFrom{T}, Get{T}By{Cols}, Get{T}sBy{Cols}, GetMany{T}By{Cols}
//                        each input equals its column; an input {Col}s / json{Col}s / xml{Col}s is a list (comma-
//                        separated text, JSON array or XML) matched with IN; xmlIDS/jsonIds + fieldName: the list
//                        matched on the column fieldName names ("ID": the key), or, where fieldName names no column,
//                        on the name's {Col}IDs with fieldName the value of its other column (ByBelongsToAndRecordIDs);
//                        extraParameter, when given, is the value of the name's remaining column
//   Get{T}Search         non-null filters (text columns contain the value, whatever its case; others equal it);
//                        sortBy "Col [ASC|DESC], ..." (a name that is no column: 50000 state 1 "sortBy:..."); pages
//                        from 1 when pageSize > 0; every row carries RCount, the count of all matches (the other reads too)
//   ProcessMany{T}XML and the other XML batches (InsertAndUpdate, DeleteAndSelect, InsertMany, UpdateMany, Insert,
//   Update, Delete + {T} or {T}s + XML): one XML parameter holding the rows, in this shape:
//       <Rows>
//         <AccreditationBody ActionRequired="Insert" AccreditationBodyName="ISO" Active="true" />
//         <AccreditationBody ActionRequired="Update" AccreditationBodyID="4" Country="NZ" />
//         <AccreditationBody><ActionRequired>Delete</ActionRequired><AccreditationBodyID>2</AccreditationBodyID></AccreditationBody>
//       </Rows>
//     any root and row element names; a column is an attribute or a child element named as the column (dates
//     ISO 8601, booleans true/false or 1/0, empty = NULL). ActionRequired is Insert, Update or Delete (its first
//     letter is enough); without it the procedure's verb decides (ProcessMany, InsertAndUpdate: Update when the
//     key is given and stands, else Insert). An insert keeps a non-zero key it names; an update sets only the
//     columns the row names. Returns each row as it now stands (a deleted row as it stood) with its ActionRequired.
// SQL text runs on SQLite as given; "exec [dbo.]Proc @a = @b, ..." or a procedure's name alone calls the procedure.
// Errors: SqlException as SQL Server raises them: 50000 state 1 "parameterName:message" (validation), 50000 state 2
// (the row to update or delete is not there), 2812 (no such procedure), 8145 (a parameter that names no column of the
// procedure), 8114 (a value that does not convert to its column's type), 9400 (malformed XML), 50001 (a procedure
// written by hand that fails with another exception, kept as the inner exception), SQLite's failures under SQLite's
// error code (19 for a key given twice).
#pragma warning disable CS0618 // System.Data.SqlClient: the package the DAL uses
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace LimsSqlServer
{
    /// <summary>The procedures written by hand, under Procedures/ in files grouped by the entities they serve.</summary>
    internal static partial class Procedures { }

    internal sealed class Column
    {
        public string Name, SqlType;
        public Type ClrType;
    }

    internal sealed class Table
    {
        public string Name, Create;
        public List<Column> Columns = new List<Column>();
        public List<Column> Keys = new List<Column>();
        /// <summary>The key when it is one column (generated on insert when not given).</summary>
        public Column Key { get { return Keys.Count == 1 ? Keys[0] : null; } }
        /// <summary>The IDENTITY key: generated on insert when it comes as null, empty or 0.</summary>
        public Column Identity;

        /// <summary>Whether an input is the IDENTITY key with no value of its own (null, empty or 0), to be generated.</summary>
        public bool IsUnsetIdentity(string name, object value)
        {
            return Identity != null && string.Equals(name.TrimStart('@'), Identity.Name, StringComparison.OrdinalIgnoreCase)
                && (value == null || value is DBNull || value.ToString().Trim().Length == 0 || value.ToString().Trim() == "0");
        }
        /// <summary>The column of that name whatever its case.</summary>
        public Column Find(string name)
        {
            name = name.Trim().TrimStart('@').Trim('[', ']');
            return Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>The tables of schema.sql, and the conversions between SQL Server types, CLR types and SQLite values.</summary>
    internal static class Schema
    {
        public static readonly Dictionary<string, Table> Tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
        public static readonly List<Table> ByLength;
        private static readonly Dictionary<string, string> typeOfName = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<string> ensured = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";

        static Schema()
        {
            string sql;
            using (Stream stream = typeof(Schema).Assembly.GetManifestResourceStream("LimsSqlServer.schema.sql"))
            using (StreamReader reader = new StreamReader(stream)) sql = reader.ReadToEnd();
            foreach (Match m in Regex.Matches(sql, @"CREATE TABLE \[(\w+)\]\s*\((.*?)\n\);", RegexOptions.Singleline))
            {
                Table table = new Table { Name = m.Groups[1].Value, Create = m.Value };
                foreach (Match c in Regex.Matches(m.Groups[2].Value, @"^\s*\[(\w+)\]\s+(\w+)([^\n]*)$", RegexOptions.Multiline))
                {
                    Column column = new Column { Name = c.Groups[1].Value, SqlType = c.Groups[2].Value.ToUpperInvariant() };
                    column.ClrType = ClrType(column.SqlType);
                    table.Columns.Add(column);
                    if (c.Groups[3].Value.Contains("PRIMARY KEY")) table.Keys.Add(column);
                    if (c.Groups[3].Value.Contains("IDENTITY")) table.Identity = column;
                    if (!typeOfName.ContainsKey(column.Name)) typeOfName[column.Name] = column.SqlType;
                }
                Match composite = Regex.Match(m.Groups[2].Value, @"^\s*PRIMARY KEY \(([^)]*)\)", RegexOptions.Multiline);
                if (composite.Success) table.Keys.AddRange(composite.Groups[1].Value.Split(',').Select(k => table.Find(k)));
                if (table.Keys.Count == 0 && table.Find(table.Name + "ID") != null) table.Keys.Add(table.Find(table.Name + "ID"));
                Tables[table.Name] = table;
            }
            if (!typeOfName.ContainsKey("RCount")) typeOfName["RCount"] = "INT";
            if (!typeOfName.ContainsKey("ActionRequired")) typeOfName["ActionRequired"] = "NVARCHAR";
            ByLength = Tables.Values.OrderByDescending(t => t.Name.Length).ThenBy(t => t.Name, StringComparer.Ordinal).ToList();
        }

        public static Table Get(string name)
        {
            Table table;
            if (!Tables.TryGetValue(name.Trim('[', ']'), out table)) throw Errors.Create(208, 1, "Invalid object name '" + name + "'.", null);
            return table;
        }

        /// <summary>The table exists and, when a column is named, has that column.</summary>
        public static bool Has(string table, string column)
        {
            Table t;
            return table != null && Tables.TryGetValue(table.Trim('[', ']'), out t) && (column == null || t.Find(column) != null);
        }

        /// <summary>The SQL Server type of a result column that is no table column: that of a column of that name.</summary>
        public static string TypeOfName(string name)
        {
            string type;
            return typeOfName.TryGetValue(name, out type) ? type : null;
        }

        /// <summary>Creates the missing tables and columns of the database file (once a file a process, and whenever the
        /// file has no table).</summary>
        public static void Ensure(SqliteConnection connection)
        {
            lock (ensured)
            {
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
                    bool empty = System.Convert.ToInt64(command.ExecuteScalar()) == 0;
                    if (!ensured.Add(connection.DataSource ?? "") && !empty) return;
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        foreach (Table table in Tables.Values)
                        {
                            HashSet<string> have = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                            command.CommandText = "PRAGMA table_info([" + table.Name + "])";
                            using (SqliteDataReader reader = command.ExecuteReader())
                                while (reader.Read()) have.Add(reader.GetString(1));
                            List<string> statements = have.Count == 0 ? new List<string> { table.Create }
                                : table.Columns.Where(c => !have.Contains(c.Name))
                                      .Select(c => "ALTER TABLE [" + table.Name + "] ADD COLUMN [" + c.Name + "] " + c.SqlType).ToList();
                            foreach (string statement in statements)
                            {
                                command.CommandText = statement;
                                command.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        public static Type ClrType(string sqlType)
        {
            switch ((sqlType ?? "").ToUpperInvariant())
            {
                case "INT": case "INTEGER": return typeof(int);
                case "BIGINT": return typeof(long);
                case "SMALLINT": return typeof(short);
                case "TINYINT": return typeof(byte);
                case "BIT": return typeof(bool);
                case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return typeof(decimal);
                case "FLOAT": return typeof(double);
                case "REAL": return typeof(float);
                case "DATETIME": case "DATETIME2": case "DATE": case "SMALLDATETIME": return typeof(DateTime);
                case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": case "NTEXT": case "TEXT": case "XML": return typeof(string);
                case "VARBINARY": case "BINARY": case "IMAGE": case "BLOB": return typeof(byte[]);
                case "UNIQUEIDENTIFIER": return typeof(Guid);
                default: return null;
            }
        }

        public static Type ClrType(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.Int32: return typeof(int);
                case DbType.Int64: return typeof(long);
                case DbType.Int16: return typeof(short);
                case DbType.Byte: return typeof(byte);
                case DbType.Boolean: return typeof(bool);
                case DbType.Decimal: case DbType.Currency: case DbType.VarNumeric: return typeof(decimal);
                case DbType.Double: return typeof(double);
                case DbType.Single: return typeof(float);
                case DbType.DateTime: case DbType.DateTime2: case DbType.Date: return typeof(DateTime);
                case DbType.Binary: return typeof(byte[]);
                case DbType.Guid: return typeof(Guid);
                case DbType.String: case DbType.AnsiString: case DbType.StringFixedLength: case DbType.AnsiStringFixedLength: case DbType.Xml: return typeof(string);
                default: return null;
            }
        }

        public static string SqlTypeName(DataColumn column)
        {
            return column.ExtendedProperties["SqlType"] as string ?? column.DataType.Name;
        }

        /// <summary>Converts a value to the given CLR type (DBNull stays DBNull).</summary>
        public static object ToClr(object value, Type type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (type == null || type.IsInstanceOfType(value)) return value;
            CultureInfo inv = CultureInfo.InvariantCulture;
            string text = value as string;
            if (type == typeof(string))
                return value is DateTime date ? date.ToString(DateFormat, inv) : value is byte[] bytes ? Encoding.UTF8.GetString(bytes)
                    : value is bool flag ? (flag ? "1" : "0") : System.Convert.ToString(value, inv);
            if (text != null && type != typeof(byte[])) text = text.Trim();
            if (type == typeof(bool))
                return text != null ? (text == "1" || (text != "0" && bool.Parse(text))) : System.Convert.ToBoolean(value, inv);
            if (type == typeof(DateTime))
                return text != null ? DateTime.Parse(text, inv, DateTimeStyles.None) : System.Convert.ToDateTime(value, inv);
            if (type == typeof(Guid)) return value is byte[] raw ? new Guid(raw) : Guid.Parse(value.ToString());
            if (type == typeof(byte[]))
                return text != null ? Encoding.UTF8.GetBytes(text) : value is Guid guid ? guid.ToByteArray() : throw new InvalidCastException();
            if (text != null && (type == typeof(double) || type == typeof(float)))
                return System.Convert.ChangeType(double.Parse(text, NumberStyles.Float, inv), type, inv);
            if (text != null) return System.Convert.ChangeType(decimal.Parse(text, NumberStyles.Float, inv), type, inv);
            return System.Convert.ChangeType(value, type, inv);
        }

        /// <summary>The value as SQLite keeps it: booleans 1/0, dates as sortable text, Guids as text.</summary>
        public static object ToDb(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is bool flag) return flag ? 1L : 0L;
            if (value is DateTime date) return date.ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is DateTimeOffset offset) return offset.DateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is Guid guid) return guid.ToString();
            if (value is decimal number) return (double)number;
            if (value is Enum) return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is char c) return c.ToString();
            return value;
        }
    }

    /// <summary>SqlException as SQL Server raises them, built through System.Data.SqlClient's non-public factory.</summary>
    internal static class Errors
    {
        public static SqlException Create(int number, byte state, string message, string procedure, Exception inner = null)
        {
            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            ConstructorInfo errorConstructor = typeof(SqlError).GetConstructors(any).OrderByDescending(c => c.GetParameters().Length).First();
            object[] args = errorConstructor.GetParameters().Select(p =>
            {
                string name = p.Name.ToLowerInvariant();
                object value = name.Contains("win32") ? 0 : name.Contains("number") ? number : name.Contains("state") ? state
                    : name.Contains("class") ? 16 : name.Contains("server") ? "LimsSqlServer" : name.Contains("message") ? message
                    : name.Contains("procedure") ? (procedure ?? "") : name.Contains("batch") ? -1 : null;
                if (value == null) return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
                return System.Convert.ChangeType(value, p.ParameterType, CultureInfo.InvariantCulture);
            }).ToArray();
            SqlError error = (SqlError)errorConstructor.Invoke(args);
            SqlErrorCollection errors = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            typeof(SqlErrorCollection).GetMethod("Add", any).Invoke(errors, new object[] { error });
            MethodInfo create = typeof(SqlException).GetMethods(any).Where(m => m.Name == "CreateException")
                .OrderBy(m => m.GetParameters().Any(p => p.ParameterType == typeof(Guid)) ? 0 : 1).ThenBy(m => m.GetParameters().Length).First();
            object[] createArgs = create.GetParameters().Select((p, i) => i == 0 ? errors : p.ParameterType == typeof(string) ? "LimsSqlServer"
                : p.ParameterType == typeof(Exception) ? inner : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
            return (SqlException)create.Invoke(null, createArgs);
        }

        public static SqlException FromSqlite(SqliteException ex)
        {
            return Create(ex.SqliteErrorCode == 0 ? 1 : ex.SqliteErrorCode, 1, ex.Message, null);
        }

        public static SqlException NotFound(string procedure, string why)
        {
            return Create(2812, 62, "Could not find stored procedure '" + procedure + "'." + (why == null ? "" : " (" + why + ")"), procedure);
        }

        public static SqlException NotAParameter(string procedure, string parameter)
        {
            return Create(8145, 2, "@" + parameter + " is not a parameter for procedure " + procedure + ".", procedure);
        }
    }

    /// <summary>Runs commands: stored procedures (by hand or by convention) and SQL text.</summary>
    internal static class Engine
    {
        private static readonly Dictionary<string, MethodInfo> byHand = typeof(Procedures)
            .GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
            .SelectMany(m => m.GetCustomAttributes<ProcedureAttribute>().Select(a => new { Name = Normalize(a.Name), Method = m }))
            .GroupBy(x => x.Name, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(g => g.Key, g => g.First().Method, StringComparer.OrdinalIgnoreCase);

        private static readonly string[] batchVerbs = { "ProcessMany", "InsertAndUpdate", "DeleteAndSelect", "InsertMany", "UpdateMany", "Insert", "Update", "Delete" };

        public static bool SameName(string a, string b)
        {
            return string.Equals((a ?? "").Trim().TrimStart('@'), (b ?? "").Trim().TrimStart('@'), StringComparison.OrdinalIgnoreCase);
        }

        public static string Normalize(string name)
        {
            name = name.Trim().Replace("[", "").Replace("]", "");
            return name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase) ? name.Substring(4) : name;
        }

        public static T Guard<T>(Func<T> action)
        {
            try { return action(); }
            catch (SqliteException ex) { throw Errors.FromSqlite(ex); }
        }

        /// <summary>A parameter's value converted to its column's type (8114 when it does not convert).</summary>
        public static object Convert(object value, Column column, string parameterName)
        {
            if (value is string text && text.Length == 0 && column.ClrType != typeof(string)) return DBNull.Value;
            try { return Schema.ToClr(value, column.ClrType); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                throw Errors.Create(8114, 5, "Error converting data type " + (value is string ? "nvarchar" : value.GetType().Name)
                    + " to " + column.SqlType.ToLowerInvariant() + " (" + parameterName + ").", null);
            }
        }

        public static List<DataTable> Execute(SqliteConnection connection, SqliteTransaction transaction, CommandType type,
                                              string text, IList<DbParameter> parameters, out int recordsAffected)
        {
            List<DataTable> results = new List<DataTable>();
            // "exec [dbo.]Proc @a = @b, @c = 'literal', ..." is a procedure call; so is a batch that is a procedure's name
            // alone (with its arguments), as SQL Server runs it (ILSqlRepository: "a normal SQL text or a SP").
            Match exec = Regex.Match(text, @"^\s*(?:exec(?:ute)?\s+)?([\w\.\[\]]+)(?:\s+(@.*?))?;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (type == CommandType.Text && exec.Success && (Regex.IsMatch(text, @"^\s*exec", RegexOptions.IgnoreCase)
                || !Regex.IsMatch(exec.Groups[1].Value, "^(begin|commit|end|rollback|vacuum|analyze|reindex|savepoint|release)$", RegexOptions.IgnoreCase)))
            {
                List<DbParameter> arguments = new List<DbParameter>();
                foreach (Match a in Regex.Matches(exec.Groups[2].Value, @"@(\w+)\s*=\s*(@\w+|N?'(?:[^']|'')*'|[^,\s]+)"))
                {
                    string value = a.Groups[2].Value;
                    DbParameter source = value.StartsWith("@") ? parameters.FirstOrDefault(p => SameName(p.ParameterName, value)) : null;
                    object argument = source != null ? source.Value : value.StartsWith("@") ? DBNull.Value
                        : value.EndsWith("'") ? value.Substring(value.IndexOf('\'') + 1, value.Length - value.IndexOf('\'') - 2).Replace("''", "'")
                        : value.Equals("null", StringComparison.OrdinalIgnoreCase) ? DBNull.Value : value;
                    arguments.Add(new LimsParameter(a.Groups[1].Value, argument));
                }
                text = exec.Groups[1].Value;
                parameters = arguments;
                type = CommandType.StoredProcedure;
            }
            if (type == CommandType.StoredProcedure)
            {
                ProcedureCall call = new ProcedureCall(connection, transaction, Normalize(text), parameters);
                DataTable table = Run(call);
                // A procedure written by hand returns several result sets as the tables of one DataSet.
                if (table != null && table.DataSet != null) results.AddRange(table.DataSet.Tables.Cast<DataTable>());
                else if (table != null) results.Add(table);
                recordsAffected = call.RowsAffected;
                return results;
            }
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = text;
                foreach (DbParameter parameter in parameters)
                    command.Parameters.AddWithValue("@" + parameter.ParameterName.TrimStart('@'), Schema.ToDb(parameter.Value));
                using (SqliteDataReader reader = Guard(() => command.ExecuteReader()))
                {
                    Guard(() =>
                    {
                        do { if (reader.FieldCount > 0) results.Add(Load(reader)); } while (reader.NextResult());
                        return 0;
                    });
                    recordsAffected = reader.RecordsAffected;
                }
            }
            return results;
        }

        /// <summary>Reads the current result set into a table whose columns carry the CLR type of their SQL Server type:
        /// the declared type of a table column, else that of a column of the same name, else the value's own type.</summary>
        public static DataTable Load(SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            string[] sqlTypes = new string[count];
            for (int i = 0; i < count; i++)
            {
                string declared = null;
                try { declared = reader.GetDataTypeName(i); } catch (Exception) { }
                // Microsoft.Data.Sqlite names the value's storage class (INTEGER, REAL, TEXT, BLOB) when a column has no
                // declared type; schema.sql declares none of those.
                if (declared != null && Regex.IsMatch(declared, "^(INTEGER|REAL|TEXT|BLOB)$", RegexOptions.IgnoreCase)) declared = null;
                if (declared != null) declared = declared.Split(' ')[0];
                sqlTypes[i] = Schema.ClrType(declared) != null ? declared.ToUpperInvariant() : Schema.TypeOfName(reader.GetName(i));
            }
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] values = new object[count];
                reader.GetValues(values);
                rows.Add(values);
            }
            DataTable table = new DataTable();
            for (int i = 0; i < count; i++)
            {
                Type type = Schema.ClrType(sqlTypes[i]);
                if (type == null)
                {
                    object sample = rows.Select(r => r[i]).FirstOrDefault(v => !(v is DBNull));
                    type = sample == null ? typeof(string) : sample is long
                        ? (rows.All(r => r[i] is DBNull || ((long)r[i] >= int.MinValue && (long)r[i] <= int.MaxValue)) ? typeof(int) : typeof(long))
                        : sample.GetType();
                }
                string name = reader.GetName(i);
                for (int n = 2; table.Columns.Contains(name); n++) name = reader.GetName(i) + n;
                DataColumn column = table.Columns.Add(name, type);
                column.ExtendedProperties["SqlType"] = sqlTypes[i] ?? type.Name;
            }
            foreach (object[] values in rows)
            {
                for (int i = 0; i < count; i++)
                {
                    try { values[i] = Schema.ToClr(values[i], table.Columns[i].DataType); }
                    catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                    {
                        throw Errors.Create(8114, 5, "Error converting the value of " + table.Columns[i].ColumnName + " to " + sqlTypes[i] + ".", null);
                    }
                }
                table.Rows.Add(values);
            }
            return table;
        }

        public static DataTable Run(ProcedureCall call)
        {
            MethodInfo method;
            if (byHand.TryGetValue(call.Name, out method))
            {
                try { return (DataTable)method.Invoke(null, new object[] { call }); }
                catch (TargetInvocationException ex) when (ex.InnerException is SqlException)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    // A procedure that fails reaches the caller as SQL Server's failures do: as a SqlException.
                    throw Errors.Create(50001, 1, "Procedure " + call.Name + " failed: " + ex.InnerException.GetType().Name + ": "
                        + ex.InnerException.Message, call.Name, ex.InnerException);
                }
            }
            return Convention(call);
        }

        // ---- Procedures by convention ----

        private static DataTable Convention(ProcedureCall call)
        {
            string name = call.Name;
            Table table;
            if (Entity(name, "GetAllFrom", t => t.Length == 0, out table)) return Select(call, table);
            if (name.EndsWith("XML", StringComparison.OrdinalIgnoreCase))
                foreach (string verb in batchVerbs)
                    if (Entity(name.Substring(0, name.Length - 3), verb, t => t.Length == 0, out table)) return Batch(call, table, verb);
            if (Entity(name, "Insert", t => t.Length == 0, out table)) return Insert(call, table);
            if (Entity(name, "Update", t => t.Length == 0, out table)) return Update(call, table);
            if (Entity(name, "Delete", t => t.Length == 0, out table)) return Delete(call, table, true);
            if (Entity(name, "Delete", IsBy, out table)) return Delete(call, table, false);
            if (Entity(name, "GetMany", t => IsBy(t) || t.Length == 0, out table)) return Select(call, table);
            if (Entity(name, "Get", t => t.Equals("Search", StringComparison.OrdinalIgnoreCase), out table)) return Search(call, table);
            if (Entity(name, "Get", IsBy, out table)) return Select(call, table);
            throw Errors.NotFound(name, "no procedure written for it and no table for its name");
        }

        private static bool IsBy(string tail) { return tail.Length > 2 && tail.StartsWith("By", StringComparison.OrdinalIgnoreCase); }

        /// <summary>Finds the longest table T with name = verb + T [+ plural s/es/ies] + tail, the tail accepted.</summary>
        private static bool Entity(string name, string verb, Func<string, bool> tailAccepted, out Table table)
        {
            table = null;
            if (!name.StartsWith(verb, StringComparison.OrdinalIgnoreCase)) return false;
            string rest = name.Substring(verb.Length);
            foreach (Table t in Schema.ByLength)
            {
                List<string> tails = new List<string>();
                if (rest.StartsWith(t.Name, StringComparison.OrdinalIgnoreCase))
                {
                    string tail = rest.Substring(t.Name.Length);
                    tails.Add(tail);
                    foreach (string plural in new[] { "s", "es" })
                        if (tail.StartsWith(plural, StringComparison.OrdinalIgnoreCase) && (tail.Length == plural.Length || char.IsUpper(tail[plural.Length])))
                            tails.Add(tail.Substring(plural.Length));
                }
                if (t.Name.EndsWith("y") && rest.StartsWith(t.Name.Substring(0, t.Name.Length - 1) + "ies", StringComparison.OrdinalIgnoreCase))
                    tails.Add(rest.Substring(t.Name.Length + 2));
                if (tails.Any(tailAccepted)) { table = t; return true; }
            }
            return false;
        }

        private static IEnumerable<DbParameter> Inputs(ProcedureCall call)
        {
            return call.Parameters.Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput);
        }

        private static string Name(DbParameter parameter) { return parameter.ParameterName.Trim().TrimStart('@'); }
        private static object Value(DbParameter parameter) { return parameter.Value is DBNull ? null : parameter.Value; }

        /// <summary>The column an input names as a list: {Col}s, json{Col}s, xml{Col}s, or xmlIDS/jsonIds with fieldName.</summary>
        private static Column ListColumn(ProcedureCall call, Table table, string name)
        {
            string field = call["fieldName"] as string;
            string bare = Regex.Replace(name, "^(json|xml|many|multiple)(?=[A-Z])", "", RegexOptions.IgnoreCase);
            if (field != null && (name.StartsWith("xml", StringComparison.OrdinalIgnoreCase) || name.StartsWith("json", StringComparison.OrdinalIgnoreCase)))
                return field.Equals("ID", StringComparison.OrdinalIgnoreCase) ? table.Key
                    : table.Find(field) ?? NameColumns(call.Name, table).LastOrDefault(); // fieldName carries a value
            return bare.EndsWith("s", StringComparison.OrdinalIgnoreCase) ? table.Find(bare.Substring(0, bare.Length - 1)) : null;
        }

        /// <summary>"col = @p" (or IS NULL) for an input that is a column, "col IN (...)" for a list; null for no column.</summary>
        private static string Condition(ProcedureCall call, Table table, DbParameter parameter, List<object> args, bool contains)
        {
            string name = Name(parameter);
            object value = Value(parameter);
            // GetPrecisionParameterSearch names its inputs {col}Parameter.
            Column column = table.Find(name) ?? (contains ? table.Find(Regex.Replace(name, "Parameter$", "")) : null);
            if (column != null)
            {
                if (value == null) return "[" + column.Name + "] IS NULL";
                args.Add(Convert(value, column, name));
                return contains && column.ClrType == typeof(string)
                    ? "instr(lower([" + column.Name + "]), lower(@p" + (args.Count - 1) + ")) > 0"
                    : "[" + column.Name + "] = @p" + (args.Count - 1);
            }
            column = ListColumn(call, table, name);
            if (column == null) return null;
            List<string> items = ProcedureCall.ListValues(value == null ? null : System.Convert.ToString(value, CultureInfo.InvariantCulture));
            if (items.Count == 0) return "0";
            List<string> marks = new List<string>();
            foreach (string item in items)
            {
                args.Add(Convert(item, column, name));
                marks.Add("@p" + (args.Count - 1));
            }
            return "[" + column.Name + "] IN (" + string.Join(", ", marks) + ")";
        }

        private static string Order(Table table)
        {
            return table.Keys.Count > 0 ? string.Join(", ", table.Keys.Select(k => "[" + k.Name + "]")) : "rowid";
        }

        /// <summary>"k1 = @p AND k2 = @p" on the table's key columns; null when the table has no key or a key value is missing.</summary>
        private static string KeyWhere(Table table, Func<string, object> valueOf, List<object> args)
        {
            if (table.Keys.Count == 0) return null;
            List<string> parts = new List<string>();
            foreach (Column key in table.Keys)
            {
                object value = valueOf(key.Name);
                if (value == null || value is DBNull || (value is string text && text.Length == 0)) return null;
                args.Add(Convert(value, key, key.Name));
                parts.Add("[" + key.Name + "] = @p" + (args.Count - 1));
            }
            return string.Join(" AND ", parts);
        }

        private static string KeyNames(Table table) { return string.Join(", ", table.Keys.Select(k => k.Name)); }

        /// <summary>The columns the name gives after its last "By" ({A}And{B}IDs: A, B).</summary>
        private static List<Column> NameColumns(string name, Table table)
        {
            int by = name.LastIndexOf("By", StringComparison.OrdinalIgnoreCase);
            return Regex.Split(name.Substring(by + 2), "(?<=[a-z0-9])(?:And|AND|and)(?=[A-Z])")
                .Select(part => table.Find(Regex.Replace(part, "IDs$", "ID", RegexOptions.IgnoreCase))).Where(c => c != null).ToList();
        }

        private static DataTable Select(ProcedureCall call, Table table)
        {
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            if (call.Has("fieldName"))
            {
                // The generic GetMany: the list on the column fieldName names; where fieldName names no column, it is the
                // value of the name's other column (GetMany{T}ByBelongsToAndRecordIDs); extraParameter, when given, is the
                // value of the name's remaining column (GetManyObjectXMLsByBelongsToANDObjectXMLTypeID).
                string field = call["fieldName"] as string;
                List<Column> named = NameColumns(call.Name, table);
                Column list = ListColumn(call, table, "xmlIDS"), valued = null;
                if (field != null && !field.Equals("ID", StringComparison.OrdinalIgnoreCase) && table.Find(field) == null
                    && (valued = named.FirstOrDefault(c => c != list)) != null)
                {
                    args.Add(Convert(field, valued, "fieldName"));
                    where.Add("[" + valued.Name + "] = @p" + (args.Count - 1));
                }
                Column extra = named.FirstOrDefault(c => c != list && c != valued);
                if (call["extraParameter"] is string value && value.Length > 0 && extra != null)
                {
                    args.Add(Convert(value, extra, "extraParameter"));
                    where.Add("[" + extra.Name + "] = @p" + (args.Count - 1));
                }
            }
            foreach (DbParameter parameter in Inputs(call))
            {
                string name = Name(parameter);
                if (SameName(name, "fieldName") || SameName(name, "extraParameter")) continue;
                string condition = Condition(call, table, parameter, args, false);
                if (condition == null) throw Errors.NotAParameter(call.Name, name);
                where.Add(condition);
            }
            return call.Query("SELECT *, COUNT(*) OVER () AS RCount FROM [" + table.Name + "]"
                + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") + " ORDER BY " + Order(table), args.ToArray());
        }

        private static DbParameter Paging(ProcedureCall call, string word)
        {
            return call.Parameters.FirstOrDefault(p => Regex.Replace(Name(p), "Parameter$", "", RegexOptions.IgnoreCase).Equals(word, StringComparison.OrdinalIgnoreCase));
        }

        private static DataTable Search(ProcedureCall call, Table table)
        {
            DbParameter page = Paging(call, "currentPage"), size = Paging(call, "pageSize"), sort = Paging(call, "sortBy");
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            foreach (DbParameter parameter in Inputs(call))
            {
                if (parameter == page || parameter == size || parameter == sort || Value(parameter) == null) continue;
                string condition = Condition(call, table, parameter, args, true);
                // {Col}Start/{Col}From and {Col}End/{Col}To bound a column; other filters that name no column are not used.
                Match range = Regex.Match(Name(parameter), "^(.+?)(Start|From|End|To)$", RegexOptions.IgnoreCase);
                Column bounded = condition == null && range.Success ? table.Find(range.Groups[1].Value) : null;
                if (bounded != null)
                {
                    args.Add(Convert(Value(parameter), bounded, Name(parameter)));
                    condition = "[" + bounded.Name + "] " + (Regex.IsMatch(range.Groups[2].Value, "Start|From", RegexOptions.IgnoreCase) ? ">=" : "<=") + " @p" + (args.Count - 1);
                }
                if (condition != null) where.Add(condition);
            }
            return SearchRows(call, table, where, args, "RCount");
        }

        /// <summary>The rows of table (alias t) that meet every condition of where, sorted by sortBy (SortBy, over the table's
        /// columns and names) and then by the table's key, paged (Page), each row with RCount, the count of all matches. The
        /// one ending of the searches by convention and the searches written by hand.</summary>
        public static DataTable SearchRows(ProcedureCall call, Table table, List<string> where, List<object> args, params string[] names)
        {
            DbParameter sort = Paging(call, "sortBy");
            List<string> order = SortBy(call, sort == null ? null : sort.ParameterName, sort == null ? null : Value(sort) as string, table, "t.", names);
            order.Add(Order(table));
            string sql = "SELECT t.*, COUNT(*) OVER () AS RCount FROM [" + table.Name + "] t"
                + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") + " ORDER BY " + string.Join(", ", order) + Page(call, args);
            return call.Query(sql, args.ToArray());
        }

        /// <summary>The ORDER BY terms of sortBy, "Col [ASC|DESC], ...": each a column of the table (after alias, e.g. "t.")
        /// or one of the other names of the result; anything else is 50000 state 1 "parameterName:...". The one parser of
        /// sortBy, for the searches by convention and the procedures written by hand.</summary>
        public static List<string> SortBy(ProcedureCall call, string parameterName, string sortBy, Table table, string alias, params string[] names)
        {
            List<string> order = new List<string>();
            foreach (string item in (sortBy ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                string[] words = item.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                Column column = table.Find(words[0]);
                string name = names.FirstOrDefault(n => n.Equals(words[0].Trim('[', ']'), StringComparison.OrdinalIgnoreCase));
                if (column == null && name == null)
                    throw call.ValidationError(parameterName, "Invalid sort column '" + words[0] + "'.");
                if (words.Length > 2 || (words.Length == 2 && !Regex.IsMatch(words[1], "^(ASC|DESC)$", RegexOptions.IgnoreCase)))
                    throw call.ValidationError(parameterName, "Invalid sort order '" + item + "'.");
                order.Add((column == null ? "[" + name + "]" : alias + "[" + column.Name + "]") + (words.Length == 2 ? " " + words[1].ToUpperInvariant() : ""));
            }
            return order;
        }

        /// <summary>" LIMIT @p OFFSET @p" for the page currentPage (from 1) of pageSize rows, the two values added to args;
        /// "" when pageSize is not above 0. The one paging, for the searches by convention and the procedures written by hand.</summary>
        public static string Page(ProcedureCall call, List<object> args)
        {
            DbParameter page = Paging(call, "currentPage"), size = Paging(call, "pageSize");
            int pageSize = size == null || Value(size) == null ? 0 : System.Convert.ToInt32(Value(size), CultureInfo.InvariantCulture);
            if (pageSize <= 0) return "";
            int currentPage = page == null || Value(page) == null ? 1 : Math.Max(1, System.Convert.ToInt32(Value(page), CultureInfo.InvariantCulture));
            return " LIMIT " + ProcedureCall.Arg(pageSize, args) + " OFFSET " + ProcedureCall.Arg((long)(currentPage - 1) * pageSize, args);
        }

        private static DataTable Insert(ProcedureCall call, Table table)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (DbParameter parameter in Inputs(call))
                if (!table.IsUnsetIdentity(Name(parameter), Value(parameter))) values[Name(parameter)] = Value(parameter);
            long key = call.Insert(table.Name, values);
            List<DbParameter> outputs = call.Parameters.Where(p => p.Direction == ParameterDirection.Output || p.Direction == ParameterDirection.InputOutput).ToList();
            foreach (DbParameter output in outputs)
                if (outputs.Count == 1 || (table.Key != null && SameName(output.ParameterName, table.Key.Name)))
                    call.SetOutput(output.ParameterName, key);
            return null;
        }

        private static DataTable Update(ProcedureCall call, Table table)
        {
            List<object> args = new List<object>();
            string where = KeyWhere(table, name => call[name], args);
            if (where == null) throw Errors.NotFound(call.Name, "no value for the key " + KeyNames(table) + " of " + table.Name);
            List<string> sets = new List<string>();
            foreach (DbParameter parameter in Inputs(call))
            {
                Column column = table.Find(Name(parameter));
                if (column == null || table.Keys.Contains(column)) continue;
                args.Add(Convert(Value(parameter), column, Name(parameter)));
                sets.Add("[" + column.Name + "] = @p" + (args.Count - 1));
            }
            if (sets.Count == 0) sets.Add("[" + table.Keys[0].Name + "] = [" + table.Keys[0].Name + "]");
            if (call.Execute("UPDATE [" + table.Name + "] SET " + string.Join(", ", sets) + " WHERE " + where, args.ToArray()) == 0)
                throw call.ConcurrencyError(table.Name + " " + string.Join(", ", table.Keys.Select(k => call[k.Name]))
                    + " was not found: it was deleted or its key is wrong.");
            return null;
        }

        private static DataTable Delete(ProcedureCall call, Table table, bool byKey)
        {
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            foreach (DbParameter parameter in Inputs(call))
            {
                string condition = Condition(call, table, parameter, args, false);
                if (condition != null) where.Add(condition);
                else if (!byKey) throw Errors.NotAParameter(call.Name, Name(parameter));
            }
            if (where.Count == 0) throw Errors.NotFound(call.Name, "no parameter names a column of " + table.Name);
            if (call.Execute("DELETE FROM [" + table.Name + "] WHERE " + string.Join(" AND ", where), args.ToArray()) == 0 && byKey)
                throw call.ConcurrencyError(table.Name + " was not found: it was deleted already or its key is wrong.");
            if (call.RowsAffected < 0) call.RowsAffected = 0;
            return null;
        }

        private static DataTable Batch(ProcedureCall call, Table table, string verb)
        {
            DbParameter xml = call.Parameters.FirstOrDefault(p => Name(p).IndexOf("xml", StringComparison.OrdinalIgnoreCase) >= 0)
                ?? call.Parameters.FirstOrDefault();
            List<Dictionary<string, string>> rows;
            try { rows = ProcedureCall.XmlRows(xml == null ? null : Value(xml) as string); }
            catch (System.Xml.XmlException ex) { throw Errors.Create(9400, 1, "XML parsing: " + ex.Message, call.Name); }
            DataTable result = null;
            foreach (Dictionary<string, string> row in rows)
            {
                List<object> keyArgs = new List<object>();
                string where = KeyWhere(table, name => row.TryGetValue(name, out string v) ? v : null, keyArgs);
                string select = "SELECT *, '{0}' AS ActionRequired FROM [" + table.Name + "] WHERE ";
                string action;
                row.TryGetValue("ActionRequired", out action);
                if (string.IsNullOrWhiteSpace(action))
                    action = verb.StartsWith("Delete") ? "D" : verb == "ProcessMany" || verb == "InsertAndUpdate"
                        ? (where != null && call.Query("SELECT 1 FROM [" + table.Name + "] WHERE " + where, keyArgs.ToArray()).Rows.Count > 0 ? "U" : "I")
                        : verb.Substring(0, 1);
                char kind = char.ToUpperInvariant(action.Trim()[0]);
                string actionName = kind == 'I' ? "Insert" : kind == 'U' ? "Update" : kind == 'D' ? "Delete" : null;
                if (actionName == null) throw call.ValidationError(xml.ParameterName, "ActionRequired must be Insert, Update or Delete, not '" + action + "'.");
                if (kind != 'I' && where == null) throw call.ValidationError(xml.ParameterName, actionName + " needs " + KeyNames(table) + ".");
                select = string.Format(select, actionName);
                DataTable now;
                if (kind == 'I')
                {
                    call.Insert(table.Name, row.Where(p => !table.IsUnsetIdentity(p.Key, p.Value))
                        .ToDictionary(p => p.Key, p => (object)p.Value, StringComparer.OrdinalIgnoreCase));
                    now = call.Query(select + "rowid = last_insert_rowid()");
                }
                else
                {
                    now = call.Query(select + where, keyArgs.ToArray());
                    if (now.Rows.Count == 0)
                        throw call.ConcurrencyError(table.Name + " " + string.Join(", ", keyArgs) + " was not found: it was deleted or its key is wrong.");
                    if (kind == 'D') call.Execute("DELETE FROM [" + table.Name + "] WHERE " + where, keyArgs.ToArray());
                    else
                    {
                        List<object> args = new List<object>(keyArgs);
                        List<string> sets = new List<string>();
                        foreach (KeyValuePair<string, string> pair in row)
                        {
                            Column column = table.Find(pair.Key);
                            if (column == null || table.Keys.Contains(column)) continue;
                            args.Add(Convert(pair.Value, column, pair.Key));
                            sets.Add("[" + column.Name + "] = @p" + (args.Count - 1));
                        }
                        if (sets.Count > 0) call.Execute("UPDATE [" + table.Name + "] SET " + string.Join(", ", sets) + " WHERE " + where, args.ToArray());
                        now = call.Query(select + where, keyArgs.ToArray());
                    }
                }
                if (result == null) result = now.Clone();
                foreach (DataRow r in now.Rows) result.ImportRow(r);
            }
            return result ?? call.Query("SELECT *, '' AS ActionRequired FROM [" + table.Name + "] WHERE 0");
        }
    }
}
