using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates the DELETE command to remove a JobTrackingWorkflow from the database.
	/// </summary>
	internal sealed class JobTrackingWorkflowDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
	{

		public JobTrackingWorkflowDeleteFactory()

		{

		}
		/// <summary>
		/// Constructs the DELETE command to delete a <see cref="JobTrackingWorkflow" /> from the database.
		/// </summary>
		/// <param name="jobTrackingWorkflowID">The ID of the <see cref="JobTrackingWorkflow" /> to be deleted.</param>
		/// <returns>An <see cref="DbCommand" /> to delete the <see cref="JobTrackingWorkflow" /> identified by <paramref name="jobTrackingWorkflowID"/> from the database.</returns>
		public DbCommand ConstructDeleteCommand(Database db, Int64 jobTrackingWorkflowID)

		{

			// Builds a command that takes only the key, so nothing else about the row is sent to
			// the stored procedure.
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobTrackingWorkflow");
			db.AddInParameter(dbCommand, "jobTrackingWorkflowID", DbType.Int64, jobTrackingWorkflowID);
			return dbCommand;

		}
		/// <summary>
		/// Helper to map the name of a database parameter to the name of a business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of a database parameter to map to a business entity property.</param>
		/// <returns>The business entity property name corresponding to the <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)

		{

			// This mapper is used by HandleSqlException when the delete procedure raises a
			// validation error with State 1.
			switch (dbParameter)

			{

				// The returned name is the parameter name exactly as written, with a lower-case
				// first letter.
				case "jobTrackingWorkflowID": return "jobTrackingWorkflowID";

				// Unknown names throw an ArgumentException carrying only the name itself.
				default: throw new ArgumentException(dbParameter);

			}
		}
	}
}
