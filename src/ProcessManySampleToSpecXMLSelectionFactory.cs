/*
 * Builds the ProcessManySampleToSpecXML stored procedure command, passing the caller's XML text
 * unchanged as the single string parameter XML.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySampleToSpecXMLSelectionFactory : ISelectionFactory<string>
    {
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
	        DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySampleToSpecXML");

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
        			// Unlike the search, insert, update and delete factories, this exception's
        			// message is just the unknown parameter name.
        			throw new ArgumentException(dbParameter);
			}
		}
    }
}
