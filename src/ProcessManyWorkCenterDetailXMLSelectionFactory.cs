/*
 * Wraps an XML string in a command for the ProcessManyWorkCenterDetailXML stored procedure.
 * ProcessManyWorkCenterDetailXMLFactory turns the procedure's result rows into WorkCenterDetail
 * objects.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyWorkCenterDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            var dbCommand = db.GetStoredProcCommand("ProcessManyWorkCenterDetailXML");

            // The whole XML text goes into one String parameter named XML; no parsing or checking
            // happens before the call.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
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
                    // Unlike the other mappers, this one puts the unknown name in the exception's
                    // message rather than in its ParamName.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }

}
