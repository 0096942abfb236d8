using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how the Status Search by a parameter should be done in the repository.
    /// </summary>
    /// <remarks>
    /// This class defines the Find behavior based on the parameter of Status objects.
    /// </remarks>
    internal sealed class GetAllFromStatusSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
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
            // This procedure takes no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromStatus");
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
            // This query has no parameters to report, so any name reported by a validation error
            // raises ArgumentException.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
