/*
 * Builds the UpdateSpecsXML command, sending the caller's XML text as a single string parameter
 * named XML, through the selection-factory interface.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecUpdateXMLFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, string xml)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateSpecsXML");

            db.AddInParameter(cmd, "XML", DbType.String, xml);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Both "XML" and "xml" map to "XML". Any other casing or name throws an
            // ArgumentException carrying the rejected name as its message.
            switch (dbParameter)
            {
                case "XML":
                case "xml":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion

    }
}
