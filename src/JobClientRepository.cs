/*
 * Exposes JobClient reads and writes by pairing the factories in this namespace with the generic
 * Repository base. Each public method creates a command factory, plus a row factory for reads,
 * then calls Find, FindOne, Add, Remove or Save. Only SqlException is caught, and it is routed to
 * HandleSqlException along with the factory that built the command, since that factory also maps
 * parameter names back to entity properties. HandleSqlException throws on every path, so a caught
 * SqlException always ends as a repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobClientRepository : Repository<JobClient>
    {
        #region Constructors

        public JobClientRepository ( String databaseName )
            : base( databaseName )
        {
        }

        #endregion

        #region Public Methods

        public List<JobClient> GetAllFromJobClient()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobClientSelectionFactory();

            try
            {
                // The query takes no arguments, so an empty NullableIdentity is passed as the
                // identity value.
                NullableIdentity identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromJobClientFactory(),  identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<JobClient>();
        }

        public List<JobClient> GetJobClientsByJobID(Int64 JobIDField, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetJobClientByJobIDSelectionFactory();

            try
            {
                // dbTransaction defaults to null and is forwarded to Find unchanged.
                return this.Find(selectionFactory, new GetJobClientByJobIDFactory(),  JobIDField, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<JobClient>();
        }

        public JobClient GetJobClientByJobIDAndClientID(Int64 JobIDField, Int32 clientID)
        {
            var selectionFactory = new GetJobClientByJobIDAndClientIDSelectionFactory();

            try
            {
                // The tuple's element order, job first and then client, is the order the selection
                // factory reads as Item1 and Item2; rows are built by GetJobClientByJobIDFactory.
                return this.FindOne(selectionFactory, new GetJobClientByJobIDFactory(),  Tuple.Create(JobIDField,  clientID) );
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new JobClient();
        }

        public List<JobClient> GetJobClientByBelongsToAndRecordID(String belongsTo, String recordID, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetJobClientByBelongsToAndRecordIDSelectionFactory();

            try
            {
                // Tuple.Create(belongsTo, recordID) fixes Item1 as BelongsTo and Item2 as RecordID
                // for the selection factory.
                return this.Find(selectionFactory, new GetJobClientByJobIDFactory(),  Tuple.Create(belongsTo,  recordID), dbTransaction );
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<JobClient>();
        }

        public List<JobClient> GetJobClientSearch(
            Nullable<Int64> jobID
            , Nullable<Int32> clientID
            , String reportedClientName
            , Nullable<Int32> flags
            , Nullable<DateTime> createdOn
            , String createdBy
            , String clientRefNo
            , String reportedTitle
            , String belongsTo
            , String recordID
            , Nullable<Int32> currentPage
            , Nullable<Int32> pageSize
            , String sortBy)
        {
            ISelectionFactory<GetJobClientSearchIdentity> selectionFactory = new GetJobClientSearchSelectionFactory();

            try
            {
                // The thirteen arguments are bundled into one identity in the same order the
                // identity constructor declares them.
                GetJobClientSearchIdentity identity = new GetJobClientSearchIdentity( jobID, clientID, reportedClientName, flags, createdOn, createdBy, clientRefNo, reportedTitle, belongsTo, recordID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetJobClientSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<JobClient>();
        }

        public void Add(JobClient jobClient, DbTransaction dbTransaction = null)
        {
            JobClientInsertFactory insertFactory = new JobClientInsertFactory();

            try
            {
                // The three-argument call resolves to the base Add, not to this two-parameter
                // method, so it does not recurse.
                this.Add(insertFactory, jobClient, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(JobClient jobClient)
        {
            JobClientDeleteFactory deleteFactory = new JobClientDeleteFactory();

            try
            {
                this.Remove<JobClient>(deleteFactory,jobClient);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        public void RemoveByJobID(Int64 JobID, DbTransaction dbTransaction = null)
        {
            var deleteFactory = new JobClientDeleteByJobIDFactory();

            try
            {
                this.Remove(deleteFactory, JobID,  dbTransaction );
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save (JobClient jobClient)
        {
            JobClientUpdateFactory updateFactory = new JobClientUpdateFactory();

            try {
                // Save is given null as its third argument, so no transaction is passed.
                this.Save( updateFactory, jobClient, null );
            }
            catch( SqlException ex ) {
                this.HandleSqlException( ex, updateFactory );
            }
        }

        public List<JobClient> ProcessManyJobClientXML(String itemXML, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new ProcessManyJobClientXMLSelectionFactory();

            try
            {
                // itemXML is sent as one string parameter named XML, and each returned row,
                // including its ActionRequired column, is built by ProcessManyJobClientXMLFactory.
                return this.Find(selectionFactory, new ProcessManyJobClientXMLFactory(), itemXML, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<JobClient>();
        }

        #endregion

    #region Private Methods

    /// <summary>
    /// Translates a SqlException into a repository exception and never returns normally. The
    /// validation and concurrency cases throw their own types; every other error, including a
    /// user-raised error with another state, falls through to RepositoryFailureException.
    /// </summary>
    void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
    {
        if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
        {
            switch (ex.State)
            {
                case SQLServer.ErrorCodes.ValidationError:
                {
                    // Validation failure - Extract the individual server message.
                    String[] propertyAndValue = ex.Errors[0].Message.Split(':');

                    // The name goes through the calling factory's mapper, so with the insert
                    // factory clientID becomes ClientID; a name the mapper lacks throws
                    // ArgumentException here instead of the validation exception.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(propertyAndValue[0]), propertyAndValue[1], ex);
                }
                case SQLServer.ErrorCodes.ConcurrencyViolationError:
                {
                    // Passes on the server message and the original exception.
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }

            }
        }

        throw new RepositoryFailureException(ex);
    }

    #endregion
    }
}
