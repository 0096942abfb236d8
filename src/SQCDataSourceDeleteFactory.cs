/*
 * Builds the command for the DeleteSQCDataSource stored procedure from a record key and maps that
 * key's parameter name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// SQCDataSourceDeleteFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class SQCDataSourceDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public SQCDataSourceDeleteFactory() { }

		public DbCommand ConstructDeleteCommand(Database db, int SQCDataSourceID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteSQCDataSource");

			// The key is sent exactly as given, and nothing here checks that a matching record
			// exists.
			db.AddInParameter(cmd, "SQCDataSourceID", DbType.Int32, SQCDataSourceID);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "SQCDataSourceID":
					{
						return "SQCDataSourceID";
					}
			}

			// The switch has no default branch, so any name other than SQCDataSourceID falls
			// through to this throw.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
