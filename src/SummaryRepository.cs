using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements instance methods for Summary.
    /// </summary>
    public sealed class SummaryRepository : Repository<Summary>
    {
        /// <summary>
        /// Kept alongside the base constructor argument. Nothing in this class reads it.
        /// </summary>
        private String databaseName;

        public SummaryRepository(String databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Leaves LocationID at 0 and JobTypeIDs null. A SqlException never reaches the caller
        /// directly, because HandleSqlException always throws.
        /// </summary>
        public List<Summary> Search(DateTime startDate, DateTime endDate, string clientId)
        {
            var factory = new SummarySearchSelectionFactory();
            try
            {
                var domainIdentity = new SummarySearchIdentity(startDate, endDate, clientId);
                return Find(factory,
                            new SummarySearchFactory(),
                            domainIdentity);
            }
            catch (SqlException sex)
            {
                HandleSqlException(sex, factory);
            }
            // Reached only if HandleSqlException returned, and it always throws, so no error
            // yields an empty list.
            return new List<Summary>();
        }

        /// <summary>
        /// jobTypeIDs defaults to an empty string here, whereas the three-argument overload sends
        /// null.
        /// </summary>
        public List<Summary> Search(DateTime startDate, DateTime endDate, string clientId, int locationID, string jobTypeIDs = "")
        {
            var factory = new SummarySearchSelectionFactory();
            try
            {
                var domainIdentity = new SummarySearchIdentity(startDate, endDate, clientId, locationID, jobTypeIDs);
                return Find(factory,
                            new SummarySearchFactory(),
                            domainIdentity);
            }
            catch (SqlException sex)
            {
                HandleSqlException(sex, factory);
            }
            return new List<Summary>();
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // ENTLIB-based stored procedures return a number of 50000 to indicate that the user has errored
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // the error came from a validation error raised via RAISEERROR
                        var items = ex.Errors[0].Message.Split(new char[] { ':' });
                        // An unknown parameter name makes the mapper throw ArgumentException,
                        // which then replaces the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(items[0]),
                                                                items[1],
                                                                ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // the row has been updated already, and the updated data passed to the SP
                        // does not match the one in the DB
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // the error is for an unexpected reason
            throw new RepositoryFailureException(ex);
        }
    }
}
