/*
 * Builds the command that fetches one routing by its ID, passing the ID as the single Int32
 * parameter of its stored procedure. It also maps that one parameter name back to the entity
 * property.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkCenterRoutingByWorkCenterRoutingIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{

		public DbCommand ConstructSelectCommand(Database db, int WorkCenterRoutingID)
		{
			DbCommand command = db.GetStoredProcCommand("GetWorkCenterRoutingByWorkCenterRoutingID");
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
					// Any other name, such as one reported by a validation error, is not a
					// parameter of this command.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
