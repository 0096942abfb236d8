/*
 * Wraps a caller-built XML string in a command for the ProcessManyCaveatXML stored procedure and
 * maps the single parameter name to itself; the XML is sent as DbType.String, not as an XML type,
 * and is neither checked nor parsed here.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyCaveatXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyCaveatXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers here, the unknown name itself becomes the exception
                    // message, with no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
