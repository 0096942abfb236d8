/*
 * Builds the ProcessManySpecElementRuleXML command, passing the caller's whole XML string as one
 * parameter named XML. It also maps that name back to a property name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySpecElementRuleXMLSelectionFactory : ISelectionFactory<string>
    {
        #region Construct generated SelectionFactory

        public ProcessManySpecElementRuleXMLSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySpecElementRuleXML");

            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this exception's message is just the unknown name,
                    // with no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
