// Part of the stand-in for SQL Server holding the LIMS database (see Engine.cs). The contract that the
// procedures written by hand (Procedures/*.cs) are written against, and its implementation.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

namespace LimsSqlServer
{
    /// <summary>Marks a static method DataTable M(ProcedureCall call) as the stand-in's body for a stored procedure.
    /// The name is matched whatever its case, with "dbo." and brackets taken off.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ProcedureAttribute : Attribute
    {
        public ProcedureAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>One call of a stored procedure on the stand-in: its parameters, and the SQLite database it runs on
    /// (inside the caller's transaction, if any). A procedure returns its result set as a DataTable (null for none);
    /// to return several, put them in one DataSet and return its first table.</summary>
    public sealed class ProcedureCall
    {
        internal readonly SqliteConnection Connection;
        internal readonly SqliteTransaction Transaction;
        internal readonly IList<DbParameter> Parameters;
        internal readonly string Name;
        internal int RowsAffected = -1;

        internal ProcedureCall(SqliteConnection connection, SqliteTransaction transaction, string name, IList<DbParameter> parameters)
        {
            Connection = connection; Transaction = transaction; Name = name; Parameters = parameters;
        }

        internal DbParameter Find(string parameterName)
        {
            return Parameters.FirstOrDefault(p => Engine.SameName(p.ParameterName, parameterName));
        }

        /// <summary>The input's value, null when missing or DBNull; name matched whatever its case, '@' ignored.</summary>
        public object this[string parameterName]
        {
            get
            {
                DbParameter parameter = Find(parameterName);
                return parameter == null || parameter.Value is DBNull ? null : parameter.Value;
            }
        }

        /// <summary>"@pN" for the value, which is appended to args (the arguments of Query and Execute).</summary>
        public static string Arg(object value, List<object> args)
        {
            args.Add(value);
            return "@p" + (args.Count - 1);
        }

        /// <summary>"(@pN, ...)" for the values, which are appended to args; "(NULL)" for none.</summary>
        public static string In(IEnumerable<object> values, List<object> args)
        {
            List<string> names = values.Select(v => Arg(v, args)).ToList();
            return names.Count == 0 ? "(NULL)" : "(" + string.Join(", ", names) + ")";
        }

        /// <summary>The command carries that parameter.</summary>
        public bool Has(string parameterName) { return Find(parameterName) != null; }

        /// <summary>Sets an output parameter, converted to the CLR type of its DbType.</summary>
        public void SetOutput(string parameterName, object value)
        {
            DbParameter parameter = Find(parameterName);
            if (parameter == null) return;
            Type type = Schema.ClrType(parameter.DbType);
            parameter.Value = value == null || value is DBNull ? DBNull.Value : Schema.ToClr(value, type ?? value.GetType());
        }

        /// <summary>SQLite SQL, args bound to @p0, @p1, ...; columns typed by the schema.</summary>
        public DataTable Query(string sql, params object[] args)
        {
            using (SqliteCommand command = Command(sql, args))
            using (SqliteDataReader reader = Engine.Guard(() => command.ExecuteReader()))
                return Engine.Guard(() => Engine.Load(reader));
        }

        public int Execute(string sql, params object[] args)
        {
            using (SqliteCommand command = Command(sql, args))
            {
                int count = Engine.Guard(() => command.ExecuteNonQuery());
                RowsAffected = Math.Max(RowsAffected, 0) + count;
                return count;
            }
        }

        internal SqliteCommand Command(string sql, object[] args)
        {
            SqliteCommand command = Connection.CreateCommand();
            command.Transaction = Transaction;
            command.CommandText = sql;
            for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("@p" + i, Schema.ToDb(args[i]));
            return command;
        }

        /// <summary>Inserts a row (names that are no column of the table are passed over); generates the key
        /// {table}ID when it is not given. Returns the new key (the rowid when the table has no key column).</summary>
        public long Insert(string table, IDictionary<string, object> values)
        {
            Table t = Schema.Get(table);
            List<string> names = new List<string>();
            List<object> args = new List<object>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                Column column = t.Find(pair.Key);
                if (column == null || names.Contains(column.Name)) continue;
                object value = Engine.Convert(pair.Value, column, pair.Key);
                if (column == t.Key && value is DBNull) continue;
                names.Add(column.Name);
                args.Add(value);
            }
            object key = null;
            if (t.Key != null && !names.Contains(t.Key.Name))
            {
                key = t.Key.ClrType == typeof(Guid) ? Guid.NewGuid()
                    : t.Key.ClrType == typeof(string) ? Guid.NewGuid().ToString()
                    : Query("SELECT COALESCE(MAX([" + t.Key.Name + "]), 0) + 1 FROM [" + t.Name + "]").Rows[0][0];
                names.Add(t.Key.Name);
                args.Add(Schema.ToClr(key, t.Key.ClrType));
            }
            Execute(names.Count == 0 ? "INSERT INTO [" + t.Name + "] DEFAULT VALUES"
                : "INSERT INTO [" + t.Name + "] (" + string.Join(", ", names.Select(n => "[" + n + "]")) + ") VALUES ("
                  + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")", args.ToArray());
            object rowid = Query("SELECT last_insert_rowid()").Rows[0][0];
            if (t.Key != null && t.Key.ClrType != typeof(Guid) && t.Key.ClrType != typeof(string))
                return System.Convert.ToInt64(Query("SELECT [" + t.Key.Name + "] FROM [" + t.Name + "] WHERE rowid = @p0", rowid).Rows[0][0]);
            return System.Convert.ToInt64(rowid);
        }

        /// <summary>Runs another procedure in the same transaction.</summary>
        public DataTable Call(string procedure, IDictionary<string, object> parameters)
        {
            List<DbParameter> list = parameters.Select(p => (DbParameter)new LimsParameter(p.Key, p.Value ?? DBNull.Value)).ToList();
            ProcedureCall call = new ProcedureCall(Connection, Transaction, procedure, list);
            DataTable result = Engine.Run(call);
            if (call.RowsAffected > 0) RowsAffected = Math.Max(RowsAffected, 0) + call.RowsAffected;
            return result;
        }

        /// <summary>SqlException 50000 state 1 "parameterName:message" (RAISERROR of a validation failure).</summary>
        public Exception ValidationError(string parameterName, string message)
        {
            return Errors.Create(50000, 1, parameterName + ":" + message, Name);
        }

        /// <summary>SqlException 50000 state 2 (the row to change or remove is not there).</summary>
        public Exception ConcurrencyError(string message)
        {
            return Errors.Create(50000, 2, message, Name);
        }

        /// <summary>One dictionary a row element (each child element of the root): its attributes and the values of its
        /// child elements, by name whatever the case.</summary>
        public static List<Dictionary<string, string>> XmlRows(string xml)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            if (string.IsNullOrWhiteSpace(xml)) return rows;
            XElement root = XElement.Parse(xml);
            foreach (XElement element in root.Elements())
            {
                Dictionary<string, string> row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (XAttribute attribute in element.Attributes()) row[attribute.Name.LocalName] = attribute.Value;
                foreach (XElement child in element.Elements()) row[child.Name.LocalName] = child.Value;
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>Ids from a comma-separated list, a JSON array (of values, or of objects: their values) or an XML list
        /// (the text of each element that has no child element, comma-separated or not, else its attributes' values).</summary>
        public static List<string> ListValues(string text)
        {
            List<string> values = new List<string>();
            if (string.IsNullOrWhiteSpace(text)) return values;
            text = text.Trim();
            if (text.StartsWith("["))
            {
                foreach (JsonElement item in JsonDocument.Parse(text).RootElement.EnumerateArray())
                {
                    if (item.ValueKind == JsonValueKind.Object) values.AddRange(item.EnumerateObject().Select(p => p.Value.ToString()));
                    else values.Add(item.ToString());
                }
            }
            else if (text.StartsWith("<"))
            {
                foreach (XElement element in XElement.Parse(text).DescendantsAndSelf().Where(e => !e.HasElements))
                {
                    if (element.Value.Trim().Length > 0) values.AddRange(element.Value.Split(',').Select(v => v.Trim()).Where(v => v.Length > 0));
                    else values.AddRange(element.Attributes().Select(a => a.Value));
                }
            }
            else values.AddRange(text.Split(',').Select(v => v.Trim()).Where(v => v.Length > 0));
            return values;
        }
    }
}
