using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for GetAllFromCurrency.
    /// </summary>
    internal sealed class GetAllFromCurrencySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Implementation of ISelectionFactory.ConstructSelectCommand.
        /// </summary>
        /// <param name="db">Database to execute against.</param>
        /// <param name="nullableIdentity">Not-Used.</param>
        /// <returns>DbCommand for the configured command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // This procedure takes no parameters, so the identity argument is not used.
            return db.GetStoredProcCommand("GetAllFromCurrency");
        }

        /// <summary>
        /// Implementation of IDbToBusinessEntityNameMapper.
        /// </summary>
        /// <param name="dbParameter">Database parameter name.</param>
        /// <returns>Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters, no name in a database error can map to a property, so every name
            // is rejected.
            throw new ArgumentException(
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    Generic.GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
