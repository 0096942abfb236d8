using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetStorageActionByStorageActionID selection factory.
    /// </summary>
    internal sealed class GetStorageActionByStorageActionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Constructs a SELECT DbCommand object.
        /// </summary>
        /// <param name="db">The db object.</param>
        /// <param name="storageActionID">The storageActionID.</param>
        /// <returns>A DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int storageActionID)
        {
            // The parameter name must match the procedure's argument name exactly.
            DbCommand command = db.GetStoredProcCommand("GetStorageActionByStorageActionID");

            // The ID is passed as given; zero and negative values are not rejected before the
            // call.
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
            // Only storageActionID can come back in a validation message from this procedure.
            switch (dbParameter)
            {
                case "storageActionID":
                    return "storageActionID";
                // Any other name throws an ArgumentException, which replaces the database error.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
