/*
 * Runs SQL text against a named Enterprise Library database and copies the results into ILSql
 * objects, or runs a JSON search procedure and returns its text. DoSearchWithTransaction opens its
 * own connection and read-uncommitted transaction when none is given, and otherwise runs inside
 * the caller's transaction. DoSearch runs with or without the caller's transaction. In both, a
 * null field array means the statement is executed as a non-query and one ILSql built from the
 * affected-row count is appended; otherwise one ILSql per row is appended. Every command takes its
 * timeout from the CommandTimeOut app setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Configuration;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ILSqlRepository.
    /// SQLStatement can be a normal SQL text or a SP.
    /// </summary>
    public class ILSqlRepository
    {
        private string databaseName;

        /// <summary>
        /// Created once in the constructor from the configured database name and reused by every
        /// call.
        /// </summary>
        private Database db;

        /// <summary>
        /// Read from configuration on every access, so a changed setting applies to the next
        /// command. A missing or empty setting gives 120 seconds, and "45" gives 45. Text that does
        /// not parse leaves TryParse at 0, which is replaced by 120, as is an explicit "0".
        /// </summary>
        private int iCommandTimeOut
        {
            get
            {
                int commandTimeOut = 0;
                string configuredTimeOut = ConfigurationManager.AppSettings.Get("CommandTimeOut");
                if (string.IsNullOrEmpty(configuredTimeOut))
                    commandTimeOut = 120;
                else
                    int.TryParse(configuredTimeOut, out commandTimeOut);

                if (commandTimeOut == 0)
                    commandTimeOut = 120;

                return commandTimeOut;
            }
        }

        public ILSqlRepository(string dbName)
        {
            databaseName = dbName;
            // CreateDatabase resolves the name against the application's data configuration, so an
            // unknown name fails here rather than on the first query.
            db = DatabaseFactory.CreateDatabase(databaseName);
        }

        private DbConnection GetDBConnection()
        {
            return db.CreateConnection();
        }

        public void DoSearchWithTransaction(ref List<ILSql> objList, string sqlStatement, ref string[] SearchFields, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
            {
                using (var dbConnection = GetDBConnection())
                {
                    if (dbConnection.State == ConnectionState.Closed)
                        dbConnection.Open();

                    // ReadUncommitted lets the statement read rows that other transactions have
                    // changed but not committed, without waiting on their locks. Only the
                    // non-query branch commits. The reader branch leaves the transaction to be
                    // rolled back when this using block disposes it.
                    using (dbTransaction = dbConnection.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted))
                    {
                        using (var dbCommand = db.GetSqlStringCommand(sqlStatement))
                        {
                            // increase time out time.
                            dbCommand.CommandTimeout = iCommandTimeOut;

                            if (SearchFields == null)
                            {
                                int ireturn = this.db.ExecuteNonQuery(dbCommand, dbTransaction);
                                // The commit comes before the result is added, so the count is
                                // appended only after the change is committed; if the commit
                                // throws, nothing is appended.
                                dbTransaction.Commit();
                                objList.Add(new ILSql(ireturn));
                            }
                            else
                            {
                                // Only the array's length is used. Columns 0 to length-1 are read
                                // by position, whatever names the array holds, so the result must
                                // have at least that many columns.
                                int SearchFieldsCount = SearchFields.Length;
                                using (IDataReader dataReader = db.ExecuteReader(dbCommand, dbTransaction))
                                {
                                    while (dataReader.Read())
                                    {
                                        // Each row gets a fresh array, and database nulls are left
                                        // as null entries rather than DBNull.
                                        object[] searchItem = new Object[SearchFieldsCount];

                                        for (int i = 0; i < SearchFieldsCount; i++)
                                            if (!dataReader.IsDBNull(i))
                                                searchItem[i] = dataReader.GetValue(i);

                                        objList.Add(new ILSql(searchItem));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With a caller's transaction, this branch neither commits nor disposes it; the
                // caller controls its outcome and the connection it belongs to.
                using (var dbCommand = db.GetSqlStringCommand(sqlStatement))
                {
                    // increase time out time.
                    dbCommand.CommandTimeout = iCommandTimeOut;

                    if (SearchFields == null)
                    {
                        int ireturn = this.db.ExecuteNonQuery(dbCommand, dbTransaction);
                        objList.Add(new ILSql(ireturn));
                    }
                    else
                    {
                        int SearchFieldsCount = SearchFields.Length;
                        using (IDataReader dataReader = db.ExecuteReader(dbCommand, dbTransaction))
                        {
                            while (dataReader.Read())
                            {
                                object[] searchItem = new Object[SearchFieldsCount];

                                for (int i = 0; i < SearchFieldsCount; i++)
                                    if (!dataReader.IsDBNull(i))
                                        searchItem[i] = dataReader.GetValue(i);

                                objList.Add(new ILSql(searchItem));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles rows and non-queries the same way as DoSearchWithTransaction. Without a caller's
        /// transaction it starts no transaction of its own, and the database object manages the
        /// connection for each call.
        /// </summary>
        public void DoSearch(ref List<ILSql> objList
            , string sqlStatement
            , ref string[] SearchFields
            , DbTransaction dbTransaction = null)
        {
            using (var dbCommand = db.GetSqlStringCommand(sqlStatement))
            {
                // increase time out time.
                dbCommand.CommandTimeout = iCommandTimeOut;

                if (SearchFields == null)
                {
                    if (dbTransaction == null)
                    {
                        int ireturn = this.db.ExecuteNonQuery(dbCommand);
                        objList.Add(new ILSql(ireturn));
                    }
                    else
                    {
                        int ireturn = this.db.ExecuteNonQuery(dbCommand, dbTransaction);
                        objList.Add(new ILSql(ireturn));
                    }
                }
                else
                {
                    int SearchFieldsCount = SearchFields.Length;
                    //We Need To Keep The Transaction
                    if (dbTransaction == null)
                    {
                        using (IDataReader dataReader = db.ExecuteReader(dbCommand))
                        {
                            while (dataReader.Read())
                            {
                                object[] searchItem = new Object[SearchFieldsCount];

                                for (int i = 0; i < SearchFieldsCount; i++)
                                    if (!dataReader.IsDBNull(i))
                                        searchItem[i] = dataReader.GetValue(i);

                                objList.Add(new ILSql(searchItem));
                            }
                        }
                    }
                    else
                    {
                        using (IDataReader dataReader = db.ExecuteReader(dbCommand, dbTransaction))
                        {
                            while (dataReader.Read())
                            {
                                object[] searchItem = new Object[SearchFieldsCount];

                                for (int i = 0; i < SearchFieldsCount; i++)
                                    if (!dataReader.IsDBNull(i))
                                        searchItem[i] = dataReader.GetValue(i);

                                objList.Add(new ILSql(searchItem));
                            }
                        }
                    }
                }
            }
        }
        public string DoSearch(string jsonQuery)
        {
            StringBuilder sb = new StringBuilder();
            // The JSON text is bound as the queryString parameter instead of being spliced into
            // the statement text.
            string fullQuery = "exec dbo.GetSearchByJson @queryString = @queryString";
            using (DbCommand command = db.GetSqlStringCommand(fullQuery))
            {
                db.AddInParameter(command, "queryString", DbType.String, jsonQuery);
                command.CommandTimeout = iCommandTimeOut;
                using (IDataReader dataReader = db.ExecuteReader(command))
                {
                    // Each row's first column is appended in order and nulls are skipped, so a
                    // result spread over several rows comes back as one string. No rows give an
                    // empty string.
                    while (dataReader.Read())
                    {
                        if (!dataReader.IsDBNull(0))
                        {
                            sb.Append(dataReader.GetString(0));
                        }
                    }
                }
            }
            return sb.ToString();
        }
    }
}
