/*
 * Builds the ProcessManySQCActionDetailXML command, passing the caller's whole XML document as one
 * string parameter named XML.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySQCActionDetailXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            DbCommand cmd = db.GetStoredProcCommand("ProcessManySQCActionDetailXML");

            db.AddInParameter(cmd, "XML", DbType.String, itemXML);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the exact name "XML" maps, and it maps to itself. Any other name throws an
        /// ArgumentException whose message is the rejected name, not the shared resource text used
        /// by the other mappers here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion

    }
}
