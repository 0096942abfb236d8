using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// JobStorageRegimeRepository provides all the common methods that are performed against the JobStorageRegime data store.
    /// </summary>
    public sealed class JobStorageRegimeRepository : Repository<JobStorageRegime>
    {
        /// <summary>
        /// Stored alongside the base class. All calls go through the base repository.
        /// </summary>
        private string databaseName;
        /// <summary>
        /// Gets the list of jobstorage regime
        /// </summary>
        /// <param name="strXMLID">Description for strXMLID as an input parameter</param>
        /// <param name="strFieldName">Description for strFieldName as an input parameter</param>
        /// <param name="dbTransaction">Description for dbTransaction as an input parameter</param>
        /// <returns>Retrieves the list of objects related to jobstorage regime</returns>
        public List<JobStorageRegime> GetManyJobStorageRegimeByIDs(string strXMLID, string strFieldName, DbTransaction dbTransaction = null)
        {
            // This is a generic selection factory. The procedure name to run is passed inside the
            // identity.
            ISelectionFactory<GetManyByIDSSearchIdentity> factory = new GetManyByIDSSelectionFactory();

            try
            {
                // The XML holds the IDs to look up, and strFieldName names the field they match.
                // The empty last argument is passed as given.
                var identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyJobStorageRegimeByManyIDs", "");
                // Passing the transaction lets the lookup run inside the caller's open
                // transaction. It defaults to null when there is none.
                return this.Find(factory, new GetAllFromJobStorageRegimeFactory(), identity, dbTransaction);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the following return only completes the
                // method.
                HandleSqlException(ex, factory);
            }
            return new List<JobStorageRegime>();
        }

        /// <summary>
        /// JobStorageRegimeRepository Constructor.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public JobStorageRegimeRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets a list of All the JobStorageRegime
        /// </summary>
        /// <returns>Includes a list of all the JobStorageRegime</returns>
        public List<JobStorageRegime> GetAllFromJobStorage()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromJobStorageRegimeSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return this.Find(factory, new GetAllFromJobStorageRegimeFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<JobStorageRegime>();
        }

        /// <summary>
        /// Gets the JobStorageRegime for the given jobStorageIDField.
        /// </summary>
        /// <param name="jobStorageIDField">Retrieves the job storage regime for the Job Storage ID</param>
        /// <returns>The JobStorageRegime found for the given ID</returns>
        public JobStorageRegime GetJobStorageByJobStorageID(int jobStorageIDField)
        {
            ISelectionFactory<int> factory = new GetJobStorageRegimeByIDSelectionFactory();

            try
            {
                // Rows are mapped with the get-all factory, so this procedure must return the same
                // columns.
                return this.FindOne(factory, new GetAllFromJobStorageRegimeFactory(), jobStorageIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new JobStorageRegime();
        }

        /// <summary>
        /// Get Methods based on Searchcriteria
        /// </summary>
        /// <param name="jobID">Description for jobID as an input parameter</param>
        /// <param name="jobStorageRegimeID">Description for jobStorageRegimeID as an input parameter</param>
        /// <param name="clientStorageConfigurationID">Description for clientStorageConfigurationID as an input parameter</param>
        /// <param name="comments">Description for comments as an input parameter</param>
        /// <param name="flags">Description for flags as an input parameter</param>
        /// <param name="flagsOperator">Description for flagsOperator as an input parameter</param>
        /// <param name="sampleID">Description for sampleID as an input parameter</param>
        /// <param name="storageMaterialTypeID">Description for storageMaterialTypeID as an input parameter</param>
        /// <param name="currentPage">Description for currentPage as an input parameter</param>
        /// <param name="pageSize">Description for pageSize as an input parameter</param>
        /// <param name="sortBy">Description for sortBy as an input parameter</param>
        /// <param name="belongsTo">Description for belongsTo as an input parameter</param>
        /// <param name="recordID">Description for recordID as an input parameter</param>
        /// <returns>Retrieves the searched objects based on the input passed</returns>
        public List<JobStorageRegime> GetJobStorageSearch(long? jobID, int? jobStorageRegimeID, int? clientStorageConfigurationID, string comments, int? flags, int? flagsOperator, long? sampleID, int? storageMaterialTypeID, int? currentPage, int? pageSize, string sortBy, string belongsTo, string recordID)
        {
            ISelectionFactory<GetJobStorageRegimeSearchIdentity> factory = new GetJobStorageRegimeSearchSelectionFactory();

            try
            {
                var identity = new GetJobStorageRegimeSearchIdentity(jobID, jobStorageRegimeID, clientStorageConfigurationID, comments, flags, flagsOperator, sampleID, storageMaterialTypeID, currentPage, pageSize, sortBy, belongsTo, recordID);
                // Null arguments become null filters. flagsOperator travels with flags into the
                // procedure, and paging and sorting are applied there.
                return this.Find(factory, new GetAllFromJobStorageRegimeFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<JobStorageRegime>();
        }

        /// <summary>
        /// Add's the given JobStorageRegime
        /// </summary>
        /// <param name="jobStorage">JobStorageRegime object that needs to be inserted.</param>
        public void Add(JobStorageRegime jobStorage)
        {
            var factory = new JobStorageRegimeInsertFactory();

            try
            {
                // The base Add executes the insert built by the insert factory.
                this.Add(factory, jobStorage);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Removes the given JobStorageRegime object from the data source..
        /// </summary>
        /// <param name="jobStorageID">ID of the JobStorageRegime that needs to be delete</param>
        public void Remove(int jobStorageID)
        {
            IDeleteFactory<int> factory = new JobStorageRegimeDeleteFactory();

            try
            {
                this.Remove(factory, jobStorageID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Save's the given JobStorageRegime
        /// </summary>
        /// <param name="jobStorage">JobStorageRegime object that needs to be updated.</param>
        public void Save(JobStorageRegime jobStorage)
        {
            var factory = new JobStorageRegimeUpdateFactory();

            try
            {
                this.Save(factory, jobStorage);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Add's the JobStorageRegime records held in the given xml
        /// </summary>
        /// <param name="jobStorageRegimeXML">Xml holding the JobStorageRegime records that need to be inserted.</param>
        /// <return>Return the JobStorageRegime</return>
        public List<JobStorageRegime> InsertManyJobStorageRegimeXML(string jobStorageRegimeXML)
        {
            ISelectionFactory<string> factory = new InsertManyJobStorageRegimeSelectionFactory();
            try
            {
                // The insert runs as a select, so the inserted records come back as rows and are
                // mapped into entities.
                return this.Find(factory, new InsertManyJobStorageRegimeFactory(), jobStorageRegimeXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<JobStorageRegime>();
        }

        /// <summary>
        /// ProcessManyJobStorageRegimeXML method returns JobStorageRegime based on the xml passed as a parameter
        /// </summary>
        /// <param name="itemXML">itemXML required for to run this query</param>
        /// <param name="dbTransaction">dbTransaction required for to run this query</param>
        /// <returns>JobStorageRegime</returns>
        public List<JobStorageRegime> ProcessManyJobStorageRegimeXML(string itemXML, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<string> factory = new ProcessManyJobStorageRegimeXMLSelectionFactory();
            
            try
            {
                // The overload without a transaction is used when none is given. Otherwise the
                // procedure runs inside the caller's transaction.
                if (dbTransaction == null)
                    return this.Find(factory, new ProcessManyJobStorageRegimeXMLFactory(), itemXML);
                else
                    return this.Find(factory, new ProcessManyJobStorageRegimeXMLFactory(), itemXML,dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<JobStorageRegime>();
        }

        /// <summary>
        /// 50000 is the SQL Server number for a RAISERROR raised with a message string. State 1
        /// means validation and state 2 means a concurrency conflict. Anything else becomes a
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The message must be "parameterName:message". A message without a colon
                    // throws IndexOutOfRangeException, and text after a second colon is dropped.
                    var propertyAndMessagePair = ex.Errors[0].Message.Split(':');
                    // The mapper throws ArgumentException for parameter names it does not list,
                    // which replaces the validation exception.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(propertyAndMessagePair[0]), propertyAndMessagePair[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for every error that is not a state 1 or state 2 error with number 50000.
            throw new RepositoryFailureException(ex);
        }
    }
}
