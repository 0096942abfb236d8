/*
 * Wraps an XML string into a command for the ProcessManyTrackingProcessTemplateMasterXML stored
 * procedure and maps its single parameter name back for error reports.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <remarks>
    /// Generated on 1/27/2021 3:37:55 PM
    /// </remarks>
    internal sealed class ProcessManyTrackingProcessTemplateMasterXMLSelectionFactory : ISelectionFactory<string>
        , IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<String> Members

        /// <summary>
        /// The XML is passed through as one String parameter with no parsing or checks here, and a
        /// null string goes in as null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyTrackingProcessTemplateMasterXML");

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
                    // Unlike the other mappers in this document, here the unmatched name itself
                    // becomes the exception message, with no parameter name argument.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }

} // End Namespace
