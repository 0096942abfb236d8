/*
 * Builds the command that fetches one WorkOrderToNotification by its ID through a stored procedure
 * with a single Int32 input.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkOrderToNotificationByWorkOrderToNotificationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public GetWorkOrderToNotificationByWorkOrderToNotificationIDSelectionFactory()
		{}
		
		public DbCommand ConstructSelectCommand(Database db, int WorkOrderToNotificationID)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("GetWorkOrderToNotificationByWorkOrderToNotificationID");
			
			// The parameter name starts with a capital W. The mapper below matches only that
			// exact, case-sensitive spelling when a validation error names it.
			db.AddInParameter(selectCommand, "WorkOrderToNotificationID", System.Data.DbType.Int32, WorkOrderToNotificationID);
			
			return selectCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "WorkOrderToNotificationID") return "WorkOrderToNotificationID";
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
