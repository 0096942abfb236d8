/*
 * Builds the command for the GetSQCDataSourceBySQCDataSourceID stored procedure, passing the key
 * as its single Int32 input. It also maps that parameter name back to the entity property for
 * error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// GetSQCDataSourceBySQCDataSourceIDSelectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class GetSQCDataSourceBySQCDataSourceIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public GetSQCDataSourceBySQCDataSourceIDSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, int SQCDataSourceID)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("GetSQCDataSourceBySQCDataSourceID");
			// This parameter name must match the mapper's case label below exactly, including the
			// capital S.
			db.AddInParameter(cmd, "SQCDataSourceID", DbType.Int32, SQCDataSourceID);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive: SQCDataSourceID maps to itself, while sQCDataSourceID or
			// any other name throws ArgumentException.
			switch (dbParameter)
			{
				case "SQCDataSourceID":
					{
						return "SQCDataSourceID";
					}
				default:
					{
						throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}
	}
}
