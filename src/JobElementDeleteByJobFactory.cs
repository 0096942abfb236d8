using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of IDeleteFactory for the JobElement domain object.
	/// </summary>
	internal sealed class JobElementDeleteByJobFactory :
		IDeleteFactory<Int64>
	{
		#region IDbCommandMetaData Members

		/// <summary>
		/// Constructs a DBCommand object appropriate for the design for deleting all
		/// JobElement domain objects of a job from the database.
		/// </summary>
		/// <param name="jobElementID">The ID of the job whose JobElement domain objects to delete.</param>
		/// <returns>Instance of the command object appropriate for the design.</returns>
		public DbCommand ConstructDeleteCommand(
			Database db, Int64 jobElementID)
		{
			// Removes every element row of the given job in one call.
			DbCommand cmd = db.GetStoredProcCommand("DeleteJobElementsByJobID");

			// The argument is named jobElementID but is used as the job ID, and it is 64-bit to
			// match JobID.
			db.AddInParameter(cmd, "jobID", DbType.Int64, jobElementID);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(
			string dbParameter)
		{
			switch (dbParameter)
			{
				case "jobID":
					return "JobID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
