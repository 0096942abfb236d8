/*
 * Builds the command that looks up client-to-address data by client id. The repository's
 * GetClientToAddressByClientID uses it together with GetClientToAddressByClientIDFactory. It also
 * maps the command's single parameter name so that the repository's SQL error handler can name the
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{  
    /// <summary>
    /// SelectionFactory - GetClientToAddressByClientID
    /// </summary>
    internal sealed class GetClientToAddressByClientIDSelectionFactory : ISelectionFactory<int>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// ConstructSelectCommand
        /// </summary>
        /// <param name="clientIDField">ClientIDField</param>
        public DbCommand ConstructSelectCommand(Database db, int clientIDField)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetClientToAddressByClientID");
            // The argument is bound as clientID, the only name the mapper recognises.
            db.AddInParameter(cmd, "clientID", System.Data.DbType.Int32, clientIDField);
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "clientID":
                    // Returned unchanged, so a validation error would name clientID as the
                    // property. Any other name throws ArgumentException.
                    return "clientID";
                default:
                    throw new System.ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
