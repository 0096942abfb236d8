using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// JobStandardHistoryRepository provides all the common methods that are performed against the JobStandardHistory data store.
    /// </summary>
    public sealed class JobStandardHistoryRepository : Repository<JobStandardHistory>
    {
        /// <summary>
        /// Kept alongside the base class. Every database call goes through the base repository.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Constructor for JobStandardHistoryRepository
        /// </summary>
        /// <param name="databaseName">Name of the database.</param> 
        public JobStandardHistoryRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets a list of All the JobStandardHistory
        /// </summary>
        /// <returns>Includes a list of all the JobStandardHistory</returns>
        public List<JobStandardHistory> GetAllFromJobStandardHistory()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromJobStandardHistorySelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();
                // NullableIdentity carries no filter, so every row is requested.
                return this.Find(factory, new GetAllFromJobStandardHistoryFactory(), identity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below runs only to satisfy the
                // compiler.
                this.HandleSqlException(ex, factory);
            }
            return new List<JobStandardHistory>();
        }

        /// <summary>
        /// Gets the JobStandardHistory for the given jobStandardHistoryID.
        /// </summary>
        /// <param name="jobStandardHistoryID">jobstandard id to retrieve the objects related to jobstandard id.</param>
        /// <returns>JobStandardHistory which contains the resultset from GetJobStandardHistoryByJobStandardHistoryID</returns>
        public JobStandardHistory GetJobStandardHistoryByJobStandardHistoryID(long jobStandardHistoryID)
        {
            ISelectionFactory<long> factory = new GetJobStandardHistoryByJobStandardHistoryIDSelectionFactory();

            try
            {
                // FindOne returns a single entity for the key. The result when no row matches
                // depends on the base repository.
                return this.FindOne(factory, new GetJobStandardHistoryByJobStandardHistoryIDFactory(), jobStandardHistoryID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new JobStandardHistory();
        }

        /// <summary>
        /// Add's the given JobStandardHistory
        /// </summary>
        /// <param name="jobStandardHistory">JobStandardHistory object that needs to be inserted.</param>
        public void Add(JobStandardHistory jobStandardHistory)
        {
            var factory = new JobStandardHistoryInsertFactory();

            try
            {
                // Calls the base Add, which executes the insert and then uses the factory's
                // SetNewID to set the new key.
                this.Add(factory, jobStandardHistory);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Removes the given JobStandardHistory object from the data source.
        /// </summary>
        /// <param name="jobStandardHistoryID">JobStandard ID that needs to be delete</param>
        public void Remove(long jobStandardHistoryID)
        {
            IDeleteFactory<long> factory = new JobStandardHistoryDeleteFactory();

            try
            {
                this.Remove(factory, jobStandardHistoryID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Save's the given JobStandardHistory
        /// </summary>
        /// <param name="jobStandardHistory">JobStandardHistory object that needs to be updated.</param>
        public void Save(JobStandardHistory jobStandardHistory)
        {
            var factory = new JobStandardHistoryUpdateFactory();

            try
            {
                this.Save(factory, jobStandardHistory);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Get Methods based on Searchcriteria
        /// </summary>
        /// <param name="standardCRMID">Description for standardCRMID as an input parameter</param>
        /// <param name="jobName">Description for jobName as an input parameter</param>
        /// <param name="sampleName">Description for sampleName as an input parameter</param>
        /// <param name="currentPage">Description for currentPage as an input parameter</param>
        /// <param name="pageSize">Description for pageSize as an input parameter</param>
        /// <param name="sortBy">Description for sortBy as an input parameter</param>
        /// <param name="multipleSchemeIds">Description for multipleSchemeIds as an input parameter</param>
        /// <param name="multipleMethodCodes">Description for multipleMethodCodes as an input parameter</param>
        /// <param name="multipleStandardIds">Description for multipleStandardIds as an input parameter</param>
        /// <param name="dateFrom">Description for dateFrom as an input parameter</param>
        /// <param name="dateTo">Description for dateTo as an input parameter</param>
        /// <param name="multipleElementReportedNames">Description for multipleElementReportedNames as an input parameter</param>
        /// <param name="multipleElementSymbol">Description for multipleElementSymbol as an input parameter</param>
        /// <param name="locationID">Description for locationID as an input parameter</param>
        /// <param name="clientId">Description for clientId as an input parameter</param>
        /// <param name="jobProject">Description for jobProject as an input parameter</param>
        /// <returns>Retrieves the searched objects based on the input passed</returns>
        public List<JobStandardHistory> GetJobStandardHistorySearch(int? standardCRMID, string jobName, string sampleName, int? currentPage, int? pageSize, string sortBy, string multipleSchemeIds, string multipleMethodCodes, string multipleStandardIds, DateTime? dateFrom, DateTime? dateTo, string multipleElementReportedNames, string multipleElementSymbol, int? locationID, int? clientId, string jobProject)
        {
            ISelectionFactory<GetJobStandardHistorySearchIdentity> factory = new GetJobStandardHistorySearchSelectionFactory();

            try
            {
                var identity = new GetJobStandardHistorySearchIdentity(standardCRMID, jobName, sampleName, currentPage, pageSize, sortBy, multipleSchemeIds, multipleMethodCodes, multipleStandardIds, dateFrom, dateTo, multipleElementReportedNames, multipleElementSymbol, locationID, clientId, jobProject);
                // Null arguments become null filters inside the identity. Paging and sorting are
                // applied by the stored procedure.
                return this.Find(factory, new GetJobStandardHistorySearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                // Unlike the get-all method, this fallback returns null, so callers must not
                // assume a list.
                HandleSqlException(ex, factory);
            }
            return null;
        }

        /// <summary>
        /// Gets a collection of JobStandardHistory based on the given method for the given standardCRMIDs.
        /// </summary>
        /// <param name="standardCRMIDs">The standard cr mi ds.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <returns>
        /// Includes a list of JobStandardHistory which contains the resultset from GetJobStandardHistoryByStandardCRMIDs.
        /// </returns>
        public List<JobStandardHistory> GetJobStandardHistoryByStandardCRMIDs(string standardCRMIDs, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobStandardHistoryByStandardCRMIDsIdentity> factory = new GetJobStandardHistoryByStandardCRMIDsSelectionFactory();

            try
            {
                var identity = new GetJobStandardHistoryByStandardCRMIDsIdentity(standardCRMIDs, currentPage, pageSize, sortBy);
                // Reuses the search result factory, so this procedure must return the same columns
                // as the search procedure.
                return this.Find(factory, new GetJobStandardHistorySearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return null;
        }

        /// <summary>
        /// Turns database errors into repository exceptions. 50000 is the error number SQL Server
        /// gives a RAISERROR raised with a message string. State 1 marks a validation error and
        /// state 2 a concurrency conflict.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The message must read "parameterName:message". Only the first two pieces are
                    // used. For example, "jobName:Required:x" yields the message "Required". A
                    // message without a colon throws IndexOutOfRangeException here.
                    var propertyAndMessagePair = ex.Errors[0].Message.Split(':');
                    // The parameter name passes through the factory's mapper, which throws
                    // ArgumentException for a name it does not list.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(propertyAndMessagePair[0]), propertyAndMessagePair[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other database error, including 50000 with another state, is wrapped as a
            // general repository failure.
            throw new RepositoryFailureException(ex);
        }

        /// <summary>
        /// Add's the JobStandardHistory records held in the given xml
        /// </summary>
        /// <param name="xml">Xml holding the JobStandardHistory records that need to be inserted.</param>
        public void InsertJobStandardHistoryXML(string xml)
        {
            var factory = new JobStandardHistoryInsertXMLFactory();

            try
            {
                // Goes through the base Remove because the XML factory is a delete factory. Only
                // execution happens and no rows are returned.
                this.Remove(factory, xml);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }
    }
}
