/*
 * Wraps an XML string into the ProcessManyEmailSpoolerDetailXML command as its single XML
 * parameter, and maps that name for error reporting.
 */
#region Using Directives
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class ProcessManyEmailSpoolerDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            var dbCommand = db.GetStoredProcCommand("ProcessManyEmailSpoolerDetailXML");

            // The XML is sent as a plain string parameter with no parsing or checking here, so any
            // parsing is left to the procedure.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Any other name throws ArgumentException whose message is the name itself.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
