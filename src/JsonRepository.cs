/*
 * Runs JSON-driven stored procedures and returns their results as text. An instance binds to one
 * configured database at construction. Each method builds its command through a selection factory,
 * takes the timeout from iCommandTimeOut, and runs the command either standalone or on a caller's
 * transaction. All but DoGenericMutipleSearch collect the first column of each row into a list;
 * DoGenericMutipleSearch instead loads every result set and joins each table into one string. When
 * given no transaction, the WithTransaction variants open their own connection and read at
 * ReadUncommitted isolation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Configuration;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JsonRepository
    {
        #region Member Variables
        private string databaseName;
        /// <summary>
        /// Created once in the constructor and shared by every method; all commands are built
        /// against it and run through it.
        /// </summary>
        private Database db;
        #endregion
        #region Public Methods

        #region Constructor
        /// <summary>
        /// DatabaseFactory.CreateDatabase resolves dbName from configuration, so an unknown name
        /// fails here rather than on the first query.
        /// </summary>
        public JsonRepository(string dbName)
        {
            databaseName = dbName;
            db = DatabaseFactory.CreateDatabase(databaseName);
        }
        #endregion
        /// <summary>
        /// Computed on each access from the CommandTimeOut app setting, in seconds. A missing or
        /// empty setting gives 60; any other value is parsed.
        /// </summary>
        private int iCommandTimeOut
        {
            get
            {
                int iTimeOut = 0;
                String sAppTimeOut = ConfigurationManager.AppSettings.Get("CommandTimeOut");
                if (String.IsNullOrEmpty(sAppTimeOut))
                {
                    iTimeOut = 60;
                }
                else
                {
                    Int32.TryParse(sAppTimeOut, out iTimeOut);
                }
                // TryParse writes 0 on failure, so an unparsable value such as "abc" reaches this
                // check as 0 and becomes 60, the same as "0". "45" gives 45. A negative value is
                // not caught and is passed on as is.
                if (iTimeOut == 0)
                {
                    iTimeOut = 60;
                }
                return iTimeOut;
            }
        }

        /// <summary>
        /// Returns a new, unopened connection that the caller opens and disposes. The
        /// WithTransaction methods use it when no transaction is supplied.
        /// </summary>
        private DbConnection GetDBConnection()
        {
            return db.CreateConnection();
        }

        /// <summary>
        /// Retrieves the search results for the given Json query.
        /// </summary>        
        /// <returns>Collection of retrieved results.</returns>
        public IList<String> DoSearchWithTransaction(String jsonQuery, DbTransaction dbTransaction = null)
        {
            List<String> results = new List<String>();

            var identity = new GetJsonSearchSelectionFactory();
            // With no transaction supplied, the method owns the whole connection: it opens one and
            // begins a ReadUncommitted transaction on it. Reassigning the parameter does not
            // affect the caller's variable.
            if (dbTransaction == null)
            {
                using (DbConnection dbConnection = GetDBConnection())
                {
                    if (dbConnection.State == ConnectionState.Closed)
                    {
                        dbConnection.Open();
                    }
                    // The transaction is disposed without Commit, so it serves only to run the
                    // read at ReadUncommitted isolation. It ends when this block exits, before the
                    // connection is disposed.
                    using (dbTransaction = dbConnection.BeginTransaction(IsolationLevel.ReadUncommitted))
                    {
                        using (DbCommand dbCommand = identity.ConstructSelectCommand(db, jsonQuery))
                        {
                            dbCommand.CommandTimeout = iCommandTimeOut;
                            // Passing the transaction makes the library run the command on that
                            // transaction's connection.
                            using (IDataReader reader = db.ExecuteReader(dbCommand, dbTransaction))
                            {
                                while (reader.Read())
                                {
                                    // Only column 0 of each row is taken, as a string, so the
                                    // procedure must return its text in the first column. Rows
                                    // keep their order, and a result with no rows gives an empty
                                    // list.
                                    results.Add(reader.GetString(0));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A caller's transaction is used as is and left open; committing or rolling it
                // back, and closing its connection, stay with the caller.
                using (DbCommand dbCommand = identity.ConstructSelectCommand(db, jsonQuery))
                {
                    dbCommand.CommandTimeout = iCommandTimeOut;
                    using (IDataReader reader = db.ExecuteReader(dbCommand, dbTransaction))
                    {
                        while (reader.Read())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Returns the same kind of result as DoSearchWithTransaction. Without a transaction, the
        /// command runs directly through the database object, which opens and closes a connection
        /// for the reader, at the database's default isolation.
        /// </summary>
        public IList<String> DoSearch(String jsonQuery, DbTransaction dbTransaction = null)
        {
            List<String> results = new List<String>();

            var identity = new GetJsonSearchSelectionFactory();
            using (DbCommand dbCommand = identity.ConstructSelectCommand(db, jsonQuery))
            {
                dbCommand.CommandTimeout = iCommandTimeOut;
                if (dbTransaction == null)
                {
                    using (IDataReader reader = db.ExecuteReader(dbCommand))
                    {
                        while (reader.Read())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }

                }
                else
                {
                    using (IDataReader reader = db.ExecuteReader(dbCommand, dbTransaction))
                    {
                        while (reader.Read())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }
                }
            }
            return results;
        }
        /// <summary>
        /// The generic-search counterpart of DoSearchWithTransaction: queryMode and queryData go to
        /// GetGenericSearchByJson as a tuple in that order. When no transaction is given, it takes
        /// the same own-connection ReadUncommitted path.
        /// </summary>
        public IList<String> DoGenericSearchWithTransaction(String queryMode, String queryData, DbTransaction dbTransaction = null)
        {
            List<String> results = new List<String>();
            GetGenericSearchByJsonSelectionFactory getGenericSearchByJson = new GetGenericSearchByJsonSelectionFactory();
            if (dbTransaction == null)
            {
                using (DbConnection dbConnection = GetDBConnection())
                {
                    if (dbConnection.State == ConnectionState.Closed)
                    {
                        dbConnection.Open();
                    }
                    using (dbTransaction = dbConnection.BeginTransaction(IsolationLevel.ReadUncommitted))
                    {
                        using (DbCommand dbCommand = getGenericSearchByJson.ConstructSelectCommand(db, new Tuple<String, String>(queryMode, queryData)))
                        {
                            dbCommand.CommandTimeout = iCommandTimeOut;
                            using (IDataReader reader = db.ExecuteReader(dbCommand, dbTransaction))
                            {
                                while (reader.Read())
                                {
                                    results.Add(reader.GetString(0));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                using (DbCommand dbCommand = getGenericSearchByJson.ConstructSelectCommand(db, new Tuple<String, String>(queryMode, queryData)))
                {
                    dbCommand.CommandTimeout = iCommandTimeOut;
                    using (IDataReader reader = db.ExecuteReader(dbCommand, dbTransaction))
                    {
                        while (reader.Read())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Runs GetGenericSearchByJson standalone or on the caller's transaction and collects the
        /// first column of each row.
        /// </summary>
        public IList<String> DoGenericSearch(String queryMode, String queryData, DbTransaction dbTransaction = null)
        {
            List<String> results = new List<String>();
            GetGenericSearchByJsonSelectionFactory getGenericSearchByJson = new GetGenericSearchByJsonSelectionFactory();
            using (DbCommand dbCommand = getGenericSearchByJson.ConstructSelectCommand(db, new Tuple<String, String>(queryMode, queryData)))
            {
                dbCommand.CommandTimeout = iCommandTimeOut;
                if (dbTransaction == null)
                {
                    using (IDataReader reader = db.ExecuteReader(dbCommand))
                    {
                        while (reader.Read())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }
                }
                else 
                {
                    using (IDataReader reader = db.ExecuteReader(dbCommand, dbTransaction))
                    {
                        while (reader.Read())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Loads every result set of GetGenericSearchByJson into a DataSet and returns one string
        /// per table rather than one per row.
        /// </summary>
        public IList<String> DoGenericMutipleSearch(String queryMode, String queryData, DbTransaction dbTransaction = null)
        {
            List<String> results = new List<String>();
            GetGenericSearchByJsonSelectionFactory getGenericSearchByJson = new GetGenericSearchByJsonSelectionFactory();
            using (DbCommand dbCommand = getGenericSearchByJson.ConstructSelectCommand(db, new Tuple<String, String>(queryMode, queryData)))
            {
                dbCommand.CommandTimeout = iCommandTimeOut;
                // ExecuteDataSet reads all result sets into memory before the loop starts, so the
                // whole result is held at once.
                using (DataSet ds = dbTransaction == null ? db.ExecuteDataSet(dbCommand) : db.ExecuteDataSet(dbCommand, dbTransaction))
                {
                    foreach (DataTable dt in ds.Tables)
                    {
                        // Each table gets its own builder, so an empty table still adds an empty
                        // string and the list has one entry per table.
                        StringBuilder queryResult = new StringBuilder();
                        if (dt.Rows != null)
                        {
                            foreach (DataRow dtRow in dt.Rows)
                            {
                                if (dtRow.ItemArray != null)
                                {
                                    foreach (object colItems in dtRow.ItemArray)
                                    {
                                        if (colItems != null)
                                        {
                                            // Cells are appended row by row, column by column,
                                            // with no separator: a one-column table with rows "ab"
                                            // and "cd" yields "abcd". DBNull.Value turns into an
                                            // empty string, so null cells add nothing.
                                            queryResult.Append(colItems.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        results.Add(queryResult.ToString());
                    }
                }
            }
            return results;
        }
        /// <summary>
        /// Executes the given query mode with the given query data.
        /// </summary>        
        /// <returns>Collection of retrieved results.</returns>
        public IList<String> ExecuteQuery(String queryMode, String queryData, DbTransaction dbTransaction = null)
        {
            List<String> results = new List<String>();
            // Follows the same flow as DoSearch, but the command targets the ExecuteQueryByJson
            // stored procedure with queryMode and queryData.
            var identity = new ExecuteQueryByJsonSelectionFactory();
            using (DbCommand dbCommand = identity.ConstructSelectCommand(db, new Tuple<String, String>(queryMode, queryData)))
            {
                dbCommand.CommandTimeout = iCommandTimeOut;
                if (dbTransaction == null)
                {
                    using (IDataReader reader = db.ExecuteReader(dbCommand))
                    {
                        while (reader.Read())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }
                }
                else
                {
                    using (IDataReader reader = db.ExecuteReader(dbCommand, dbTransaction))
                    {
                        while (reader.Read())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }
                }
            }
            return results;
        }
        #endregion
    }
}
