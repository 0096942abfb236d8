/*
 * Wraps an XML string in the single XML parameter of the ProcessManyHazardObjectXML stored
 * procedure, and maps that one parameter name back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyHazardObjectXMLSelectionFactory : ISelectionFactory<string>
    {
        public ProcessManyHazardObjectXMLSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyHazardObjectXML");
            // The XML is sent unchanged as DbType.String; nothing here parses or checks it.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any other name throws an ArgumentException whose message is the name itself, unlike
            // the resource-formatted message used by the other factories.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            throw new ArgumentException(dbParameter);
        }
    }
}
