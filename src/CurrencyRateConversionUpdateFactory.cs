/*
 * Turns a CurrencyRateConversion entity into an update command and maps procedure parameter names
 * to entity property names for error reporting. Unlike the insert, the existing id travels as an
 * ordinary input parameter and no output is read back, so the update never changes the entity. The
 * repository's Save wraps the call and sends the parameter name from a user-raised validation
 * error through MapDbParameterToBusinessEntityProperty.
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
    /// CurrencyRateConversionUpdateFactory class that will execute the UpdateCurrencyRateConversion Stored Procedure
    /// </summary>

    internal class CurrencyRateConversionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<CurrencyRateConversion>
    {
        /// <summary>
        /// Every field of the entity is sent, including the created-by and created-on audit fields.
        /// Whatever values the entity holds for all of them are what the procedure receives.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, CurrencyRateConversion currencyRateConversion)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateCurrencyRateConversion");
            // The id selects which row the procedure changes. Unlike the other fields, it has no
            // null branch.
            db.AddInParameter(dbCommand, "currencyRateConversionID", DbType.Int32, currencyRateConversion.CurrencyRateConversionID);
            db.AddInParameter(dbCommand, "fromCurrencyID", DbType.Int32, currencyRateConversion.FromCurrencyID);
            db.AddInParameter(dbCommand, "toCurrencyID", DbType.Int32, currencyRateConversion.ToCurrencyID);
            // A field without a value still gets its parameter, only with no value attached, so
            // the procedure always receives the same parameter list.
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
            // The two string audit fields test for null. An empty string counts as a value and is
            // passed through.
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
            // No output parameter is added, so after execution there is nothing to copy back into
            // the entity.
            return dbCommand;
        }
        
        /// <summary>
        /// Uses the same lower-camel to Pascal table as the insert factory. For example, "endDate"
        /// from an error text such as "endDate:..." becomes "EndDate".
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
                // Any other or differently cased name throws ArgumentException with that name as
                // ParamName.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
