using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class provides the ability to perform operations on a GetPriorityJobTracking table in the database.
	/// </summary>
	public sealed class JobTrackingStatusRepository : Repository<JobPriorityTrackingStatus>
	{
		/// <summary>
		/// This keeps a copy of the name that was also passed to the base class. Nothing else in
		/// this class reads it.
		/// </summary>
		private string databaseName;

		/// <summary>
		/// Constructs the repository.
		/// </summary>
		/// <param name="databaseName">Specifies the name of the database to use when performing access.</param>
		public JobTrackingStatusRepository(string databaseName) : base(databaseName)
		{
            this.databaseName = databaseName;
		}

		/// <summary>
		/// Returns a list of GetPriorityJobTracking.
		/// </summary>
		/// <param name="locationID">Refers to an int.</param>
		/// <returns>List of GetPriorityJobTracking object</returns>
		public List<JobPriorityTrackingStatus> GetPriorityJobTracking(int locationID)
		{
		    // The location ID is the only criterion passed to the procedure.
		    ISelectionFactory<int> selectionFactory = new GetPriorityJobTrackingSelectionFactory();
            GetPriorityJobTrackingFactory domainObjectFactory = new GetPriorityJobTrackingFactory();

            try
            {
			    return Find(selectionFactory, domainObjectFactory, locationID);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }

            // This line is reached only if HandleSqlException returns without throwing, and the
            // shown handler always throws.
            return new List<JobPriorityTrackingStatus>();
		}
        /// <summary>
        /// Follows the same rules as the ProductGradeRepository handler. Error 50000 with state 1
        /// is a validation failure, parsed as "parameter:text", and state 2 is a concurrency
        /// violation. Everything else becomes a RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if(SQLServer.ErrorCodes.SqlUserRaisedError == ex.Number)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        //validation failure
                        string[] str = ex.Errors[0].Message.Split(new char[] {':'} );
                        // A message without a colon makes str[1] throw. The selection mapper only
                        // accepts "locationID", so any other name throws ArgumentException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(str[0]), str[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        //concurrency violation
                        ConcurrencyViolationException concurrencyViolationException = new ConcurrencyViolationException(ex.Message, ex);
                        throw concurrencyViolationException;
                }
            }

            throw new RepositoryFailureException(ex);
        }
	}
}
