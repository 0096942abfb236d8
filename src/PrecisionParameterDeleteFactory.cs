/*
 * Builds the command for the DeletePrecisionParameter stored procedure from a 64-bit key, and maps
 * its single parameter name back to the entity property when errors are reported.
 */
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class PrecisionParameterDeleteFactory
		: IDeleteFactory<long>
		, IDbToBusinessEntityNameMapper
	{
#region "IDeleteFactory Members"

		public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, long PrecisionParameterID)
		{
			DbCommand command = db.GetStoredProcCommand("DeletePrecisionParameter");

			// Bound as Int64 so the full range of the long key reaches the procedure.
			db.AddInParameter(command, "PrecisionParameterID", System.Data.DbType.Int64, PrecisionParameterID);

			return command;
		}

#endregion

#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only PrecisionParameterID is known, matched case-sensitively. Any other name throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "PrecisionParameterID":
					return "PrecisionParameterID";
				default:
					throw new ArgumentException( string.Format(System.Globalization.CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
#endregion
}
