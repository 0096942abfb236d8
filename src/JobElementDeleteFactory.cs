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
	internal sealed class JobElementDeleteFactory :
		IDeleteFactory<int>
	{
		#region IDbCommandMetaData Members

		/// <summary>
		/// Constructs a DBCommand object appropriate for the design for deleting an instance
		/// of a JobElement domain object from the database.
		/// </summary>
		/// <param name="jobElementID">The ID field of the instance of the JobElement domain object to delete.</param>
		/// <returns>Instance of the command object appropriate for the design.</returns>
		public DbCommand ConstructDeleteCommand(
			Database db, int jobElementID)
		{
			// Removes the single element row whose ID is given.
			DbCommand cmd = db.GetStoredProcCommand("DeleteJobElement");

			// The parameter name must match the stored procedure's parameter name exactly.
			db.AddInParameter(cmd, "jobElementID", DbType.Int32, jobElementID);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(
			string dbParameter)
		{
			switch (dbParameter)
			{
				case "jobElementID":
					return "jobElementID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
