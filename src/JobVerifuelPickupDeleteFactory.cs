/*
 * Builds the stored procedure command that deletes one job pickup by its 64-bit JobID, and maps
 * the single parameter name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DbResources=BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory to construct the DbCommand to delete an existing
	/// <see cref="JobVerifuelPickup"/> object on the database.
	/// </summary>
	internal sealed class JobVerifuelPickupDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, Int64 JobID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteJobVerifuelPickup");
			db.AddInParameter(cmd, "JobID", DbType.Int64, JobID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the exact string "JobID" is accepted; the lower-case "jobID" used by the other
			// factories throws ArgumentException here.
			switch (dbParameter)
			{
				case "JobID": return "JobID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
 DbResources.InvalidParameterName), dbParameter);
		}
	}
}
