/*
 * Builds the stored-procedure command that sends caller-supplied XML text as its single String
 * parameter, and maps that parameter's name to itself.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyJobVerifuelXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<String> Members

        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            var dbCommand = db.GetStoredProcCommand("ProcessManyJobVerifuelXML");
            // The XML is passed as given, with no parsing or checks.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // This throws with the bare parameter name as the exception message.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
