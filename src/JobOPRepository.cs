/*
 * Provides JobOP reads, search, insert, update, delete and an XML batch call on top of the generic
 * Repository base. Each method pairs a command-building factory with the inherited Find, FindOne,
 * Add, Save or Remove. Every method runs that call inside a try and sends any SqlException to
 * HandleSqlException, together with the factory as the name mapper. HandleSqlException throws on
 * every path, so callers see a repository exception type instead of SqlException. The empty
 * results after the catch blocks exist because C# requires every path to return a value.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    public sealed class JobOPRepository : Repository<JobOP>
    {
        public JobOPRepository(string databaseName) : base(databaseName) { }
        #region Select Methods
        public List<JobOP> GetAllFromJobOP()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobOPSelectionFactory();
            try
            {
                // This selection has no filters, so the query identity is an empty
                // NullableIdentity.
                var queryIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromJobOPFactory(), queryIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new List<JobOP>();
        }
        public JobOP GetJobOPByJobID(Int64 JobIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetJobOPByJobIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetJobOPByJobIDFactory(), JobIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new JobOP();
        }
        /// <summary>
        /// Reuses the single-row GetJobOPByJobIDFactory to build each row, so the single and
        /// multiple lookups produce JobOP objects through the same row mapping. The whole id list
        /// goes to the procedure as one string.
        /// </summary>
        public List<JobOP> GetManyJobOPByJobIDs(String jobIDs)
        {
            ISelectionFactory<String> selectionFactory = new GetManyJobOPByJobIDsSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetJobOPByJobIDFactory(), jobIDs);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new List<JobOP>();
        }

        public List<JobOP> GetManyJobOPByJsonJobIDs(String jsonJobIDs)
        {
            ISelectionFactory<String> selectionFactory = new GetManyJobOPByJsonJobIDsSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetJobOPByJobIDFactory(), jsonJobIDs);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new List<JobOP>();
        }
        public List<JobOP> GetJobOPSearch(
        string jobName,
        Nullable<Int32> clientID,
        Nullable<Int32> lab,
        Nullable<DateTime> receivedDateFrom,
        Nullable<DateTime> receivedDateTo,
        Nullable<Int32> jobTypeID,
        Nullable<Int32> productID,
        Nullable<Int32> jobStatusID,
        Nullable<Int32> gradeID,
        string operationType,
        string jobCoordinator,
        Nullable<bool> overtimeApproved,
        Nullable<bool> overtimeCharged,
        Nullable<Int32> flags,
        Nullable<Int32> currentPage,
        Nullable<Int32> pageSize,
        string sortBy,
        string SourceSystemJobName,
        Nullable<Int64> SourceSystemID,
        string AssetName,
        Nullable<Int32> extraBlankAt,
        Nullable<Int32> flagsOperator,
        string sampleAssetName,
        Nullable<Int32> terminalID,
        string multipleLocationIds
        )
        {
            ISelectionFactory<GetJobOPSearchIdentity> selectionFactory = new GetJobOPSearchSelectionFactory();
            try
            {
                // Bundles the twenty-five arguments into a GetJobOPSearchIdentity in that
                // constructor's order. Most of them are Nullable<Int32> or string, so a misplaced
                // argument still compiles but filters on the wrong field.
                var queryIdentity = new GetJobOPSearchIdentity(jobName, clientID, lab, receivedDateFrom, receivedDateTo, jobTypeID, productID, jobStatusID, gradeID, operationType, jobCoordinator, overtimeApproved, overtimeCharged, flags, currentPage, pageSize, sortBy, SourceSystemJobName, SourceSystemID, AssetName, extraBlankAt, flagsOperator, sampleAssetName, terminalID, multipleLocationIds);
                return Find(selectionFactory, new GetJobOPSearchFactory(), queryIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new List<JobOP>();
        }
        #endregion
        #region Add Methods
        public void Add(JobOP jobOP, DbTransaction dbTransaction = null)
        {
            JobOPInsertFactory jobOPInsertFactory = new JobOPInsertFactory();
            try
            {
                // The transaction, null by default, is passed unchanged to base.Add.
                base.Add(jobOPInsertFactory, jobOP, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, jobOPInsertFactory);
            }
        }
        #endregion
        #region Remove Methods
        public void Remove(Int64 JobID)
        {
            IDeleteFactory<Int64> deleteFactory = new JobOPDeleteFactory();
            try
            {
                // This calls the inherited two-argument Remove. The factory argument selects the
                // base signature, so this one-argument overload does not call itself.
                Remove(deleteFactory, JobID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion
        #region Save Methods
        public void Save(JobOP jobOP, DbTransaction dbTransaction = null)
        {
            JobOPUpdateFactory jobOPUpdateFactory = new JobOPUpdateFactory();
            try
            {
                Save(jobOPUpdateFactory, jobOP, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, jobOPUpdateFactory);
            }
        }
        #endregion
        #region Other Methods

        public List<JobOP> ProcessManyJobOPXML(String itemXML)
        {
            ISelectionFactory<String> selectionFactory = new ProcessManyJobOPXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new ProcessManyJobOPXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new List<JobOP>();
        }// ProcessManyJobOPXML


        #endregion



        /// <summary>
        /// Converts a SqlException into one of three repository exceptions and never returns
        /// normally. A user-raised error in the validation state becomes
        /// RepositoryValidationException, and one in the concurrency state becomes
        /// ConcurrencyViolationException. Every other number or state falls out of the switch to
        /// RepositoryFailureException, and each of the three keeps the SqlException as its inner
        /// exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // RepositoryValidationException
                        // error message has format <PropertyName>:<ErrorDescription>
                        var errorMSG = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(errorMSG[0]),
                            errorMSG[1],
                            ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:// Concurrency Exception
                        throw new ConcurrencyViolationException(
                            ex.Message,
                            ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }// class JobOPRepository
}// namespace
