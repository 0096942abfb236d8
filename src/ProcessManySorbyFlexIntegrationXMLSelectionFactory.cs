/*
 * Wraps an XML string as the single XML parameter of the ProcessManySorbyFlexIntegrationXML stored
 * procedure. The mapper knows only that one name and maps it to itself.
 */
#region Using Directives

using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySorbyFlexIntegrationXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ProcessManySorbyFlexIntegrationXMLSelectionFactory()
        {
        }

        /// <summary>
        /// The string goes in as DbType.String without being parsed or checked here, so its content
        /// reaches the procedure exactly as given.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManySorbyFlexIntegrationXML");
            db.AddInParameter(command, "XML", System.Data.DbType.String, itemXML);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this passes the unknown name as the exception
                    // message rather than as the parameter name with a resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
