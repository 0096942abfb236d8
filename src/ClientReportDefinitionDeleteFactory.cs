/*
 * Builds the stored-procedure command that deletes one client report definition by its integer
 * key. It also maps database parameter names back to property names, so that the repository can
 * report a validation error raised by that procedure against the matching property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ClientReportDefinitionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members

		public DbCommand ConstructDeleteCommand(Database db, int clientReportDefinitionID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteClientReportDefinition");

			db.AddInParameter(cmd, "clientReportDefinitionID", DbType.Int32, clientReportDefinitionID);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "clientReportDefinitionID":
					return "clientReportDefinitionID";
				default:
					{
						// Any name other than the single key parameter is unknown to this factory
						// and is rejected.
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}

		#endregion
	}
}
