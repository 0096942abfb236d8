/*
 * Builds the command for the InsertCurrency stored procedure from a Currency. After execution it
 * copies the generated key back into the entity, and it translates the procedure's parameter names
 * into Currency property names. CurrencyRepository.Add passes an instance of this factory to the
 * base Add method. If a SqlException escapes, the repository passes the same instance to
 * HandleSqlException, so a validation error that names a parameter is reported against the
 * matching property. SetNewID reads the output parameter that ConstructInsertCommand declares, so
 * it only makes sense on that same command after it has run.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to construct Insert statement for <see cref="Currency"/> object.
    /// </summary>
    internal sealed class CurrencyInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Currency>
    {
        /// <summary>
        /// Implementation of IInsertFactory interface.
        /// </summary>
        /// <param name="db"><see cref="Database"/> variable.</param>
        /// <param name="currency">Currency variable.</param>
        /// <returns>Insert Statement as a form of DbCommand.</returns>
        public DbCommand ConstructInsertCommand(Database db, Currency currency)
        {
            // Every parameter is added on each call, whether or not the entity holds a value, so
            // the procedure always receives the full set. The null branches below differ only in
            // leaving out the value argument.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertCurrency");
            // A null name uses the three-argument overload, which declares the parameter without
            // supplying a value. For example, CurrencyName = null sends currencyName with no
            // value, while "Euro" sends "Euro".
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
            // Active is added without any null check, unlike the surrounding fields, so its
            // current value is sent every time.
            db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, currency.Active);
            // Nullable value-type fields test HasValue instead of comparing with null. When a
            // value is present, the nullable is passed and boxes to its underlying int.
            if (!currency.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, currency.Flags);
            // An unset LastUpdatedOn sends lastUpdatedOn with no value, following the same pattern
            // as Flags.
            if (!currency.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, currency.LastUpdatedOn);
            if (currency.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, currency.LastUpdatedBy);
            // The creation audit fields are sent on insert with the same null handling as the
            // update audit fields above.
            if (!currency.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, currency.CreatedOn);
            if (currency.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, currency.CreatedBy);

            // Declares the Int32 output parameter, size 4 bytes, that the procedure fills with the
            // new key. No value is taken from currency.CurrencyID for it.
            db.AddOutParameter(dbCommand, "currencyID", System.Data.DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Copies the key produced by the insert into the entity. Call it only after the command
        /// from ConstructInsertCommand has executed, and pass that same command. The value is cast
        /// straight to int, so an output value that is not a boxed int makes the cast throw instead
        /// of leaving CurrencyID unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Currency currency)
        {
            int newId = (int)db.GetParameterValue(command, "CurrencyID");
            
            // This mutates the caller's Currency instance, so the new ID is visible through the
            // same reference without a return value.
            currency.CurrencyID = newId;
        }

        /// <summary>
        /// Map Database parameter to Business entity's parameter.
        /// </summary>
        /// <param name="dbParameter">Parameter one to be replaced.</param>
        /// <returns>Property of business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Translates a procedure parameter name into the Currency property it came from.
            // CurrencyRepository.HandleSqlException passes the text before the first ':' of a
            // validation error message here. The switch is ordinal and case-sensitive, so
            // "currencyName" maps to "CurrencyName" but "CurrencyName" falls to default.
            switch (dbParameter)
            {
                // currencyID is listed even though it is an output on insert, so an error naming
                // the generated key still maps to a property.
                case "currencyID":
                    return "CurrencyID";
                case "currencyName":
                    return "CurrencyName";
                case "currencySymbol":
                    return "CurrencySymbol";
                // The parameter name starts with a lower-case i; the property it maps to is
                // ISOCode.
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
                    // Any unlisted name throws ArgumentException with the unknown name as
                    // ParamName. Because the mapping runs while HandleSqlException builds its
                    // RepositoryValidationException argument, this ArgumentException propagates in
                    // its place.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
