/*
 * Exposes the PrepLog queries and changes as methods, each pairing a command factory with the
 * matching operation of the base Repository, and turns SQL Server errors into repository
 * exceptions. Reads share GetPrepLogFactory to build entities from rows, while insert, delete and
 * update each use their own factory. Every method catches SqlException and hands it to
 * HandleSqlException together with the factory that built the command. That factory also
 * translates the procedure's parameter names into property names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class PrepLogRepository : Repository<PrepLog>
    {
        #region Data Members

        /// <summary>
        /// Copy of the name that is also given to the base constructor.
        /// </summary>
        string databaseName;

        #endregion

        #region Constructors

        public PrepLogRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region Repository<PrepLog> Members

        public List<PrepLog> GetAllFromPrepLog()
        {
            ISelectionFactory<NullableIdentity> selection = new GetAllFromPrepLogSelectionFactory();
            try
            {
                // The all-rows procedure takes no arguments; the empty identity only satisfies the
                // factory's generic parameter.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selection, new GetPrepLogFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            // Required by the compiler, which cannot see that HandleSqlException throws on every
            // path; a failed query never returns this empty list.
            return new List<PrepLog>();
        }

        public PrepLog GetPrepLogByPrepLogID(int prepLogIDField)
        {
            ISelectionFactory<int> selection = new GetPrepLogByPrepLogIDSelectionFactory();
            try
            {
                return FindOne(selection, new GetPrepLogFactory(), prepLogIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            return new PrepLog();
        }

        public List<PrepLog> GetManyPrepLogsByJobIDs(string jobIDs)
        {
            GetManyPrepLogsByJobIDsSelectionFactory selection = new GetManyPrepLogsByJobIDsSelectionFactory();
            try
            {
                // The job IDs are passed on as one string to the selection factory.
                return Find(selection, new GetPrepLogFactory(), jobIDs);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            return new List<PrepLog>();
        }

        public void Add(PrepLog prepLog)
        {
            PrepLogInsertFactory insertFactory = new PrepLogInsertFactory();
            try
            {
                // Resolves to the base-class two-argument Add, not to this method, because the
                // argument list differs.
                Add(insertFactory, prepLog);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int prepLogID)
        {
            IDeleteFactory<int> deleteFactory = new PrepLogDeleteFactory();
            try
            {
                Remove(deleteFactory, prepLogID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(PrepLog prepLog)
        {
            PrepLogUpdateFactory updateFactory = new PrepLogUpdateFactory();
            try
            {
                Save(updateFactory, prepLog);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        public List<PrepLog> GetPrepLogSearch(int? locationID, long? jobID, int? millsID, string costCode, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetPrepLogSearchIdentity> selection = new GetPrepLogSearchSelectionFactory();
            try
            {
                GetPrepLogSearchIdentity getPrepLogSearchIdentity = 
                    new GetPrepLogSearchIdentity(locationID, jobID, millsID, costCode, currentPage, pageSize, sortBy);
                return Find(selection, new GetPrepLogFactory(), getPrepLogSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            return new List<PrepLog>();
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Translates a SqlException and throws on every path. A RAISERROR with the validation
        /// state becomes RepositoryValidationException, and one with the concurrency state becomes
        /// ConcurrencyViolationException.
        /// </summary>
        void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Raised by RAISERROR
            {
                switch (ex.State) // Custom RAISERROR states for Validation Exception (1) and Concurrency Exception (2)
                {
                    case SQLServer.ErrorCodes.ValidationError: // Validation failed at Database level
                        // Expects the first error's message in the form "parameter:text". For
                        // example, "jobID:unknown job" splits into "jobID" and "unknown job"; the
                        // insert factory maps "jobID" to "JobID", and "unknown job" becomes the
                        // message. Text after a second colon is dropped, and a message without a
                        // colon leaves no second element to read.
                        string[] dbParameter = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dbParameter[0]), dbParameter[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency exception
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for errors not raised by RAISERROR and for RAISERROR states that match
            // neither case.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
