/*
 * Builds a command that fetches one storage regime: the integer argument is bound to the
 * procedure's clientStorageRegimeID parameter. The mapper translates that single parameter name
 * for error handling, and it rejects every other name with an ArgumentException.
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
    /// SelectionFactory - GetClientStorageRegimeByClientStorageRegimeID
    /// </summary>
    internal sealed class GetClientStorageRegimeByClientStorageConfigurationIDSelectionFactory : ISelectionFactory<int>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// ConstructSelectCommand
        /// </summary>
        /// <param name="clientStorageConfigurationID">ClientStorageConfigurationID</param>
        public DbCommand ConstructSelectCommand(Database db, int clientStorageConfigurationID)
        {
            // The argument is a regime id, as in ClientStorageRegimeDeleteFactory.
            DbCommand cmd = db.GetStoredProcCommand("GetClientStorageRegimeByClientStorageRegimeID");
            // Bound under clientStorageRegimeID, the one name the mapper below accepts.
            db.AddInParameter(cmd, "clientStorageRegimeID", System.Data.DbType.Int32, clientStorageConfigurationID);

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
                case "clientStorageRegimeID":
                    // The name comes back unchanged, keeping its lowercase spelling.
                    return "clientStorageRegimeID";
                default:
                    throw new System.ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
