/*
 * Builds the command that deletes one sample configuration by its integer ID through the
 * DeleteSampleConfiguration procedure, and maps that single parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class SampleConfigurationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members

		public DbCommand ConstructDeleteCommand(Database db, int sampleConfigurationID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteSampleConfiguration");
			db.AddInParameter(dbCommand, "sampleConfigurationID", DbType.Int32, sampleConfigurationID);

			return dbCommand;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The name comes back unchanged, not capitalised as the update factory's mapping
				// does; any other name throws.
				case "sampleConfigurationID":
					return "sampleConfigurationID";
			}
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}
