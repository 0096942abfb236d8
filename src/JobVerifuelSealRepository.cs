using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Public entry point for JobVerifuelSeal storage. Each method turns SqlException into a
    /// repository exception through HandleSqlException, using the factory that built the failing
    /// command to map parameter names.
    /// </summary>
    public sealed class JobVerifuelSealRepository : Repository<JobVerifuelSeal>
    {
        #region Constructors.
        public JobVerifuelSealRepository(
            string databaseName
            ) : base(databaseName) { }
        #endregion

        #region Public Methods.
        public List<JobVerifuelSeal> GetAllFromJobVerifuelSeal()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobVerifuelSealSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                // GetAllFromJobVerifuelSealSelectionFactory and GetAllFromJobVerifuelSealFactory
                // do the work here. NullableIdentity stands in for a procedure that takes no
                // arguments.
                return Find<NullableIdentity>(selectionFactory, new GetAllFromJobVerifuelSealFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException always throws, so this return runs only if that ever changes. It
            // gives an empty list, never null.
            return new List<JobVerifuelSeal>();
        }
        
        public JobVerifuelSeal GetJobVerifuelSealByJobVerifuelSealID(long JobVerifuelSealIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetJobVerifuelSealByJobVerifuelSealIDSelectionFactory();

            try
            {
                // Passes a null transaction, so the read runs on its own connection.
                return FindOne<long>(selectionFactory, new GetJobVerifuelSealByJobVerifuelSealIDFactory(), JobVerifuelSealIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // As above, this is reached only if HandleSqlException returns. A caller would then
            // get an empty entity, not null.
            return new JobVerifuelSeal();
        }
        
        public List<JobVerifuelSeal> GetJobVerifuelSealSearch(long? jobVerifuelSealID, long? jobID, string sealNumber, string counterSealNumber, string sampleDescription, string witnessedBy, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobVerifuelSealSearchIdentity> selectionFactory = new GetJobVerifuelSealSearchSelectionFactory();

            try
            {
                // Arguments are passed positionally to the identity constructor, so its parameter
                // order must stay in step with this method's.
                GetJobVerifuelSealSearchIdentity identity = new GetJobVerifuelSealSearchIdentity(jobVerifuelSealID, jobID, sealNumber, counterSealNumber, sampleDescription, witnessedBy, flags, currentPage, pageSize, sortBy);
                return Find<GetJobVerifuelSealSearchIdentity>(selectionFactory, new GetJobVerifuelSealSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<JobVerifuelSeal>();
        }
        
        /// <summary>
        /// When dbTransaction is given, the insert joins that transaction. The new ID is written
        /// back onto jobVerifuelSeal through JobVerifuelSealInsertFactory.SetNewID.
        /// </summary>
        public void Add(JobVerifuelSeal jobVerifuelSeal, DbTransaction dbTransaction = null)
        {
            JobVerifuelSealInsertFactory insertFactory = new JobVerifuelSealInsertFactory();

            try
            {
                Add(insertFactory, jobVerifuelSeal, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        
        /// <summary>
        /// Runs without a transaction. A missing ID is reported only if the procedure raises an
        /// error.
        /// </summary>
        public void Remove(long JobVerifuelSealID)
        {
            IDeleteFactory<long> deleteFactory = new JobVerifuelSealDeleteFactory();

            try
            {
                Remove<long>(deleteFactory, JobVerifuelSealID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        /// <summary>
        /// Saves to the database all updatable properties of the passed JobVerifuelSeal object. Throws
        /// RepositoryValidationException if any of the object's properties have values inconsistent for their target
        /// database fields. Also throws ConcurrencyViolationException if the database
        /// has been changed since the datasource was read.
        /// <para/>
        /// Error information is relayed in the database using RAISEERROR with error code 50000 and the state
        /// to differentiate between "business rule" error handling and real "something just went wrong" errors.
        /// (State 1 is reserved for business rule validation and state 2 is reserved for concurrency violations.)
        /// For business rule errors, Errors[0].Message of the SqlException holds the parameter name and the message
        /// separated by a colon. See the HandleSqlException method for the implementation of all this.
        /// </summary>
        /// <param name="jobVerifuelSeal">
        /// A JobVerifuelSeal object that has had updatable properties changed.
        /// </param>
        public void Save(JobVerifuelSeal jobVerifuelSeal, DbTransaction dbTransaction = null)
        {
            JobVerifuelSealUpdateFactory updateFactory = new JobVerifuelSealUpdateFactory();

            try
            {
                Save(updateFactory, jobVerifuelSeal, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        /// <summary>
        /// Processes several JobVerifuelSeal rows passed in XML.
        /// </summary>
        /// <param name="itemXML">A XML string wrapping one tag for each intended JobVerifuelSeal row.</param>
        /// <returns>A list of JobVerifuelSeal business entities, each carrying the ActionRequired column. Throws
        /// RepositoryValidationException if any of the object's properties have values inconsistent for their target
        /// database fields. Also throws ConcurrencyViolationException if the database
        /// has been changed since the datasource was read.
        /// <para/>
        /// Error information is relayed in the database using RAISEERROR with error code 50000 and the state
        /// to differentiate between "business rule" error handling and real "something just went wrong" errors.
        /// (State 1 is reserved for business rule validation and state 2 is reserved for concurrency violations.)
        /// See the HandleSqlException method for the implementation of all this.
        /// </returns>
        public List<JobVerifuelSeal> ProcessManyJobVerifuelSealXML(string itemXML)
        {
            // The XML is sent whole in one parameter. Its layout is defined by the stored
            // procedure.
            ISelectionFactory<string> selectionFactory = new ProcessManyJobVerifuelSealXMLSelectionFactory();
            try
            {
                // One entity is returned for each row the procedure emits, each carrying
                // ActionRequired.
                return Find<string>(selectionFactory, new ProcessManyJobVerifuelSealXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<JobVerifuelSeal>();
        }
        #endregion

        #region Private Methods.
        /// <summary>
        /// Never returns normally. Every path ends in a throw, which is why callers' trailing
        /// returns never run.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors (number 50000) are classified. System errors and unknown
            // states become RepositoryFailureException.
            if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch(ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects "parameter:message". A message with no colon makes errors[1]
                        // throw IndexOutOfRangeException. A message containing extra colons keeps
                        // only the text up to the second colon.
                        string[] errors = ex.Errors[0].Message.Split(new char[] { ':' });
                        // An unknown parameter name throws ArgumentException from the mapper in
                        // place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
