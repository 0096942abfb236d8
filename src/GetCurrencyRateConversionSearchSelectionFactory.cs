/*
 * Turns a GetCurrencyRateConversionSearchIdentity into the command for the
 * GetCurrencyRateConversionSearch stored procedure. It also maps that procedure's parameter names
 * back to the identity's property names. All ten filter and paging values are bound on every call,
 * taken straight from the identity. The mapper lets a validation error that names a parameter be
 * reported against the matching property; names it does not list raise ArgumentException.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for GetCurrencyRateConversionSearch.
    /// </summary>
    internal sealed class GetCurrencyRateConversionSearchSelectionFactory : ISelectionFactory<GetCurrencyRateConversionSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Implementation of ISelectionFactory.ConstructSelectCommand.
        /// </summary>
        /// <param name="db">Database to execute against.</param>
        /// <param name="domainObject">Create With parameter(s) domainObject</param>
        /// <returns>DbCommand for the configured command.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetCurrencyRateConversionSearchIdentity domainObject)
        {
            // The identity must not be null, because its properties are read below without a
            // check.
            DbCommand dbCommand = db.GetStoredProcCommand("GetCurrencyRateConversionSearch");

            // Unlike the insert and update factories, nullable values are passed straight through
            // with no HasValue branch. For example, a null CurrencyRateConversionID is passed as
            // null, and 7 is passed as 7.
            db.AddInParameter(dbCommand, "currencyRateConversionID", System.Data.DbType.Int32, domainObject.CurrencyRateConversionID);
            db.AddInParameter(dbCommand, "fromCurrencyID", System.Data.DbType.Int32, domainObject.FromCurrencyID);
            db.AddInParameter(dbCommand, "toCurrencyID", System.Data.DbType.Int32, domainObject.ToCurrencyID);
            // Ratio is bound as Decimal; no precision or scale is set here.
            db.AddInParameter(dbCommand, "ratio", System.Data.DbType.Decimal, domainObject.Ratio);
            db.AddInParameter(dbCommand, "startDate", System.Data.DbType.DateTime, domainObject.StartDate);
            db.AddInParameter(dbCommand, "endDate", System.Data.DbType.DateTime, domainObject.EndDate);
            db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
            // Paging values travel in the same command as the filters. currentPage and pageSize
            // are passed as given with no range check, so a pageSize of 0 reaches the procedure
            // unchanged.
            db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            // sortBy is bound as a String parameter value rather than placed into the command
            // text.
            db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Implementation of IDbToBusinessEntityNameMapper.
        /// </summary>
        /// <param name="dbParameter">Database parameter name.</param>
        /// <returns>Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Ordinal, case-sensitive lookup from the camel-case parameter names to the identity's
            // Pascal-case properties, including the paging and sorting ones.
            switch (dbParameter)
            {
                case "currencyRateConversionID":
                    return "CurrencyRateConversionID";
                case "fromCurrencyID":
                    return "FromCurrencyID";
                case "toCurrencyID":
                    return "ToCurrencyID";
                case "ratio":
                    return "Ratio";
                case "startDate":
                    return "StartDate";
                case "endDate":
                    return "EndDate";
                case "flags":
                    return "Flags";
                // The paging and sorting parameters map to identity properties too, so an error
                // naming them is reported against CurrentPage, PageSize or SortBy.
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any other name throws ArgumentException with that name as ParamName.
                    throw new ArgumentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
