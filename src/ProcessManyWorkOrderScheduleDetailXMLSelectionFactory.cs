/*
 * Wraps one XML string into the single parameter of a batch-processing stored-procedure command,
 * and maps that parameter's name to itself.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyWorkOrderScheduleDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectFactory Members

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyWorkOrderScheduleDetailXML");
			
			db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, itemXML);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
                    return "XML";
				
				default:
					// Unlike the other mappers, this one uses the unknown name as the exception
					// message rather than as the parameter name, and uses no resource text.
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
}
}
