using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for GetCurrencyRateConversionByCurrencyRateConversionID.
    /// </summary>
    internal sealed class GetCurrencyRateConversionByCurrencyRateConversionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Implementation of ISelectionFactory.ConstructSelectCommand.
        /// </summary>
        /// <param name="db">Database to execute against.</param>
        /// <param name="CurrencyRateConversionID">Create With parameter(s) CurrencyRateConversionID</param>
        /// <returns>DbCommand for the configured command.</returns>
        public DbCommand ConstructSelectCommand(Database db, int CurrencyRateConversionID)
        {
            // The parameter name passed here must match the procedure's parameter name.
            DbCommand dbCommand = db.GetStoredProcCommand("GetCurrencyRateConversionByCurrencyRateConversionID");

            // The mapper below handles error text that names this same parameter, so a rename must
            // be made in both places.
            db.AddInParameter(dbCommand, "CurrencyRateConversionID", System.Data.DbType.Int32, CurrencyRateConversionID);
            return dbCommand;
        }

        /// <summary>
        /// Implementation of IDbToBusinessEntityNameMapper.
        /// </summary>
        /// <param name="dbParameter">Database parameter name.</param>
        /// <returns>Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the only name this command knows; any other name throws.
            switch (dbParameter)
            {
                case "CurrencyRateConversionID":
                    return "CurrencyRateConversionID";
                default:
                    throw new ArgumentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
