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
    internal sealed class GetClientStorageRegimeByClientStorageConfigurationIDSelectionFactory : ISelectionFactory<int>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// ConstructSelectCommand
        /// </summary>
        /// <param name="clientStorageConfigurationID">ClientStorageConfigurationID</param>
        public DbCommand ConstructSelectCommand(Database db, int clientStorageConfigurationID)
        {
            // This builds the same command as the configuration lookup, so it returns
            // configuration rows rather than regime rows.
            DbCommand cmd = db.GetStoredProcCommand("GetClientStorageConfigurationByClientStorageConfigurationID");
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
            // Only the single input parameter is mapped; other names reported by the database
            // throw ArgumentException.
            switch (dbParameter)
            {
                case "clientStorageConfigurationID":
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
