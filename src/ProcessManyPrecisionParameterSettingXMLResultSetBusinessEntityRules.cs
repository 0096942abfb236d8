/*
 * Gives one constant per column name of the ProcessManyPrecisionParameterSettingXML result set.
 * Nineteen of the twenty names are the fields of the PrecisionParameterSetting parameter rules in
 * Pascal case, so a returned row lines up field for field with one setting. ActionRequired is the
 * extra one.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Column names of the result set read by the ProcessManyPrecisionParameterSettingXML factory.
    /// </summary>
    internal static class ProcessManyPrecisionParameterSettingXMLResultSetBusinessEntityRules
    {
        /// <summary>
        /// ActionRequired has no counterpart among the setting parameters or the XML input
        /// property, so it exists only on the result side.
        /// </summary>
        public const string ActionRequiredColumn = "ActionRequired";
        public const string ActiveColumn = "Active";
        public const string BelongsToColumn = "BelongsTo";
        public const string ConditionColumn = "Condition";
        public const string CreatedByColumn = "CreatedBy";
        public const string CreatedOnColumn = "CreatedOn";
        public const string DisplayFormatColumn = "DisplayFormat";
        public const string DivisionIDColumn = "DivisionID";
        public const string ExpressionColumn = "Expression";
        public const string FlagsColumn = "Flags";
        public const string LastUpdatedByColumn = "LastUpdatedBy";
        public const string LastUpdatedOnColumn = "LastUpdatedOn";
        public const string LocationIDColumn = "LocationID";
        public const string ParentPrecisionParameterSettingIDColumn = "ParentPrecisionParameterSettingID";
        public const string PrecisionParameterSettingIDColumn = "PrecisionParameterSettingID";
        public const string RecordIDColumn = "RecordID";
        public const string SequenceColumn = "Sequence";
        public const string StoreInColumn = "StoreIn";
        public const string TypeColumn = "Type";
        public const string UnitIDColumn = "UnitID";
    }
}
