using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Exposes database interaction methods for JobDigestStatistic objects.
    /// </summary>
    public sealed class JobDigestStatisticRepository : Repository<JobDigestStatistic>
    {
        // Cache database name.
        string databaseName;

        /// <summary>
        /// Constructor to hold on to the database name.
        /// </summary>
        /// <param name="databaseName">Database configuration name.</param>
        public JobDigestStatisticRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Call GetJobDigestStatistic
        /// </summary>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public List<JobDigestStatistic> GetJobDigestStatistic(int locationID)
        {
            // The factory is created outside the try so it can map parameter names when a
            // SqlException is caught.
            ISelectionFactory<int> selectionFactory = new GetJobDigestStatisticSelectionFactory();
            try
            {
                // locationID is passed straight through as the selection identity; no entity is
                // built around it.
                return Find<int>(selectionFactory, new GetJobDigestStatisticFactory(), locationID);
            }
            catch (System.Data.SqlClient.SqlException sqlExIdentity)
            {
                // HandleSqlException always throws, so the empty-list return below is never
                // reached while it does.
                HandleSqlException(sqlExIdentity, selectionFactory);
            }
            return new List<JobDigestStatistic>();
        }

        /// <summary>
        /// Translates a SqlException into the matching repository exception.
        /// </summary>
        /// <param name="ex">The SqlException raised by the database.</param>
        /// <param name="mapper">Maps database parameters to business entity properties.</param>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors, number 50000, are translated; all other SQL errors become
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // State 1 needs a message in the form "parameter:message"; without a
                        // colon, reading the second part throws IndexOutOfRangeException.
                        string[] messageParts = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
