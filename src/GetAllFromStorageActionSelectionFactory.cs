using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how the StorageAction Search by a parameter should be done in the repository.
    /// </summary>
    /// <remarks>
    /// This class defines the Find behavior based on the parameter of StorageAction objects.
    /// </remarks>
    internal sealed class GetAllFromStorageActionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// Implements <see cref="ISelectionFactory{TSelectionParameter}.ConstructSelectCommand"/>.
        /// </summary>
        /// <param name="db">Database that the DbCommand will be associated with.</param>
        /// <param name="nullableIdentity">Search parameter for select operation.</param>
        /// <returns>An instance of DbSelect object.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, and the identity argument is not used.
            return db.GetStoredProcCommand("GetAllFromStorageAction");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Implements <see cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        /// </summary>
        /// <param name="dbParameter">The name of the parameter in the database.</param>
        /// <returns>The name of the property in the business entity class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter exists for this query, so every reported name raises ArgumentException
            // with the resource message. The name is passed as the parameter-name argument.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
        }

        #endregion
    }
}
