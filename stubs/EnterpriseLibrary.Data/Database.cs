// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data (Enterprise Library Data block), which no
// package registry serves. Own code written from the DAL's calls: only the members src/ uses, doing
// what their names say over whatever ADO.NET provider the configuration names.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>Creates a <see cref="Database"/> from the connectionStrings entry of the given name.</summary>
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new InvalidOperationException("The database \"" + name + "\" is not configured in connectionStrings.");
            DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
            return new Database(settings.ConnectionString, factory);
        }
    }

    /// <summary>A database reached through an ADO.NET provider factory and a connection string.</summary>
    public class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory factory;

        internal Database(string connectionString, DbProviderFactory factory)
        {
            this.connectionString = connectionString;
            this.factory = factory;
        }

        public DbConnection CreateConnection()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = storedProcedureName;
            return command;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, true, 0, 0, null, DataRowVersion.Default, null);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, true, 0, 0, null, DataRowVersion.Default, value);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, size, ParameterDirection.Output, true, 0, 0, null, DataRowVersion.Default, DBNull.Value);
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction,
                                 string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            AddParameter(command, name, dbType, 0, direction, true, 0, 0, sourceColumn, sourceVersion, value);
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction,
                                 bool nullable, byte precision, byte scale, string sourceColumn,
                                 DataRowVersion sourceVersion, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Size = size;
            parameter.Direction = direction;
            parameter.IsNullable = nullable;
            parameter.Precision = precision;
            parameter.Scale = scale;
            parameter.SourceColumn = sourceColumn ?? string.Empty;
            parameter.SourceVersion = sourceVersion;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>Finds the parameter whatever the case of its name, as SqlClient does.</summary>
        public object GetParameterValue(DbCommand command, string name)
        {
            foreach (DbParameter parameter in command.Parameters)
            {
                if (string.Equals(parameter.ParameterName.TrimStart('@'), name.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
                    return parameter.Value;
            }
            // A name that is not on the command gives an ArgumentException in this stub, whereas
            // Enterprise Library reads the value through the command's parameter collection
            // indexer, which with SqlClient throws IndexOutOfRangeException for a missing name.
            throw new ArgumentException("No parameter named \"" + name + "\" on the command.", "name");
        }

        public IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            try
            {
                connection.Open();
                command.Connection = connection;
                // The reader owns the connection and closes it when it is disposed.
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            Enlist(command, transaction);
            return command.ExecuteReader();
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                return command.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            Enlist(command, transaction);
            return command.ExecuteNonQuery();
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                return Fill(command);
            }
        }

        public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
        {
            Enlist(command, transaction);
            return Fill(command);
        }

        private static void Enlist(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
        }

        private static DataSet Fill(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            using (DbDataReader reader = command.ExecuteReader())
            {
                // DataTable.Load moves the reader on to its next result set and closes it after the last.
                while (!reader.IsClosed)
                {
                    DataTable table = new DataTable("Table" + (dataSet.Tables.Count == 0 ? "" : dataSet.Tables.Count.ToString()));
                    table.Load(reader);
                    dataSet.Tables.Add(table);
                }
            }
            return dataSet;
        }
    }
}
