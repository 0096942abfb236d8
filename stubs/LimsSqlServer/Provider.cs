// Stand-in for SQL Server holding the LIMS database: the ADO.NET provider (factory, connection, command,
// parameter and collection, transaction, data reader). The database lives in a SQLite file named by the
// connection string ("Data Source=<file>.db"); stored procedures run in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace LimsSqlServer
{
    /// <summary>The provider factory; register it with DbProviderFactories.RegisterFactory("LimsSqlServer", Instance).</summary>
    public sealed class LimsSqlServerFactory : DbProviderFactory
    {
        public static readonly LimsSqlServerFactory Instance = new LimsSqlServerFactory();
        private LimsSqlServerFactory() { }
        public override DbConnection CreateConnection() { return new LimsConnection(); }
        public override DbCommand CreateCommand() { return new LimsCommand(); }
        public override DbParameter CreateParameter() { return new LimsParameter(); }
    }

    public sealed class LimsConnection : DbConnection
    {
        private string connectionString = "";
        internal SqliteConnection Sqlite;
        internal LimsTransaction Transaction;

        public LimsConnection() { }

        public override string ConnectionString { get { return connectionString; } set { connectionString = value ?? ""; } }
        /// <summary>
        /// Always "LIMS", whatever the connection string names, whereas SqlConnection reports the
        /// database the connection is actually using.
        /// </summary>
        public override string Database { get { return "LIMS"; } }
        public override string DataSource { get { return new SqliteConnectionStringBuilder(connectionString).DataSource; } }
        public override string ServerVersion { get { return "LimsSqlServer over SQLite " + (Sqlite != null ? Sqlite.ServerVersion : ""); } }
        public override ConnectionState State { get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; } }
        /// <summary>
        /// Empty body, so the database never changes; SqlConnection.ChangeDatabase switches the
        /// open connection to the named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { }

        public override void Open()
        {
            if (Sqlite != null) throw new InvalidOperationException("The connection is already open.");
            // A file deleted since it was last opened must not be reached again through a pooled connection.
            string file = new SqliteConnectionStringBuilder(connectionString).DataSource;
            if (file.Length > 0 && file != ":memory:" && !System.IO.File.Exists(file)) SqliteConnection.ClearAllPools();
            SqliteConnection connection = new SqliteConnection(connectionString);
            try
            {
                connection.Open();
                Schema.Ensure(connection);
            }
            catch (SqliteException ex) { connection.Dispose(); throw Errors.FromSqlite(ex); }
            Sqlite = connection;
        }

        public override void Close()
        {
            if (Transaction != null) Transaction.Rollback();
            if (Sqlite != null) Sqlite.Dispose();
            Sqlite = null;
        }

        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Sqlite == null) throw new InvalidOperationException("BeginTransaction requires an open connection.");
            if (Transaction != null) throw new InvalidOperationException("The connection already has a transaction.");
            // Any isolation level is accepted (the repositories ask for ReadUncommitted); SQLite runs it serializable.
            Transaction = new LimsTransaction(this, isolationLevel, Sqlite.BeginTransaction(true));
            return Transaction;
        }

        protected override DbCommand CreateDbCommand() { return new LimsCommand { Connection = this }; }
    }

    public sealed class LimsTransaction : DbTransaction
    {
        private readonly LimsConnection connection;
        private readonly IsolationLevel isolationLevel;
        internal SqliteTransaction Sqlite;

        internal LimsTransaction(LimsConnection connection, IsolationLevel isolationLevel, SqliteTransaction sqlite)
        {
            this.connection = connection; this.isolationLevel = isolationLevel; Sqlite = sqlite;
        }

        protected override DbConnection DbConnection { get { return Sqlite == null ? null : connection; } }
        public override IsolationLevel IsolationLevel { get { return isolationLevel; } }
        public override void Commit() { End(true); }
        public override void Rollback() { End(false); }
        protected override void Dispose(bool disposing) { if (disposing && Sqlite != null) End(false); base.Dispose(disposing); }

        private void End(bool commit)
        {
            if (Sqlite == null) throw new InvalidOperationException("The transaction has completed; it is no longer usable.");
            if (commit) Sqlite.Commit(); else Sqlite.Rollback();
            Sqlite.Dispose();
            Sqlite = null;
            connection.Transaction = null;
        }
    }

    public sealed class LimsParameter : DbParameter
    {
        private string name = "";
        private object value;
        public LimsParameter() { }
        public LimsParameter(string name, object value) { ParameterName = name; Value = value; }
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get { return name; } set { name = value ?? ""; } }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get { return value; } set { this.value = value; } }
        public override byte Precision { get; set; }
        public override byte Scale { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    /// <summary>Takes any DbParameter (the factories add System.Data.SqlClient.SqlParameter too).</summary>
    public sealed class LimsParameterCollection : DbParameterCollection
    {
        internal readonly List<DbParameter> Items = new List<DbParameter>();

        public override int Count { get { return Items.Count; } }
        public override object SyncRoot { get { return Items; } }
        public override int Add(object value) { Items.Add((DbParameter)value); return Items.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { Items.Clear(); }
        public override bool Contains(object value) { return Items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
        public override int IndexOf(object value) { return Items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName)
        {
            return Items.FindIndex(p => Engine.SameName(p.ParameterName, parameterName));
        }
        public override void Insert(int index, object value) { Items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { Items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { Items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return Items[index]; }
        protected override DbParameter GetParameter(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0) throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            return Items[index];
        }
        protected override void SetParameter(int index, DbParameter value) { Items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { Items[IndexOf(parameterName)] = value; }
    }

    public sealed class LimsCommand : DbCommand
    {
        private readonly LimsParameterCollection parameters = new LimsParameterCollection();
        private LimsConnection connection;
        private LimsTransaction transaction;

        public override string CommandText { get; set; } = "";
        /// <summary>
        /// Never passed on by Run, so no command here times out; SqlCommand stops a command that
        /// runs past this many seconds.
        /// </summary>
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (LimsConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = (LimsTransaction)value; } }
        /// <summary>
        /// Cancel does nothing in this stub, whereas SqlCommand.Cancel tries to stop a command that
        /// is running.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new LimsParameter(); }

        private List<DataTable> Run(out int recordsAffected)
        {
            if (connection == null || connection.Sqlite == null)
                throw new InvalidOperationException("The command needs an open connection.");
            // The connection's open transaction is used whether or not the command's Transaction
            // property is set. SqlCommand instead throws InvalidOperationException when its
            // connection has a pending transaction that the command was not given.
            SqliteTransaction sqliteTransaction = connection.Transaction == null ? null : connection.Transaction.Sqlite;
            return Engine.Execute(connection.Sqlite, sqliteTransaction, CommandType, CommandText, parameters.Items, out recordsAffected);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            int recordsAffected;
            List<DataTable> results = Run(out recordsAffected);
            // Every result set is already read into memory by Engine.Execute before the reader
            // exists, so RecordsAffected is final at once and any error is thrown here rather than
            // during Read or NextResult; SqlDataReader streams rows from the server as they are
            // read.
            return new LimsDataReader(results, recordsAffected, (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
        }

        public override int ExecuteNonQuery()
        {
            int recordsAffected;
            Run(out recordsAffected);
            return recordsAffected;
        }

        public override object ExecuteScalar()
        {
            int recordsAffected;
            DataTable first = Run(out recordsAffected).FirstOrDefault(t => t.Columns.Count > 0);
            return first == null || first.Rows.Count == 0 ? null : first.Rows[0][0];
        }
    }

    /// <summary>Reads the result sets of a command; each value comes as the CLR type of its column's SQL Server type.</summary>
    public sealed class LimsDataReader : DbDataReader
    {
        private readonly List<DataTable> results;
        private readonly int recordsAffected;
        private LimsConnection ownedConnection;
        private int resultIndex;
        private int rowIndex = -1;
        private bool closed;

        internal LimsDataReader(List<DataTable> results, int recordsAffected, LimsConnection ownedConnection)
        {
            this.results = results; this.recordsAffected = recordsAffected; this.ownedConnection = ownedConnection;
        }

        private DataTable Current { get { return resultIndex < results.Count ? results[resultIndex] : null; } }
        private DataRow Row
        {
            get
            {
                if (closed || Current == null || rowIndex < 0 || rowIndex >= Current.Rows.Count)
                    throw new InvalidOperationException("Invalid attempt to read when no data is present.");
                return Current.Rows[rowIndex];
            }
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return Current == null ? 0 : Current.Columns.Count; } }
        public override bool HasRows { get { return Current != null && Current.Rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return recordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read()
        {
            if (closed || Current == null) return false;
            if (rowIndex < Current.Rows.Count) rowIndex++;
            return rowIndex < Current.Rows.Count;
        }

        public override bool NextResult()
        {
            if (closed || resultIndex >= results.Count) return false;
            resultIndex++;
            rowIndex = -1;
            return resultIndex < results.Count;
        }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            if (ownedConnection != null) ownedConnection.Close();
            ownedConnection = null;
        }

        public override string GetName(int ordinal) { return Current.Columns[ordinal].ColumnName; }

        public override int GetOrdinal(string name)
        {
            DataTable table = Current;
            if (table != null)
            {
                // Surrounding square brackets are stripped before matching, so "[Name]" finds
                // column Name; SqlDataReader.GetOrdinal matches the name as given.
                string wanted = name.Trim('[', ']');
                foreach (DataColumn column in table.Columns)
                    if (column.ColumnName == wanted) return column.Ordinal;
                foreach (DataColumn column in table.Columns)
                    if (string.Equals(column.ColumnName, wanted, StringComparison.OrdinalIgnoreCase)) return column.Ordinal;
            }
            throw new IndexOutOfRangeException(name);
        }

        public override Type GetFieldType(int ordinal) { return Current.Columns[ordinal].DataType; }
        public override string GetDataTypeName(int ordinal) { return Schema.SqlTypeName(Current.Columns[ordinal]); }
        public override object GetValue(int ordinal) { return Row[ordinal]; }
        public override bool IsDBNull(int ordinal) { return Row[ordinal] is DBNull; }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++) values[i] = GetValue(i);
            return count;
        }

        private T Get<T>(int ordinal)
        {
            object value = GetValue(ordinal);
            if (value is T typed) return typed;
            if (value is DBNull) throw new InvalidCastException("Data is Null. This method or property cannot be called on Null values.");
            throw new InvalidCastException("Unable to cast object of type '" + value.GetType() + "' to type '" + typeof(T) + "'.");
        }

        public override bool GetBoolean(int ordinal) { return Get<bool>(ordinal); }
        public override byte GetByte(int ordinal) { return Get<byte>(ordinal); }
        /// <summary>
        /// Returns the first character of a string column and throws IndexOutOfRangeException on an
        /// empty string; SqlDataReader.GetChar does not support this and throws
        /// NotSupportedException.
        /// </summary>
        public override char GetChar(int ordinal) { return Get<string>(ordinal)[0]; }
        public override DateTime GetDateTime(int ordinal) { return Get<DateTime>(ordinal); }
        public override decimal GetDecimal(int ordinal) { return Get<decimal>(ordinal); }
        public override double GetDouble(int ordinal) { return Get<double>(ordinal); }
        public override float GetFloat(int ordinal) { return Get<float>(ordinal); }
        public override Guid GetGuid(int ordinal) { return Get<Guid>(ordinal); }
        public override short GetInt16(int ordinal) { return Get<short>(ordinal); }
        public override int GetInt32(int ordinal) { return Get<int>(ordinal); }
        public override long GetInt64(int ordinal) { return Get<long>(ordinal); }
        public override string GetString(int ordinal) { return Get<string>(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = Get<byte[]>(ordinal);
            if (buffer == null) return data.Length;
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = Get<string>(ordinal);
            if (buffer == null) return data.Length;
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, false); }
        public override DataTable GetSchemaTable()
        {
            if (Current == null) return null;
            using (DataTableReader reader = Current.CreateDataReader()) return reader.GetSchemaTable();
        }
    }
}
