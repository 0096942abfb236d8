/*
 * Builds the GetNotificationQueueSearch stored procedure command from a
 * GetNotificationQueueSearchIdentity, and names its parameters for error reporting. When the
 * procedure raises a validation error, the repository's HandleSqlException calls
 * MapDbParameterToBusinessEntityProperty. The case labels must therefore match the parameter names
 * the procedure puts in its messages.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetNotificationQueueSearchSelectionFactory : ISelectionFactory<GetNotificationQueueSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetNotificationQueueSearchSelectionFactory()

		{ }

		public DbCommand ConstructSelectCommand(Database db, GetNotificationQueueSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetNotificationQueueSearch");
			
			// Each nullable property is handed to AddInParameter directly, null included. The
			// insert and update factories instead branch on null and use the overload that takes
			// no value.
			db.AddInParameter(cmd, "notificationQueueID", DbType.Int64, domainObject.NotificationQueueID); 
			db.AddInParameter(cmd, "subscriptionID", DbType.Int32, domainObject.SubscriptionID); 
			db.AddInParameter(cmd, "belongsTo", DbType.String, domainObject.BelongsTo); 
			db.AddInParameter(cmd, "recordID", DbType.String, domainObject.RecordID); 
			db.AddInParameter(cmd, "status", DbType.Int32, domainObject.Status); 
			db.AddInParameter(cmd, "isPassed", DbType.Boolean, domainObject.IsPassed); 
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags); 
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage); 
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize); 
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy); 

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Example: HandleSqlException splits the validation message "status:..." on ':' and
			// passes the part before the first colon here, and "status" maps to Status. A name
			// missing from this list throws ArgumentException instead of the validation exception.
			switch (dbParameter)
			{
				case "notificationQueueID":
					return "NotificationQueueID";
				case "subscriptionID":
					return "SubscriptionID";
				case "belongsTo":
					return "BelongsTo";
				case "recordID":
					return "RecordID";
				case "status":
					return "Status";
				case "isPassed":
					return "IsPassed";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
	}
}
