using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for GetAllFromCurrencyRateConversion.
    /// </summary>
    internal sealed class GetAllFromCurrencyRateConversionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Implementation of ISelectionFactory.ConstructSelectCommand.
        /// </summary>
        /// <param name="db">Database to execute against.</param>
        /// <param name="nullableIdentity">Not-Used.</param>
        /// <returns>DbCommand for the configured command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored because this procedure takes no parameters.
            return db.GetStoredProcCommand("GetAllFromCurrencyRateConversion");
        }

        /// <summary>
        /// Implementation of IDbToBusinessEntityNameMapper.
        /// </summary>
        /// <param name="dbParameter">Database parameter name.</param>
        /// <returns>Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has no parameters, so any name reported back from the database is
            // rejected with an ArgumentException.
            throw new ArgumentException(
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    Generic.GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
