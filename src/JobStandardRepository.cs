/*
 * Public entry point for reading and writing JobStandard records through the base Repository. Each
 * method creates a new factory for its stored procedure and hands it to the matching base
 * operation: Find, FindOne, Add, Remove or Save. Only SqlException is caught. HandleSqlException
 * turns it into a validation, concurrency or general repository exception and always throws. It
 * uses the same factory to translate a parameter name reported in a validation error into a
 * property name. Any other exception type passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobStandardRepository: Repository<JobStandard>
    {
        /// <summary>
        /// Kept alongside the value passed to the base constructor; no method here reads it.
        /// </summary>
        private string databaseName;
        #region constructors
        public JobStandardRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #endregion constructors
        #region methods
        public List<JobStandard> GetAllFromJobStandard()
        {
            var selectionFactory = new GetAllFromJobStandardSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // The identity passed is an empty NullableIdentity because the list-all procedure
                // takes no parameters; the same factory object serves as the mapper if the call
                // fails.
                return Find(selectionFactory, new GetAllFromJobStandardFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // The compiler needs a return after the catch, since it cannot see that
            // HandleSqlException never returns; every exception path leaves by a throw, so this
            // line is not reached after an exception.
            return new List<JobStandard>();
        }
        public JobStandard GetJobStandardByJobStandardID(int jobStandardIDField)
        {
            var selectionFactory = new GetJobStandardByJobStandardIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetJobStandardByJobStandardIDFactory(), jobStandardIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // As in the list method, this default JobStandard is here only because the compiler
            // needs a return after the catch, which always ends in a throw.
            return new JobStandard();
        }
        public List<JobStandard> GetJobStandardByDigestCodeAndByJobID(string digestCodeField, long jobIDField)
        {
            var selectionFactory = new GetJobStandardByDigestCodeAndByJobIDSelectionFactory();
            try
            {
        // Packs the two keys into one identity object because the selection factory takes a single
        // argument.
        GetJobStandardByDigestCodeAndByJobIDIdentity getJobStandardByDigestCodeAndByJobIDIdentity = new GetJobStandardByDigestCodeAndByJobIDIdentity(digestCodeField,jobIDField);
                return Find(selectionFactory, new GetJobStandardByDigestCodeAndByJobIDFactory(), getJobStandardByDigestCodeAndByJobIDIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobStandard>();
        }
        public void Add(JobStandard jobStandard)
        {
            var insertFactory = new JobStandardInsertFactory();
            try
            {
                Add(insertFactory, jobStandard, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        public void Remove(int jobStandardID)
        {
            var deleteFactory = new JobStandardDeleteFactory();
            try
            {
                Remove(deleteFactory, jobStandardID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        public void DeleteJobStandardsByJobID(long jobID)
        {
            var deleteFactory = new JobStandardDeleteByJobFactory();
            try
            {
                // Uses the Remove overload with a long key and the delete-by-job factory, so every
                // job standard for the job goes through one procedure call instead of one call per
                // standard.
                Remove(deleteFactory, jobID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        public void Save(JobStandard jobStandard)
        {
            var updateFactory = new JobStandardUpdateFactory();
            try
            {
                Save(updateFactory, jobStandard, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion methods
        #region helper methods
        /// <summary>
        /// A user-raised SQL error is recognised by ex.Number, and ex.State then selects the
        /// outcome. For a validation error, the first error message is split on colons: a message
        /// such as "digestCode:required" gives the parameter name "digestCode", which the mapper
        /// turns into "DigestCode", and the text "required". A concurrency state throws
        /// ConcurrencyViolationException. Any other number or state falls through to
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] errorElements = ex.Errors[0].Message.Split(':');
                        // If the mapper does not know the reported name, it throws
                        // ArgumentException here, before RepositoryValidationException is built.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorElements[0]), errorElements[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for every error that is not a recognised user-raised state, so the method
            // never returns normally.
            throw new RepositoryFailureException(ex);
        }
        #endregion helper methods
    }
}
