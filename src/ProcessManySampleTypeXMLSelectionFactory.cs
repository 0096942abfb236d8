/*
 * Builds the ProcessManySampleTypeXML stored procedure command with the caller's XML text as its
 * only parameter, named XML. It also maps that one name back for error reporting.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySampleTypeXMLSelectionFactory : ISelectionFactory<string>
    {
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
	        DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySampleTypeXML");

	        db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, itemXML);

		    return dbCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
 			switch (dbParameter)
 			{
				case "XML":
					return "XML";

				default:
        			// Any other name throws, with that name itself as the exception message.
        			throw new ArgumentException(dbParameter);
			}
		}
    }
}
