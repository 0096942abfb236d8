/*
 * Builds the "ProcessManyDisposalMethodXML" stored-procedure command, which takes a single XML
 * string, and maps that parameter's name for error reporting.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyDisposalMethodXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public ProcessManyDisposalMethodXMLSelectionFactory()
        { }

        /// <summary>
        /// The XML text is not parsed or checked here; the caller's string goes to the procedure as
        /// it is.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand getItemsDataCmd = db.GetStoredProcCommand("ProcessManyDisposalMethodXML");
            // The XML is sent as DbType.String under the parameter name "XML".
            db.AddInParameter(getItemsDataCmd, "XML", DbType.String, itemXML);

            return getItemsDataCmd;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the exact name "XML" maps, and it maps to itself, since no entity property
        /// corresponds to it.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
                return "XML";
            // Unlike the other mappers, the unknown name becomes the exception message rather than
            // the parameter name.
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}
