/*
 * Builds the command that fetches one storage configuration by its integer id. It also maps that
 * command's single parameter name for error translation. The row that comes back is turned into an
 * entity by GetClientStorageConfigurationByClientStorageConfigurationIDFactory.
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
    /// SelectionFactory - GetClientStorageConfigurationByClientStorageConfigurationID
    /// </summary>
    internal sealed class GetClientStorageConfigurationByClientStorageConfigurationIDSelectionFactory : ISelectionFactory<int>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// ConstructSelectCommand
        /// </summary>
        /// <param name="clientStorageConfigurationID">ClientStorageConfigurationID</param>
        public DbCommand ConstructSelectCommand(Database db, int clientStorageConfigurationID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetClientStorageConfigurationByClientStorageConfigurationID");
            // The name bound here must equal the one case the mapper accepts, or a validation
            // error naming it would throw ArgumentException.
            db.AddInParameter(cmd, "clientStorageConfigurationID", System.Data.DbType.Int32, clientStorageConfigurationID);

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
                case "clientStorageConfigurationID":
                    // Returned with its original lowercase spelling; any other name throws
                    // ArgumentException with that name as the parameter name.
                    return "clientStorageConfigurationID";
                default:
                    throw new System.ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
