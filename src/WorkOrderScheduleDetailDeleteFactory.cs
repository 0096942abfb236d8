/*
 * Builds the stored-procedure command that deletes one WorkOrderScheduleDetail by integer ID, and
 * maps the command's only parameter name to the entity property.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WorkOrderScheduleDetailDeleteFactory : IDeleteFactory<System.Int32>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members

		public DbCommand ConstructDeleteCommand(Database db, int WorkOrderScheduleDetailID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteWorkOrderScheduleDetail");
			
			// Any int is accepted, including zero and negative values; nothing here checks whether
			// a matching row exists.
			db.AddInParameter(dbCommand, "WorkOrderScheduleDetailID", System.Data.DbType.Int32, WorkOrderScheduleDetailID);

			return dbCommand;
		}

		#endregion
	
		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{  
            switch (dbParameter)
            {
				
				case "WorkOrderScheduleDetailID":
					return "WorkOrderScheduleDetailID";
					
				default:
					// Unknown names, including case variants such as "workOrderScheduleDetailID",
					// throw an ArgumentException.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                
			}       	
		}
		#endregion
	}
}
