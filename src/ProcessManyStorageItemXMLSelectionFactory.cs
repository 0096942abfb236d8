/*
 * Wraps one XML string into a command for the ProcessManyStorageItemXML procedure as its only
 * parameter, named XML.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyStorageItemXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyStorageItemXML");			
					
            // The text is sent as DbType.String and is not parsed here, so an empty or malformed
            // string reaches the procedure as it is.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{			
            switch (dbParameter)
			{
				case "XML":
                    return "XML";
				default:
					throw new ArgumentException(dbParameter);
			}		
		}
	}
}
