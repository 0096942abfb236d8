using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory used when deleting a Job
	/// </summary>
	internal sealed class JobDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// INTERNAL USE ONLY
		/// </summary>
		public JobDeleteFactory()
		{
		}

		/// <summary>
		/// Constructs a delete command for the Job
		/// </summary>
		/// <param name="db">The Database object to use to create a command for.</param>
		/// <param name="jobID">The ID of the Job to delete.</param>
		/// <returns></returns>
		public DbCommand ConstructDeleteCommand(Database db, long jobID)
		{
			// Create a standard stored procedure command
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteJob");
			
			// The ID is bound as Int64, so the full long range reaches the DeleteJob procedure
			// unchanged.
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobID);
			
			return dbCommand;
		}
		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The only parameter this command binds is jobID, so every other name falls through.
			switch (dbParameter)
			{
				case "jobID":
					return "jobID";
			}
			// Here the parameter name itself becomes the exception message, with no resource text.
			throw new ArgumentException(dbParameter);
		}
	}
}
