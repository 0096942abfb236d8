using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents GetAllFromStorageItemSelectionFactory
    /// </summary>
    sealed class GetAllFromStorageItemSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// ConstructSelectCommand constructs Select Command.
        /// </summary>
        /// <param name="db">db as a Database.</param>
        /// <param name="nullableIdentity">nullableIdentity as a NullableIdentity.</param>
        /// <returns>Returns DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The full list takes no parameters, so the identity argument is ignored and may be
            // null.
            return db.GetStoredProcCommand("GetAllFromStorageItem");
        }

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty maps database parameter name to its corresponding business entity name.
        /// </summary>
        /// <param name="dbParameter">dbParameter as a string.</param>
        /// <returns>Always throws an ArgumentException</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command adds no parameters, so no name can be mapped and every call throws.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
