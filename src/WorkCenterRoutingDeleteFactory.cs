/*
 * Builds the delete command for one routing, passing its ID as the single Int32 parameter of the
 * delete stored procedure. When a database error names that parameter, the mapper returns the
 * matching entity property.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WorkCenterRoutingDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, int WorkCenterRoutingID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteWorkCenterRouting");
			db.AddInParameter(command, "WorkCenterRoutingID", DbType.Int32, WorkCenterRoutingID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "WorkCenterRoutingID":
					return "WorkCenterRoutingID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
