/*
 * Builds the command that sends a block of XML to the bulk-processing procedure and maps that
 * command's one parameter name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using JetBrains.Annotations;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyInventoryUnitDetailsXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand([NotNull] Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyInventoryUnitDetailsXML");
            // The XML is sent as a string parameter, with no parsing or validation here.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			if (dbParameter == "XML")
			{
				return "XML";
			}
		
	        // Any other name throws, with the name used as the exception message rather than as
	        // the parameter name.
	        throw new ArgumentException(dbParameter);
        }
    }
}
