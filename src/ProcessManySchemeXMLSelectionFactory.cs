/*
 * Sends a caller-built XML string to the ProcessManySchemeXML procedure and maps its one parameter
 * name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Classes

    /// <summary>
    /// Scheme Process Many Scheme XML SelectionFactory
    /// </summary>
    internal sealed class ProcessManySchemeXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManySchemeXML");
            // The XML is passed as a plain string parameter; nothing parses or checks it before
            // the call.
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "XML" maps to itself, since the parameter name and the property name are the same
            // here.
            if (dbParameter == "XML") return "XML";

            // Unlike the other mappers, the exception carries only the unmatched name, as its
            // message.
            throw new ArgumentException(dbParameter);
        }
    }
    #endregion
}
