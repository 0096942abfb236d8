/*
 * Turns a CurrencyRateConversion entity into an insert command, reads the generated id back into
 * the entity afterwards, and maps procedure parameter names to entity property names for error
 * reporting. ConstructInsertCommand fills one input parameter per entity field and registers an
 * output parameter for the new id. SetNewID is meant to run after that command has executed,
 * reading the same output back. The repository's Add wraps the call. On a user-raised validation
 * error it passes the parameter name from the error text through
 * MapDbParameterToBusinessEntityProperty.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// CurrencyRateConversionInsertFactory class that will execute the InsertCurrencyRateConversion Stored Procedure
    /// </summary>

    internal sealed class CurrencyRateConversionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<CurrencyRateConversion>
    {
        /// <summary>
        /// The id is not sent as input: it is produced by the procedure and returned through the
        /// output parameter added at the end.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, CurrencyRateConversion currencyRateConversion)
        {
                DbCommand dbCommand = db.GetStoredProcCommand("InsertCurrencyRateConversion");

                db.AddInParameter(dbCommand, "fromCurrencyID", DbType.Int32, currencyRateConversion.FromCurrencyID);
                db.AddInParameter(dbCommand, "toCurrencyID", DbType.Int32, currencyRateConversion.ToCurrencyID);
                // Each nullable field takes one of two branches. With no value the parameter is
                // still added, only without a value, so the procedure receives the full parameter
                // list whether or not the field is set.
                if (!currencyRateConversion.Ratio.HasValue)
                {
                    db.AddInParameter(dbCommand, "ratio", DbType.Decimal);
                }
                else
                {
                    db.AddInParameter(dbCommand, "ratio", DbType.Decimal, currencyRateConversion.Ratio);
                }
                if (!currencyRateConversion.StartDate.HasValue)
                {
                    db.AddInParameter(dbCommand, "startDate", DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(dbCommand, "startDate", DbType.DateTime, currencyRateConversion.StartDate);
                }
                if (!currencyRateConversion.EndDate.HasValue)
                {
                    db.AddInParameter(dbCommand, "endDate", DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(dbCommand, "endDate", DbType.DateTime, currencyRateConversion.EndDate);
                }
                // Strings are checked against null rather than HasValue, so an empty string is not
                // null and is sent as a value.
                if (currencyRateConversion.CreatedBy == null)
                {
                    db.AddInParameter(dbCommand, "createdBy", DbType.String);
                }
                else
                {
                    db.AddInParameter(dbCommand, "createdBy", DbType.String, currencyRateConversion.CreatedBy);
                }
                if (!currencyRateConversion.CreatedOn.HasValue)
                {
                    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, currencyRateConversion.CreatedOn);
                }
                if (currencyRateConversion.LastUpdatedBy == null)
                {
                    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
                }
                else
                {
                    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, currencyRateConversion.LastUpdatedBy);
                }
                if (!currencyRateConversion.LastUpdatedOn.HasValue)
                {
                    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, currencyRateConversion.LastUpdatedOn);
                }
                if (!currencyRateConversion.Flags.HasValue)
                {
                    db.AddInParameter(dbCommand, "flags", DbType.Int32);
                }
                else
                {
                    db.AddInParameter(dbCommand, "flags", DbType.Int32, currencyRateConversion.Flags);
                }
            // The new row's id comes back through this output parameter, which holds nothing
            // useful until the command has been executed.
            db.AddOutParameter(dbCommand, "currencyRateConversionID", DbType.Int32, currencyRateConversion.CurrencyRateConversionID);
            return dbCommand;
        }

        /// <summary>
        /// Call this only after the insert command has run, passing the same command object,
        /// because the id is read from that command's output parameter.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, CurrencyRateConversion currencyRateConversion)
        {
            // If the output comes back as DBNull, the unboxing cast throws InvalidCastException
            // and the entity's id is left unchanged.
            int CurrencyRateConversionIDRaw = (int)db.GetParameterValue(command, "CurrencyRateConversionID");
            currencyRateConversion.CurrencyRateConversionID = CurrencyRateConversionIDRaw;
        }

        /// <summary>
        /// Turns a lower-camel procedure parameter name into the entity property name. For example,
        /// the repository splits a validation error text "ratio:..." on ':', and "ratio" maps here
        /// to "Ratio".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "flags":
                    return "Flags";
                default:
                    // Matching is case-sensitive, so an unlisted or differently cased name throws
                    // ArgumentException with that name as ParamName. That exception replaces the
                    // validation error the repository was building.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
