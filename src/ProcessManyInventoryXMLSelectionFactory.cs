/*
 * Wraps a caller-supplied XML string in the ProcessManyInventoryXML stored procedure call, sent as
 * one string parameter named XML. The mapper knows only that one name.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyInventoryXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyInventoryXML");

            // The XML is passed through untouched; nothing here parses or validates it, so a null
            // or malformed string reaches the procedure as given.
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
                // Unlike the other mappers, this passes the rejected name as the exception message
                // rather than formatting a resource string.
                throw new ArgumentException(dbParameter);
            }
        }
    }

}
