/*
 * Builds the command that hands an XML string to the ProcessManyWorkOrderToNotificationXML
 * procedure as one String parameter named XML.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyWorkOrderToNotificationXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
					{
		public ProcessManyWorkOrderToNotificationXMLSelectionFactory()
		{}
		
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("ProcessManyWorkOrderToNotificationXML");
			
			db.AddInParameter(selectCommand, "XML", System.Data.DbType.String, itemXML);
			
			return selectCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "XML") return "XML";
			// Unlike the other mappers, this exception carries only the offending name, with no
			// resource message.
			throw new ArgumentException(dbParameter);
		}
	}
}
