/*
 * Pairs each input parameter of the precision parameter setting update with the property its value
 * comes from; PrecisionParameterSettingStoredProcedures names that procedure
 * UpdatePrecisionParameterSetting. In each of the nineteen pairs, the Parameter value is the lower
 * camel case form and the Property value the Pascal case form of one word, such as unitID and
 * UnitID. The nineteen fields are the ProcessManyPrecisionParameterSettingXML result columns
 * without ActionRequired.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Parameter names of the PrecisionParameterSetting procedure and the properties they map to.
    /// </summary>
    internal static class PrecisionParameterSettingBusinessEntityRules
    {
        public const string ActiveParameter = "active";
        public const string ActiveProperty = "Active";
        public const string BelongsToParameter = "belongsTo";
        public const string BelongsToProperty = "BelongsTo";
        public const string ConditionParameter = "condition";
        public const string ConditionProperty = "Condition";
        /// <summary>
        /// Unlike the search rules, this set includes CreatedBy, CreatedOn, LastUpdatedBy and
        /// LastUpdatedOn, so the update carries these values as ordinary inputs.
        /// </summary>
        public const string CreatedByParameter = "createdBy";
        public const string CreatedByProperty = "CreatedBy";
        public const string CreatedOnParameter = "createdOn";
        public const string CreatedOnProperty = "CreatedOn";
        public const string DisplayFormatParameter = "displayFormat";
        public const string DisplayFormatProperty = "DisplayFormat";
        public const string DivisionIDParameter = "divisionID";
        public const string DivisionIDProperty = "DivisionID";
        public const string ExpressionParameter = "expression";
        public const string ExpressionProperty = "Expression";
        public const string FlagsParameter = "flags";
        public const string FlagsProperty = "Flags";
        public const string LastUpdatedByParameter = "lastUpdatedBy";
        public const string LastUpdatedByProperty = "LastUpdatedBy";
        public const string LastUpdatedOnParameter = "lastUpdatedOn";
        public const string LastUpdatedOnProperty = "LastUpdatedOn";
        public const string LocationIDParameter = "locationID";
        public const string LocationIDProperty = "LocationID";
        /// <summary>
        /// Both the setting's own ID and ParentPrecisionParameterSettingID are inputs; the two
        /// constants differ only by the Parent prefix, so they are easy to swap by mistake.
        /// </summary>
        public const string ParentPrecisionParameterSettingIDParameter = "parentPrecisionParameterSettingID";
        public const string ParentPrecisionParameterSettingIDProperty = "ParentPrecisionParameterSettingID";
        public const string PrecisionParameterSettingIDParameter = "precisionParameterSettingID";
        public const string PrecisionParameterSettingIDProperty = "PrecisionParameterSettingID";
        public const string RecordIDParameter = "recordID";
        public const string RecordIDProperty = "RecordID";
        public const string SequenceParameter = "sequence";
        public const string SequenceProperty = "Sequence";
        public const string StoreInParameter = "storeIn";
        public const string StoreInProperty = "StoreIn";
        public const string TypeParameter = "type";
        public const string TypeProperty = "Type";
        public const string UnitIDParameter = "unitID";
        public const string UnitIDProperty = "UnitID";
    }
}
