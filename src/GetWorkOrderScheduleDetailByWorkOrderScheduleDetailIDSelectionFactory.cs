/*
 * Builds the stored-procedure command that fetches one WorkOrderScheduleDetail by its integer ID,
 * and maps that command's single parameter name back to the entity property it came from.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkOrderScheduleDetailByWorkOrderScheduleDetailIDSelectionFactory : ISelectionFactory<System.Int32>, IDbToBusinessEntityNameMapper
	{
		#region ISelectFactory<int> Members

		public DbCommand ConstructSelectCommand(Database db, int WorkOrderScheduleDetailID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetWorkOrderScheduleDetailByWorkOrderScheduleDetailID");
			
			// The parameter name here and the mapper's case label must be spelled identically, or
			// the mapper throws for this command's own parameter.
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
					
				
				// Any other name, including a case variant, throws an ArgumentException whose
				// message comes from the shared resource and whose parameter name is the unknown
				// name.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                
            }
		}

		#endregion
	}
}
