/*
 * Builds the stored-procedure command that writes a PrecisionParameterSetting back to the
 * database, and maps the procedure's parameter names to entity property names.
 * ConstructUpdateCommand declares nineteen input parameters in a fixed order: the setting's
 * identifier first, then each column, each with an explicit DbType. For every property after the
 * identifier, it branches between the value-less and the valued overload of AddInParameter. This
 * way a null property still yields a declared, typed parameter instead of being dropped.
 * MapDbParameterToBusinessEntityProperty answers the reverse question and throws ArgumentException
 * for names outside its cases.
 */
#region Using Directives

using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DALResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Factory class that supports the construction of the UpdateCommand.
    /// </summary>
    internal class PrecisionParameterSettingUpdateFactory :
        IDbToBusinessEntityNameMapper, IUpdateFactory<PrecisionParameterSetting>
    {

        /// <summary>
        /// Constructs DbCommand with the correct stored procedure and
        /// input parameters.
        /// </summary>
        /// <param name="db">Database Object</param>
        /// <param name="precisionParameterSetting">The setting to update</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructUpdateCommand(Database db, PrecisionParameterSetting precisionParameterSetting)
        {
            // The Database object creates the command for its own provider, as a stored-procedure
            // call named by PrecisionParameterSettingStoredProcedures.
            DbCommand updateCommand = db.GetStoredProcCommand(PrecisionParameterSettingStoredProcedures.UpdatePrecisionParameterSetting);

            // The identifier is bound unconditionally, with no null branch, and always takes the
            // entity's PrecisionParameterSettingID as its value.
            db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.PrecisionParameterSettingIDParameter, System.Data.DbType.Int64, precisionParameterSetting.PrecisionParameterSettingID);

            // Every remaining column follows this pattern. When the property is null, the
            // three-argument overload declares the parameter with only its name and DbType;
            // otherwise the four-argument overload also supplies the value. Either way the
            // parameter is added, so the procedure receives the same nineteen names on every call.
            if (precisionParameterSetting.Type == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.TypeParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.TypeParameter, System.Data.DbType.String, precisionParameterSetting.Type);

            if (precisionParameterSetting.StoreIn == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.StoreInParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.StoreInParameter, System.Data.DbType.String, precisionParameterSetting.StoreIn);

            // Condition and Expression are plain strings here. Their text is passed through as
            // parameter values and is never composed into command text.
            if (precisionParameterSetting.Condition == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.ConditionParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.ConditionParameter, System.Data.DbType.String, precisionParameterSetting.Condition);

            if (precisionParameterSetting.Expression == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.ExpressionParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.ExpressionParameter, System.Data.DbType.String, precisionParameterSetting.Expression);

            // UnitID is the first numeric column after the identifier. A null UnitID still
            // declares an Int32 parameter, only without a value.
            if (precisionParameterSetting.UnitID == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.UnitIDParameter, System.Data.DbType.Int32);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.UnitIDParameter, System.Data.DbType.Int32, precisionParameterSetting.UnitID);

            if (precisionParameterSetting.DisplayFormat == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.DisplayFormatParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.DisplayFormatParameter, System.Data.DbType.String, precisionParameterSetting.DisplayFormat);

            // Sequence binds as Int16, the same width the settings row factory reads with
            // GetInt16, so the value keeps its 16-bit size both ways.
            if (precisionParameterSetting.Sequence == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.SequenceParameter, System.Data.DbType.Int16);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.SequenceParameter, System.Data.DbType.Int16, precisionParameterSetting.Sequence);

            if (precisionParameterSetting.BelongsTo == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.BelongsToParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.BelongsToParameter, System.Data.DbType.String, precisionParameterSetting.BelongsTo);

            if (precisionParameterSetting.RecordID == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.RecordIDParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.RecordIDParameter, System.Data.DbType.String, precisionParameterSetting.RecordID);

            // Flags binds as Int32; the value is passed through whole, and nothing here interprets
            // its bits.
            if (precisionParameterSetting.Flags == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.FlagsParameter, System.Data.DbType.Int32);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.FlagsParameter, System.Data.DbType.Int32, precisionParameterSetting.Flags);

            // For Active, null and false take different branches: false is sent as a value, while
            // null produces a Boolean parameter with no value.
            if (precisionParameterSetting.Active == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.ActiveParameter, System.Data.DbType.Boolean);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.ActiveParameter, System.Data.DbType.Boolean, precisionParameterSetting.Active);

            // DivisionID is Int16 while LocationID below is Int32, matching the widths the
            // settings row factory reads.
            if (precisionParameterSetting.DivisionID == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.DivisionIDParameter, System.Data.DbType.Int16);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.DivisionIDParameter, System.Data.DbType.Int16, precisionParameterSetting.DivisionID);

            if (precisionParameterSetting.LocationID == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.LocationIDParameter, System.Data.DbType.Int32);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.LocationIDParameter, System.Data.DbType.Int32, precisionParameterSetting.LocationID);

            if (precisionParameterSetting.LastUpdatedBy == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.LastUpdatedByParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.LastUpdatedByParameter, System.Data.DbType.String, precisionParameterSetting.LastUpdatedBy);

            // The audit fields, including CreatedBy and CreatedOn, are sent from the entity
            // exactly as given. This method does not stamp the current time or user.
            if (precisionParameterSetting.LastUpdatedOn == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.LastUpdatedOnParameter, System.Data.DbType.DateTime);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.LastUpdatedOnParameter, System.Data.DbType.DateTime, precisionParameterSetting.LastUpdatedOn);

            if (precisionParameterSetting.CreatedBy == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.CreatedByParameter, System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.CreatedByParameter, System.Data.DbType.String, precisionParameterSetting.CreatedBy);

            if (precisionParameterSetting.CreatedOn == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.CreatedOnParameter, System.Data.DbType.DateTime);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.CreatedOnParameter, System.Data.DbType.DateTime, precisionParameterSetting.CreatedOn);

            // The parent setting reference binds as Int64, the same width as the setting's own
            // identifier. It is the last parameter added.
            if (precisionParameterSetting.ParentPrecisionParameterSettingID == null)
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.ParentPrecisionParameterSettingIDParameter, System.Data.DbType.Int64);
            else
                db.AddInParameter(updateCommand, PrecisionParameterSettingBusinessEntityRules.ParentPrecisionParameterSettingIDParameter, System.Data.DbType.Int64, precisionParameterSetting.ParentPrecisionParameterSettingID);


            // The command is returned without being executed. Running it and handling any failure
            // from the procedure is the caller's job.
            return updateCommand;
        }


        /// <summary>
        /// Gets the equivalent Business Entity property name for a column of a DataReader.
        /// </summary>
        /// <param name="dbParameter">The column name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each parameter added in ConstructUpdateCommand has a case here. A new column needs
            // both a parameter there and a case here, or this mapper throws when asked about it.
            switch (dbParameter)
            {
                // For example, PrecisionParameterSettingIDParameter maps to
                // PrecisionParameterSettingIDProperty. Matching is an exact, case-sensitive string
                // comparison.
                case PrecisionParameterSettingBusinessEntityRules.PrecisionParameterSettingIDParameter:
                    return PrecisionParameterSettingBusinessEntityRules.PrecisionParameterSettingIDProperty;

                case PrecisionParameterSettingBusinessEntityRules.TypeParameter:
                    return PrecisionParameterSettingBusinessEntityRules.TypeProperty;

                case PrecisionParameterSettingBusinessEntityRules.StoreInParameter:
                    return PrecisionParameterSettingBusinessEntityRules.StoreInProperty;

                case PrecisionParameterSettingBusinessEntityRules.ConditionParameter:
                    return PrecisionParameterSettingBusinessEntityRules.ConditionProperty;

                case PrecisionParameterSettingBusinessEntityRules.ExpressionParameter:
                    return PrecisionParameterSettingBusinessEntityRules.ExpressionProperty;

                case PrecisionParameterSettingBusinessEntityRules.UnitIDParameter:
                    return PrecisionParameterSettingBusinessEntityRules.UnitIDProperty;

                case PrecisionParameterSettingBusinessEntityRules.DisplayFormatParameter:
                    return PrecisionParameterSettingBusinessEntityRules.DisplayFormatProperty;

                case PrecisionParameterSettingBusinessEntityRules.SequenceParameter:
                    return PrecisionParameterSettingBusinessEntityRules.SequenceProperty;

                case PrecisionParameterSettingBusinessEntityRules.BelongsToParameter:
                    return PrecisionParameterSettingBusinessEntityRules.BelongsToProperty;

                case PrecisionParameterSettingBusinessEntityRules.RecordIDParameter:
                    return PrecisionParameterSettingBusinessEntityRules.RecordIDProperty;

                case PrecisionParameterSettingBusinessEntityRules.FlagsParameter:
                    return PrecisionParameterSettingBusinessEntityRules.FlagsProperty;

                case PrecisionParameterSettingBusinessEntityRules.ActiveParameter:
                    return PrecisionParameterSettingBusinessEntityRules.ActiveProperty;

                case PrecisionParameterSettingBusinessEntityRules.DivisionIDParameter:
                    return PrecisionParameterSettingBusinessEntityRules.DivisionIDProperty;

                case PrecisionParameterSettingBusinessEntityRules.LocationIDParameter:
                    return PrecisionParameterSettingBusinessEntityRules.LocationIDProperty;

                case PrecisionParameterSettingBusinessEntityRules.LastUpdatedByParameter:
                    return PrecisionParameterSettingBusinessEntityRules.LastUpdatedByProperty;

                case PrecisionParameterSettingBusinessEntityRules.LastUpdatedOnParameter:
                    return PrecisionParameterSettingBusinessEntityRules.LastUpdatedOnProperty;

                case PrecisionParameterSettingBusinessEntityRules.CreatedByParameter:
                    return PrecisionParameterSettingBusinessEntityRules.CreatedByProperty;

                case PrecisionParameterSettingBusinessEntityRules.CreatedOnParameter:
                    return PrecisionParameterSettingBusinessEntityRules.CreatedOnProperty;

                case "parentPrecisionParameterID":
                    return "ParentPrecisionParameterID";

                case PrecisionParameterSettingBusinessEntityRules.ParentPrecisionParameterSettingIDParameter:
                    return PrecisionParameterSettingBusinessEntityRules.ParentPrecisionParameterSettingIDProperty;

                // Unknown or null names end here. The resource text is formatted with the current
                // culture, and the name is passed as the exception's parameter name.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        DALResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
