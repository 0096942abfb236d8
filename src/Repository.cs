/*
 * Provides data access over an Enterprise Library Database. The non-generic Repository resolves a
 * named database once and hands out connections. Repository<TDomainObject> adds generic find, add,
 * save and remove methods: selection, insert, update and delete factories build the commands, and
 * a domain object factory maps rows to objects. Each command run through a factory takes its
 * timeout from iCommandTimeOut and runs standalone or on a supplied transaction. The
 * WithTransaction finds open their own ReadUncommitted connection when given none, and
 * AddMultipleInTransaction wraps a batch of inserts in one transaction.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository that includes various methods to manage database queries
    /// </summary>
    public class Repository
    {
        #region Protected Variables       
        /// <summary>
        /// Protected so subclasses can build and run commands against the same database; db is
        /// created once and shared by every call.
        /// </summary>
        protected string databaseName;
        protected Database db;
        #endregion

        #region Constructor


        /// <summary>
        /// DatabaseFactory.CreateDatabase resolves the name from configuration at construction
        /// time.
        /// </summary>
        public Repository(string databaseName)
        {
            this.databaseName = databaseName;
            db = DatabaseFactory.CreateDatabase(databaseName);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Create a database connection using <see cref="db"/>         
        /// </summary>        
        /// <returns>A DbConnnection representing the created connection</returns>
        public DbConnection GetDBConnection()
        {
            // The connection is returned unopened; whoever calls this opens and disposes it.
            return db.CreateConnection();
        }

        #endregion
    }

    /// <summary>
    /// Repository that includes various methods to manage database queries
    /// </summary>
    /// <typeparam name="TDomainObject">Type of the object to act upon,</typeparam>    
    /// <remarks> This is a concerete class</remarks>
    public class Repository<TDomainObject> : Repository
    {
        /// <summary>
        /// Computed on each access from the CommandTimeOut app setting, in seconds. A missing,
        /// empty, unparsable or zero value gives 100, so "abc" and "0" both become 100 while "30"
        /// gives 30. JsonRepository applies the same rule with 60.
        /// </summary>
        private int iCommandTimeOut
        {
            get
            {
                int iTimeOut = 0;
                String sAppTimeOut = ConfigurationManager.AppSettings.Get("CommandTimeOut");
                if (String.IsNullOrEmpty(sAppTimeOut))
                {
                    iTimeOut = 100;
                }
                else
                {
                    // TryParse sets 0 on failure, which the next check replaces; negative numbers
                    // are not caught.
                    Int32.TryParse(sAppTimeOut, out iTimeOut);
                }
                if (iTimeOut == 0)
                {
                    iTimeOut = 100;
                }
                return iTimeOut;
            }
        }

        #region Constructor         
        public Repository(string databaseName) : base(databaseName) { }
        #endregion

        #region Public Methods

        /// <summary>
        /// Retrieves all the Domain Objects.
        /// </summary>        
        /// <returns>Collection of Retrieved Domain Objects.</returns>
        public List<TDomainObject> FindMultiple<TIdentity>(ISelectionFactory<TIdentity> selectionFactory,
                                                           IDomainObjectFactory<TDomainObject> domainObjectFactory,
                                                           TIdentity identity)
        {
            // Unlike Find, this takes no transaction: the command always runs standalone, and the
            // factory builds one domain object per row, in row order.
            List<TDomainObject> results = new List<TDomainObject>();

            using (DbCommand selectCommand = selectionFactory.ConstructSelectCommand(db, identity))
            {
                selectCommand.CommandTimeout = iCommandTimeOut;
                using (IDataReader reader = db.ExecuteReader(selectCommand))
                {
                    while (reader.Read())
                    {
                        // The factory reads only the current row; Read advances the reader, so
                        // each call sees the next row.
                        results.Add(domainObjectFactory.Construct(reader));
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Add the given Domain Object within a transaction
        /// </summary>        
        /// <param name="domainObj">Domain Object to be inserted in the database.</param>
        public void AddMultipleInTransaction(IInsertFactory<TDomainObject> insertFactory, List<TDomainObject> domainObj)
        {
            // Opens its own connection and a transaction at the provider's default isolation, so
            // all inserts commit together or none do.
            IDbConnection conn = db.CreateConnection();
            if (conn.State == ConnectionState.Closed)
                conn.Open();
            DbTransaction tran = (DbTransaction)conn.BeginTransaction();
            try
            {
                // Runs in list order, and an empty list just commits an empty transaction.
                // CommandTimeout is not set here, so these inserts use the command's default
                // rather than iCommandTimeOut.
                foreach (TDomainObject qry in domainObj)
                {
                    using (DbCommand dbCommand = insertFactory.ConstructInsertCommand(db, qry))
                    {
                        db.ExecuteNonQuery(dbCommand, tran);
                        // SetNewID receives the executed command and its object before the command
                        // is disposed, so values the insert produced can be copied back before the
                        // next insert.
                        insertFactory.SetNewID(db, dbCommand, qry);
                    }

                }
                tran.Commit();
            }
            catch
            {
                // Any failure, including one thrown by SetNewID, rolls back every insert in the
                // batch and rethrows the original exception.
                tran.Rollback();
                throw;
            }
            finally
            {
                // The connection is closed whether the batch committed or rolled back.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// This function is called with the identifier of the Domain Object and is used to retrieve a Domain Object identified with that ID.
        /// </summary>
        /// <param name="identity">Name of Unique identifier of the Document object.</param>
        /// <returns>Domain Object.</returns>
        public TDomainObject FindOneWithTransaction<TIdentity>(ISelectionFactory<TIdentity> selectionFactory,
                                           IDomainObjectFactory<TDomainObject> domainObjectFactory,
                                           TIdentity identity, DbTransaction transaction = null)
        {
            // Starts as default, so a query that returns no rows gives null for reference types.
            TDomainObject result = default(TDomainObject);
            if (transaction == null)
            {
                // Without a caller's transaction, opens a private connection and a ReadUncommitted
                // transaction. That transaction is disposed without Commit and only sets the
                // read's isolation; the reassigned parameter does not reach the caller.
                using (DbConnection conn = GetDBConnection())
                {
                    if (conn.State == ConnectionState.Closed)
                        conn.Open();
                    using (transaction = conn.BeginTransaction(IsolationLevel.ReadUncommitted))
                    {
                        using (DbCommand selectCommand = selectionFactory.ConstructSelectCommand(db, identity))
                        {
                            selectCommand.CommandTimeout = iCommandTimeOut;
                            // Passing the transaction runs the command on that transaction's
                            // connection.
                            using (IDataReader reader = db.ExecuteReader(selectCommand, transaction))
                            {
                                while (reader.Read())
                                {
                                    // Each row overwrites result, so the last row wins: three rows
                                    // give the object built from the third.
                                    result = domainObjectFactory.Construct(reader);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A supplied transaction is used as is; committing it and closing its connection
                // remain with the caller.
                using (DbCommand selectCommand = selectionFactory.ConstructSelectCommand(db, identity))
                {
                    selectCommand.CommandTimeout = iCommandTimeOut;
                    using (IDataReader reader = db.ExecuteReader(selectCommand, transaction))
                    {
                        while (reader.Read())
                        {
                            result = domainObjectFactory.Construct(reader);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This function is called with the identifier of the Domain Object and is used to retrieve a Domain Object identified with that ID.
        /// </summary>
        /// <param name="identity">Name of Unique identifier of the Document object.</param>
        /// <returns>Domain Object.</returns>
        public TDomainObject FindOne<TIdentity>(ISelectionFactory<TIdentity> selectionFactory,
                                           IDomainObjectFactory<TDomainObject> domainObjectFactory,
                                           TIdentity identity, DbTransaction transaction = null)
        {
            // Runs standalone when transaction is null, letting the library manage the connection
            // for the reader, and otherwise on the caller's transaction. Like
            // FindOneWithTransaction, it returns the last row's object, or default when there are
            // no rows.
            TDomainObject result = default(TDomainObject);
            using (DbCommand selectCommand = selectionFactory.ConstructSelectCommand(db, identity))
            {
                selectCommand.CommandTimeout = iCommandTimeOut;
                if (transaction == null)
                {
                    using (IDataReader reader = db.ExecuteReader(selectCommand))
                    {
                        while (reader.Read())
                        {
                            result = domainObjectFactory.Construct(reader);
                        }
                    }
                }
                else
                {
                    using (IDataReader reader = db.ExecuteReader(selectCommand, transaction))
                    {
                        while (reader.Read())
                        {
                            result = domainObjectFactory.Construct(reader);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Add the given Domain Object
        /// </summary>        
        /// <param name="domainObj">Domain Object to be inserted in the database.</param>
        public void Add(IInsertFactory<TDomainObject> insertFactory, TDomainObject domainObj, DbTransaction transaction = null)
        {
            // Builds the insert through the factory, runs it on the given transaction if there is
            // one, and only then calls SetNewID with the same command.
            using (DbCommand dbCommand = insertFactory.ConstructInsertCommand(db, domainObj))
            {
                dbCommand.CommandTimeout = iCommandTimeOut;
                if (transaction == null)
                {
                    db.ExecuteNonQuery(dbCommand);
                }
                else
                {
                    db.ExecuteNonQuery(dbCommand, transaction);
                }
                // Still inside the using block, so the command is not yet disposed; if the execute
                // throws, this call is skipped.
                insertFactory.SetNewID(db, dbCommand, domainObj);
            }
        }

        /// <summary>
        /// Remove the given identified Domain Object from database.
        /// </summary>        
        /// <param name="identityObj">Identity of the Domain Object to be removed.</param>
        public void Remove<TIdentityObject>(IDeleteFactory<TIdentityObject> deleteFactory, TIdentityObject identityObj, DbTransaction transaction = null)
        {
            // The delete factory takes an identity object rather than a domain object, so callers
            // remove by key. The affected-row count from ExecuteNonQuery is not used.
            using (DbCommand dbCommand = deleteFactory.ConstructDeleteCommand(db, identityObj))
            {
                dbCommand.CommandTimeout = iCommandTimeOut;
                if (transaction == null)
                {
                    db.ExecuteNonQuery(dbCommand);
                }
                else
                {
                    db.ExecuteNonQuery(dbCommand, transaction);
                }
            }
        }

        /// <summary>
        /// Save the given Domain Object.
        /// </summary>        
        /// <param name="domainObj">Domain Object to be saved.</param>
        public void Save(IUpdateFactory<TDomainObject> updateFactory, TDomainObject domainObj, DbTransaction transaction = null)
        {
            // The affected-row count is not checked, so an update that matches no row raises no
            // error here.
            using (DbCommand dbCommand = updateFactory.ConstructUpdateCommand(db, domainObj))
            {
                dbCommand.CommandTimeout = iCommandTimeOut;
                if (transaction == null)
                {
                    db.ExecuteNonQuery(dbCommand);
                }
                else
                {
                    db.ExecuteNonQuery(dbCommand, transaction);
                }
            }
        }

        /// <summary>
        /// Retrieves all the Domain Objects.
        /// </summary>        
        /// <returns>Collection of Retrieved Domain Objects.</returns>
        public List<TDomainObject> FindWithTransaction<TIdentity>(ISelectionFactory<TIdentity> selectionFactory,
                                                    IDomainObjectFactory<TDomainObject> domainObjectFactory,
                                                    TIdentity identity, DbTransaction transaction = null)
        {
            // Takes the same own-connection ReadUncommitted path as FindOneWithTransaction when no
            // transaction is supplied, but collects every row into the list.
            List<TDomainObject> results = new List<TDomainObject>();
            if (transaction == null)
            {
                using (DbConnection conn = GetDBConnection())
                {
                    if (conn.State == ConnectionState.Closed)
                        conn.Open();
                    using (transaction = conn.BeginTransaction(IsolationLevel.ReadUncommitted))
                    {
                        using (DbCommand selectCommand = selectionFactory.ConstructSelectCommand(db, identity))
                        {
                            selectCommand.CommandTimeout = iCommandTimeOut;
                            using (IDataReader reader = db.ExecuteReader(selectCommand, transaction))
                            {
                                while (reader.Read())
                                {
                                    results.Add(domainObjectFactory.Construct(reader));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                using (DbCommand selectCommand = selectionFactory.ConstructSelectCommand(db, identity))
                {
                    selectCommand.CommandTimeout = iCommandTimeOut;
                    using (IDataReader reader = db.ExecuteReader(selectCommand, transaction))
                    {
                        while (reader.Read())
                        {
                            results.Add(domainObjectFactory.Construct(reader));
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Retrieves all the Domain Objects.
        /// </summary>        
        /// <returns>Collection of Retrieved Domain Objects.</returns>
        public List<TDomainObject> Find<TIdentity>(ISelectionFactory<TIdentity> selectionFactory,
                                                    IDomainObjectFactory<TDomainObject> domainObjectFactory,
                                                    TIdentity identity, DbTransaction transaction = null)
        {
            // Runs standalone or on the caller's transaction and returns one object per row, in
            // order. No rows gives an empty list, never null.
            List<TDomainObject> results = new List<TDomainObject>();

            using (DbCommand selectCommand = selectionFactory.ConstructSelectCommand(db, identity))
            {
                selectCommand.CommandTimeout = iCommandTimeOut;
                if (transaction == null)
                {
                    using (IDataReader reader = db.ExecuteReader(selectCommand))
                    {
                        while (reader.Read())
                        {
                            results.Add(domainObjectFactory.Construct(reader));
                        }
                    }
                }
                else
                {
                    using (IDataReader reader = db.ExecuteReader(selectCommand, transaction))
                    {
                        while (reader.Read())
                        {
                            results.Add(domainObjectFactory.Construct(reader));
                        }
                    }
                }
            }
            return results;
        }
        #endregion
    }
}
