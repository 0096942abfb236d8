using System;
using System.Collections.Generic;
using System.Transactions;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a repository for SamplePrepSize instances.
    /// </summary>
    public sealed class SamplePrepSizeRepository : Repository<SamplePrepSize>
    {
        #region Instance Variables

        /// <summary>
        /// Holds the name of the database in the configuration file.
        /// </summary>
        private string databaseName;

        #endregion Instance Variables

        #region Class Constructors

        /// <summary>
        /// Initializes a new instance of the SamplePrepSizeRepository class.
        /// </summary>
        /// <param name="databaseName"></param>
        public SamplePrepSizeRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion Class Constructors

        #region Public Methods

        /// <summary>
        /// Returns the SamplePrepSize instance by SamplePrepSizeID.
        /// </summary>
        /// <param name="samplePrepSizeID">The ID of the SamplePrepSize instance.</param>
        /// <returns>The matching SamplePrepSize instance.</returns>
        public SamplePrepSize GetSamplePrepSizeBySamplePrepSizeID(int samplePrepSizeID)
        {
            // The factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<int> factory = new GetSamplePrepSizeBySamplePrepSizeIDSelectionFactory();
            
            try
            {
                // The last argument is passed as null in every call in this class.
                return this.FindOne(factory,
                                     new GetAllFromSamplePrepSizeFactory(),
                                      samplePrepSizeID, null);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so the return below is reached only for the
                // compiler and never runs after a SqlException.
                this.HandleSqlException(sqlException, factory);
            }

            // Unreachable in practice: the catch never falls through because HandleSqlException
            // throws on every path.
            return new SamplePrepSize();
        }

        /// <summary>
        /// Returns a list of all SamplePrepSize instances.
        /// </summary>
        /// <returns>List of all SamplePrepSize instances.</returns>
        public List<SamplePrepSize> GetAllFromSamplePrepSize()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromSamplePrepSizeSelectionFactory();
            try
            {
  // The get-all selection takes no real key, so an empty NullableIdentity stands in as its
  // argument.
  NullableIdentity getAllFromSamplePrepSizeIdentity = new NullableIdentity();
                return this.Find(factory,
                                      new GetAllFromSamplePrepSizeFactory(),
                                      getAllFromSamplePrepSizeIdentity, null);

            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }

            // Unreachable in practice; HandleSqlException always throws.
            return new List<SamplePrepSize>();
        }

        /// <summary>
        /// Returns the SamplePrepSize instance by JobID.
        /// </summary>
        /// <param name="jobID">The ID of the job.</param>
        /// <returns>List of SamplePrepSize instances belonging to the job.</returns>
        public List<SamplePrepSize> GetSamplePrepSizeByJobID(long jobID)
        {
            ISelectionFactory<long> factory = new GetSamplePrepSizeByJobIDSelectionFactory();

            try
            {
                return this.Find(factory,
                                     new GetAllFromSamplePrepSizeFactory(),
                                      jobID, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }

            return new List<SamplePrepSize>();
        }

        /// <summary>
        /// Searches and returns a list of SamplePrepSize instances based on specified criteria.
        /// </summary>
        /// <returns>List of SamplePrepSize instances.</returns>
        public List<SamplePrepSize> GetSamplePrepSizeSearch(long? sampleID, long? jobID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSamplePrepSizeSearchIdentity> factory = new GetSamplePrepSizeSearchSelectionFactory();

            try
            {
                // Null criteria are passed through unchanged; how nulls filter, page or sort is
                // left to the search selection factory and procedure.
                GetSamplePrepSizeSearchIdentity samplePrepSizeSearchIdentity = new GetSamplePrepSizeSearchIdentity(sampleID, jobID, currentPage, pageSize, sortBy);
                return this.Find(factory,
                                      new GetAllFromSamplePrepSizeFactory(),
                                      samplePrepSizeSearchIdentity, null);
            }
            catch (SqlException sqlException)
            {
                // Paging and sorting errors raised by the procedure surface through the same
                // mapping as other SQL errors.
                this.HandleSqlException(sqlException, factory);
            }

            return new List<SamplePrepSize>();
        }

        /// <summary>
        /// Add a SamplePrepSize instance to the database.
        /// </summary>
        /// <param name="SamplePrepSize">The SamplePrepSize instance that is to be added to the database.</param>
        public void Add(SamplePrepSize samplePrepSize)
        {
            SamplePrepSizeInsertFactory factory = new SamplePrepSizeInsertFactory();
            try
            {
                // The base Add is expected to run the insert and then call
                // SamplePrepSizeInsertFactory.SetNewID, so the new ID is set on samplePrepSize on
                // success.
                this.Add(factory, samplePrepSize, null);
            }
            catch (SqlException sqlException)
            {
                // Validation errors from the insert procedure are mapped with the insert factory's
                // parameter names.
                this.HandleSqlException(sqlException, factory);
            }
        }


        /// <summary>
        /// Removes a SamplePrepSize instance from the database.
        /// </summary>
        /// <param name="samplePrepSizeID">The ID of the SamplePrepSize instance to remove.</param>
        public void Remove(int samplePrepSizeID)
        {
            IDeleteFactory<int> factory = new SamplePrepSizeDeleteFactory();
            try
            {
                this.Remove(factory, samplePrepSizeID, null);
            }
            catch (SqlException sqlException)
            {
                // Only SqlException is translated; other exceptions pass through unchanged.
                this.HandleSqlException(sqlException, factory);
            }
        }


        /// <summary>
        /// Saves changes that were made to the SamplePrepSize instance to the database.
        /// </summary>
        /// <param name="samplePrepSize">The SamplePrepSize instance that was updated and needs to be persisted to the database.</param>
        public void Save(SamplePrepSize samplePrepSize)
        {
            SamplePrepSizeUpdateFactory factory = new SamplePrepSizeUpdateFactory();
            try
            {
                this.Save(factory, samplePrepSize, null);
            }
            catch (SqlException sqlException)
            {
                // Validation errors from the update are mapped with the update factory's parameter
                // names, which differ from the insert factory's list.
                this.HandleSqlException(sqlException, factory);
            }
        }




        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Converts a SqlException into a RepositoryException that is rethrown.
        /// </summary>
        /// <param name="ex">An instance of SqlException.</param>
        /// <param name="mapper"></param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server reports for a RAISERROR with a custom message;
            // State then tells the cases apart: 1 is a validation error and 2 a concurrency
            // conflict.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ValidationError)
            {
                // A validation message must have the form "parameterName:message", for example
                // "lastUpdatedOn:Required" maps to property LastUpdatedOn with text "Required"; a
                // message without a colon makes parts[1] throw IndexOutOfRangeException.
                string[] parts = ex.Errors[0].Message.Split(':');
                // Any text after a second colon is dropped, because only parts[1] is kept.
                throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
            }
            else if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
            {
                throw new ConcurrencyViolationException(ex.Message, ex);
            }
            else
            {
                // Every other SQL error, including 50000 with any other state, becomes a general
                // failure wrapping the original exception.
                throw new RepositoryFailureException(ex);
            }
        }

        #endregion Private Methods
    }
}
