/*
 * Builds the ProcessManyChecklistDetailXML stored-procedure command, which takes a whole XML
 * document as one string. It maps that single parameter name for error reporting.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyChecklistDetailXMLSelectionFactory: ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyChecklistDetailXMLSelectionFactory() { }

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyChecklistDetailXML");
            // The XML travels as a DbType.String parameter and is sent as text, with no parsing or
            // validation here.
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        #endregion
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                {
                    // Unlike the other mappers, this exception's message is the unknown name
                    // itself, with no resource text and no separate parameter name.
                    throw new System.ArgumentException(dbParameter);
                }
            }
        }
    }
}
