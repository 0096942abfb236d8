/*
 * Builds the command that deletes one WorkOrderToNotification by ID through the
 * DeleteWorkOrderToNotification procedure. The repository's Remove passes it to the base Remove.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WorkOrderToNotificationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public WorkOrderToNotificationDeleteFactory()
		{}
		
		public DbCommand ConstructDeleteCommand(Database db, int WorkOrderToNotificationID)
		{
			DbCommand deleteCommand = db.GetStoredProcCommand("DeleteWorkOrderToNotification");
			
			db.AddInParameter(deleteCommand, "WorkOrderToNotificationID", System.Data.DbType.Int32, WorkOrderToNotificationID);
			
			return deleteCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the capitalised name WorkOrderToNotificationID is recognised, matching the
			// parameter added above. Any other name throws.
			if (dbParameter == "WorkOrderToNotificationID") return "WorkOrderToNotificationID";
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
