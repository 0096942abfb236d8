using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAllFromUnit selection factory.
    /// </summary>
    internal sealed class GetAllFromUnitSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// Constructs a SELECT DbCommand object.
        /// </summary>
        /// <param name="db">The db object.</param>
        /// <param name="nullableIdentity">The nullable identity.</param>
        /// <returns>A DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // Takes no parameters, and the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromUnit");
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
            // With no parameters, any name reported in a validation message is unknown, so this
            // always throws an ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
