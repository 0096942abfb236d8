/*
 * Builds the ProcessManyObjectDataHistoryXML stored procedure call, passing the caller's XML text
 * as one string parameter named XML.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyObjectDataHistoryXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyObjectDataHistoryXMLSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyObjectDataHistoryXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact name 'XML' maps, to itself. Any other name throws an
            // ArgumentException whose message is that name.
            if (dbParameter == "XML")
                return "XML";
                
            throw new ArgumentException(dbParameter);
        }
    }
}
