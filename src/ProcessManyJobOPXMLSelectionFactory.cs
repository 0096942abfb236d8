/*
 * Wraps an XML string in the single String parameter XML of the ProcessManyJobOPXML stored
 * procedure. Its mapper accepts only that exact name, returns it unchanged, and throws
 * ArgumentException for anything else.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyJobOPXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand cmd = db.GetStoredProcCommand("ProcessManyJobOPXML");
            db.AddInParameter(cmd, "XML", DbType.String, itemXML);
            return cmd;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML") return "XML";

            throw new ArgumentException(dbParameter);
        }
    }
}
