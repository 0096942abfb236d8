/*
 * Turns a GetPrecisionParameterSearchIdentity into a stored-procedure command for the
 * precision-parameter search, and translates that procedure's parameter names back to property
 * names. ConstructSelectCommand binds all fifteen criteria on every call, whether they are set or
 * not, each with the DbType that matches its property. As a result the procedure always receives
 * the full parameter list. MapDbParameterToBusinessEntityProperty is the reverse lookup over those
 * same fifteen names and throws for any name outside that set.
 */
#region Using Directives

using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DALResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Factory class that constructs a DbCommand for SELECT execution.
    /// </summary>
    internal sealed class GetPrecisionParameterSearchSelectionFactory :
        ISelectionFactory<GetPrecisionParameterSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs a DbCommand that conditions the execution of the Stored Procedure.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="domainObject">The search criteria.</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, GetPrecisionParameterSearchIdentity domainObject)
        {
            // The procedure name comes from GetPrecisionParameterSearchStoredProcedures. The
            // command is created by the Database object, so it matches that database's provider.
            DbCommand selectCommand = db.GetStoredProcCommand(GetPrecisionParameterSearchStoredProcedures.GetPrecisionParameterSearch);
            // domainObject is dereferenced with no check, so a null argument throws before any
            // parameter is added. A null PrecisionParameterID is still bound, as a null value,
            // rather than left out.
            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.PrecisionParameterIDParameter, System.Data.DbType.Int64, domainObject.PrecisionParameterID);

            // The string criteria (Name, Caption, FieldValue, BelongsTo, RecordID) go to the
            // procedure as parameter values. None of them is composed into command text.
            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.NameParameter, System.Data.DbType.String, domainObject.Name);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.CaptionParameter, System.Data.DbType.String, domainObject.Caption);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.FieldValueParameter, System.Data.DbType.String, domainObject.FieldValue);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.DataTypeParameter, System.Data.DbType.Int32, domainObject.DataType);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.EntryTypeParameter, System.Data.DbType.Int32, domainObject.EntryType);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.ListSourceParameter, System.Data.DbType.Int32, domainObject.ListSource);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.BelongsToParameter, System.Data.DbType.String, domainObject.BelongsTo);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.RecordIDParameter, System.Data.DbType.String, domainObject.RecordID);

            // Active is a bool?, so this filter has three states: true, false, or null for unset.
            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.ActiveParameter, System.Data.DbType.Boolean, domainObject.Active);

            // DivisionID binds as Int16, matching the short? property and the 16-bit read in the
            // search row factory.
            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.DivisionIDParameter, System.Data.DbType.Int16, domainObject.DivisionID);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.LocationIDParameter, System.Data.DbType.Int32, domainObject.LocationID);

            // CurrentPage and PageSize are passed without checks. For example, CurrentPage 3 with
            // PageSize 20 reaches the procedure as exactly those two integers, and nothing here
            // computes an offset from them.
            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.CurrentPageParameter, System.Data.DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.PageSizeParameter, System.Data.DbType.Int32, domainObject.PageSize);

            // SortBy is sent as an ordinary string parameter, like every other criterion.
            db.AddInParameter(selectCommand, GetPrecisionParameterSearchBusinessEntityRules.SortByParameter, System.Data.DbType.String,domainObject.SortBy);

            // The command is returned without being executed; the caller runs it and disposes of
            // it.
            return selectCommand;
        }

        /// <summary>
        /// Gets the equivalent Business Entity property name for a column of a DataReader.
        /// </summary>
        /// <param name="dbParameter">The column name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case pairs a parameter-name constant with the property that parameter fills.
            // The labels must be const members of the rules class, because a switch label needs a
            // compile-time constant.
            switch (dbParameter)
            {
            // For example, passing the PrecisionParameterIDParameter name returns
            // PrecisionParameterIDProperty. Matching is an exact, case-sensitive string
            // comparison.
            case GetPrecisionParameterSearchBusinessEntityRules.PrecisionParameterIDParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.PrecisionParameterIDProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.NameParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.NameProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.CaptionParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.CaptionProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.FieldValueParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.FieldValueProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.DataTypeParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.DataTypeProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.EntryTypeParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.EntryTypeProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.ListSourceParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.ListSourceProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.BelongsToParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.BelongsToProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.RecordIDParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.RecordIDProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.ActiveParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.ActiveProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.DivisionIDParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.DivisionIDProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.LocationIDParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.LocationIDProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.CurrentPageParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.CurrentPageProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.PageSizeParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.PageSizeProperty;

            case GetPrecisionParameterSearchBusinessEntityRules.SortByParameter:
                return GetPrecisionParameterSearchBusinessEntityRules.SortByProperty;

            // Any other name, including null, ends here. It raises ArgumentException with the
            // resource message, formatted for the current culture, and passes the offending name
            // as the parameter name.
            default:
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    DALResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
