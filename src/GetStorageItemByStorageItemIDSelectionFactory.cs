using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents GetStorageItemByStorageItemIDSelectionFactory
    /// </summary>
    sealed class GetStorageItemByStorageItemIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// ConstructSelectCommand constructs Select Command.
        /// </summary>
        /// <param name="db">db as a Database.</param>
        /// <param name="StorageItemID">StorageItemID as a int.</param>
        /// <returns>Returns DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, int StorageItemID)
        {
            DbCommand selectUserCommand = db.GetStoredProcCommand("GetStorageItemByStorageItemID");

            // The ID is always sent; an ID that matches no row yields an empty result rather than
            // an error.
            db.AddInParameter(selectUserCommand, "StorageItemID", DbType.Int32, StorageItemID);

            return selectUserCommand;
        }

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty maps database parameter name to its corresponding business entity name.
        /// </summary>
        /// <param name="dbParameter">dbParameter as a string.</param>
        /// <returns>Returns string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so only the exact name used above maps; anything
            // else throws.
            if (dbParameter == "StorageItemID")
                return "StorageItemID";

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}
