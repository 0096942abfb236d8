/*
 * Builds the command for the UpdateCurrency stored procedure from an existing Currency, and maps
 * that procedure's parameter names back to Currency property names. CurrencyRepository.Save passes
 * an instance to the base Save method. If a SqlException escapes, the repository passes the same
 * instance to HandleSqlException, where a parameter named in a validation error is translated to a
 * property. Unlike the insert factory, this one sends the key as an input and declares no output
 * parameter, so nothing is written back to the entity.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to construct Update statement for <see cref="Currency"/> object.
    /// </summary>
    internal class CurrencyUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Currency>
    {
        /// <summary>
        /// Implementation of Update of IUpdateFactory interface.
        /// </summary>
        /// <param name="db"><see cref="Database"/> variable.</param>
        /// <param name="currency">Currency Object</param>
        /// <returns>Update Statement as a form of DbCommand</returns>
        public DbCommand ConstructUpdateCommand(Database db, Currency currency)
        {
            // All eleven parameters are added on every call, with the same names and order as the
            // insert command except that currencyID is an input here.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateCurrency");

            // The key selects the row to change and is sent as given with no check, so the caller
            // must have loaded or set CurrencyID beforehand.
            db.AddInParameter(dbCommand, "currencyID", System.Data.DbType.Int32, currency.CurrencyID);
            // A null reference-type field uses the overload without a value, declaring the
            // parameter but sending no value. A non-null string is sent as is.
            if (currency.CurrencyName == null)
                db.AddInParameter(dbCommand, "currencyName", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "currencyName", System.Data.DbType.String, currency.CurrencyName);
            if (currency.CurrencySymbol == null)
                db.AddInParameter(dbCommand, "currencySymbol", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "currencySymbol", System.Data.DbType.String, currency.CurrencySymbol);
            if (currency.ISOCode == null)
                db.AddInParameter(dbCommand, "iSOCode", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "iSOCode", System.Data.DbType.String, currency.ISOCode);
            if (currency.Description == null)
                db.AddInParameter(dbCommand, "description", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "description", System.Data.DbType.String, currency.Description);
            // Active has no null branch, so its current value is sent on every update.
            db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, currency.Active);
            // Flags and the two timestamps check HasValue. For example, Flags = 3 sends 3, while
            // Flags = null sends flags without a value.
            if (!currency.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, currency.Flags);
            if (!currency.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, currency.LastUpdatedOn);
            if (currency.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, currency.LastUpdatedBy);
            // The creation fields are sent on update too, with the same null handling as the
            // fields above.
            if (!currency.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, currency.CreatedOn);
            if (currency.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, currency.CreatedBy);


            // No output parameter is declared, so the caller has nothing to read back after
            // execution.
            return dbCommand;
        }

        /// <summary>
        /// Implementation of IDbToBusinessEntityNameMapper.
        /// </summary>
        /// <param name="dbParameter">Parameter one to be replaced.</param>
        /// <returns>Property of business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Ordinal, case-sensitive lookup from a procedure parameter name to a Currency
            // property name, used when a SQL validation error names a parameter. It covers the
            // same set of names as the insert factory.
            switch (dbParameter)
            {
                // currencyID is an input here, so a validation error raised against the key maps
                // to CurrencyID.
                case "currencyID":
                    return "CurrencyID";
                case "currencyName":
                    return "CurrencyName";
                case "currencySymbol":
                    return "CurrencySymbol";
                case "iSOCode":
                    return "ISOCode";
                case "description":
                    return "Description";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                default:
                    // An unrecognised name throws ArgumentException carrying that name. The
                    // exception propagates out of HandleSqlException in place of the validation
                    // exception.
                    throw new ArgumentException(string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
