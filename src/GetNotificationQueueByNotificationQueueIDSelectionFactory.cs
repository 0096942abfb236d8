/*
 * Builds the command that fetches one notification queue entry by its 64-bit ID, and maps that
 * single parameter name for the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetNotificationQueueByNotificationQueueIDSelectionFactory : ISelectionFactory<long>, 
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		/// <summary>
		/// The ID is sent as Int64, the same width the row factories use when they read
		/// NotificationQueueID back with GetInt64.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, long NotificationQueueID)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetNotificationQueueByNotificationQueueID");
					
			db.AddInParameter(cmd, "NotificationQueueID", DbType.Int64, NotificationQueueID);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only NotificationQueueID is known, and it maps to the same name. Any other name
			// throws ArgumentException with that name as ParamName.
			switch (dbParameter)
			{ 		 
				case "NotificationQueueID" :
					return "NotificationQueueID";
				
				default :
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
