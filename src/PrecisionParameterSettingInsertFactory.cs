/*
 * Builds the InsertPrecisionParameterSetting command from an entity and copies the generated ID
 * back into that entity. It also maps the procedure's parameter names to entity properties for the
 * repository's error handler. The repository hands this factory to the base Add:
 * ConstructInsertCommand produces the command, and SetNewID can see the new ID only after that
 * command has run and filled the output parameter. The entity's own ID is never sent as input; it
 * is only written back.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Keeps no fields; the new ID travels only through the command's output parameter, so one
    /// instance can serve several inserts.
    /// </summary>
    internal sealed class PrecisionParameterSettingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<PrecisionParameterSetting>
    {
        #region public functions

        /// <summary>
        /// Each input property is tested for null; a null one is added with the overload that takes
        /// no value, so the parameter is still declared, and a non-null one is added with its
        /// value.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, PrecisionParameterSetting precisionParameterSetting)
        {
            DbCommand command = db.GetStoredProcCommand("InsertPrecisionParameterSetting");
            // For example, an entity with Type "x" and Condition null yields a type parameter
            // holding "x" and a condition parameter added without a value.
            if (precisionParameterSetting.Type == null)
                db.AddInParameter(command, "type", DbType.String);
            else
                db.AddInParameter(command, "type", DbType.String, precisionParameterSetting.Type);

            if (precisionParameterSetting.StoreIn == null)
                db.AddInParameter(command, "storeIn", DbType.String);
            else
                db.AddInParameter(command, "storeIn", DbType.String, precisionParameterSetting.StoreIn);

            if (precisionParameterSetting.Condition == null)
                db.AddInParameter(command, "condition", DbType.String);
            else
                db.AddInParameter(command, "condition", DbType.String, precisionParameterSetting.Condition);

            if (precisionParameterSetting.Expression == null)
                db.AddInParameter(command, "expression", DbType.String);
            else
                db.AddInParameter(command, "expression", DbType.String, precisionParameterSetting.Expression);

            // The nullable numeric, flag and date properties below get the same null test as the
            // strings.
            if (precisionParameterSetting.UnitID == null)
                db.AddInParameter(command, "unitID", DbType.Int32);
            else
                db.AddInParameter(command, "unitID", DbType.Int32, precisionParameterSetting.UnitID);

            if (precisionParameterSetting.DisplayFormat == null)
                db.AddInParameter(command, "displayFormat", DbType.String);
            else
                db.AddInParameter(command, "displayFormat", DbType.String, precisionParameterSetting.DisplayFormat);

            // Sequence here and DivisionID below are sent as Int16, matching the 16-bit getters
            // the reader factories use for them.
            if (precisionParameterSetting.Sequence == null)
                db.AddInParameter(command, "sequence", DbType.Int16);
            else
                db.AddInParameter(command, "sequence", DbType.Int16, precisionParameterSetting.Sequence);

            if (precisionParameterSetting.BelongsTo == null)
                db.AddInParameter(command, "belongsTo", DbType.String);
            else
                db.AddInParameter(command, "belongsTo", DbType.String, precisionParameterSetting.BelongsTo);

            if (precisionParameterSetting.RecordID == null)
                db.AddInParameter(command, "recordID", DbType.String);
            else
                db.AddInParameter(command, "recordID", DbType.String, precisionParameterSetting.RecordID);

            if (precisionParameterSetting.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, precisionParameterSetting.Flags);

            if (precisionParameterSetting.Active == null)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, precisionParameterSetting.Active);

            if (precisionParameterSetting.DivisionID == null)
                db.AddInParameter(command, "divisionID", DbType.Int16);
            else
                db.AddInParameter(command, "divisionID", DbType.Int16, precisionParameterSetting.DivisionID);

            if (precisionParameterSetting.LocationID == null)
                db.AddInParameter(command, "locationID", DbType.Int32);
            else
                db.AddInParameter(command, "locationID", DbType.Int32, precisionParameterSetting.LocationID);

            // LastUpdatedBy/On and CreatedBy/On are taken from the entity as given; nothing here
            // fills in a user name or the current time.
            if (precisionParameterSetting.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, precisionParameterSetting.LastUpdatedBy);

            if (precisionParameterSetting.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, precisionParameterSetting.LastUpdatedOn);

            if (precisionParameterSetting.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, precisionParameterSetting.CreatedBy);

            if (precisionParameterSetting.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, precisionParameterSetting.CreatedOn);

            if (precisionParameterSetting.ParentPrecisionParameterSettingID == null)
                db.AddInParameter(command, "parentPrecisionParameterSettingID", DbType.Int64);
            else
                db.AddInParameter(command, "parentPrecisionParameterSettingID", DbType.Int64, precisionParameterSetting.ParentPrecisionParameterSettingID);

            // Size 8 is the byte width of an Int64. The procedure must assign this output, since
            // SetNewID casts the returned object straight to Int64 and a DBNull there would fail
            // the cast.
            db.AddOutParameter(command, "precisionParameterSettingID", DbType.Int64, 8);

            return command;
        }

        /// <summary>
        /// Must be called only after the command has executed, because output parameter values are
        /// filled in by execution; before that there is no generated ID to read.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, PrecisionParameterSetting precisionParameterSetting)
        {
            Int64 precisionParameterSettingID = (Int64)db.GetParameterValue(command, "PrecisionParameterSettingID");
            // Overwrites any ID the caller had set, so the entity passed to Add ends up carrying
            // the database-assigned key.
            precisionParameterSetting.PrecisionParameterSettingID = precisionParameterSettingID;
        }

        /// <summary>
        /// Maps all nineteen camel-case names used above, the output ID included, to PascalCase
        /// properties; for example "createdOn" returns "CreatedOn".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "precisionParameterSettingID":
                    return "PrecisionParameterSettingID";

                case "type":
                    return "Type";

                case "storeIn":
                    return "StoreIn";

                case "condition":
                    return "Condition";

                case "expression":
                    return "Expression";

                case "unitID":
                    return "UnitID";

                case "displayFormat":
                    return "DisplayFormat";

                case "sequence":
                    return "Sequence";

                case "belongsTo":
                    return "BelongsTo";

                case "recordID":
                    return "RecordID";

                case "flags":
                    return "Flags";

                case "active":
                    return "Active";

                case "divisionID":
                    return "DivisionID";

                case "locationID":
                    return "LocationID";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";
                case "parentPrecisionParameterSettingID":
                    return "ParentPrecisionParameterSettingID";
                // Reached for any name not listed above, including PascalCase spellings such as
                // "CreatedOn".
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
