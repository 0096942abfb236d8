using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// StorageAction delete factory.
    /// </summary>
    internal sealed class StorageActionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        /// <summary>
        /// Constructs a DELETE DbCommand object.
        /// </summary>
        /// <param name="db">The db object.</param>
        /// <param name="storageActionID">The storageActionID.</param>
        /// <returns>A DbCommand object.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int storageActionID)
        {
            // Deletes by key only; what happens when no row matches is determined by the
            // procedure.
            DbCommand command = db.GetStoredProcCommand("DeleteStorageAction");

            // Delete takes no concurrency token, so this call does not check LastUpdatedOn.
            db.AddInParameter(command, "storageActionID", DbType.Int32, storageActionID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a DB parameter.
        /// </summary>
        /// <param name="dbParameter">The original DB parameter.</param>
        /// <returns>A string value indicating the correspondent matched parameter by BusinessEntityProperty.</returns>
        /// <exception cref="System.ArgumentException"></exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The key name is returned unchanged and in lower camel case, not in the
            // property-style form used by the insert mapper.
            switch (dbParameter)
            {
                case "storageActionID":
                    return "storageActionID";
                // An unknown name raises an ArgumentException in place of the validation error.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
