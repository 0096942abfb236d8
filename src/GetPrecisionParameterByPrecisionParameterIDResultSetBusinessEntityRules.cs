/*
 * Gives one constant per column name of the GetPrecisionParameterByPrecisionParameterID result
 * set. The nineteen names match those of GetAllFromPrecisionParameter, so a row from either
 * procedure carries the same named fields. A column added to one procedure needs its constant
 * added here and in the other class separately.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Column names of the result set read by the GetPrecisionParameterByPrecisionParameterID factory.
    /// </summary>
    internal static class GetPrecisionParameterByPrecisionParameterIDResultSetBusinessEntityRules
    {
        public const string ActiveColumn = "Active";
        public const string BelongsToColumn = "BelongsTo";
        public const string CaptionColumn = "Caption";
        public const string CreatedByColumn = "CreatedBy";
        public const string CreatedOnColumn = "CreatedOn";
        public const string DataTypeColumn = "DataType";
        public const string DivisionIDColumn = "DivisionID";
        public const string EntryTypeColumn = "EntryType";
        public const string FieldValueColumn = "FieldValue";
        public const string FlagsColumn = "Flags";
        public const string LastUpdatedByColumn = "LastUpdatedBy";
        public const string LastUpdatedOnColumn = "LastUpdatedOn";
        public const string ListSourceColumn = "ListSource";
        public const string LocationIDColumn = "LocationID";
        public const string NameColumn = "Name";
        public const string ParentPrecisionParameterIDColumn = "ParentPrecisionParameterID";
        /// <summary>
        /// This value has the same text as PrecisionParameterIDParameter of this procedure's
        /// parameter rules, but one names a returned column and the other an input parameter.
        /// </summary>
        public const string PrecisionParameterIDColumn = "PrecisionParameterID";
        public const string RecordIDColumn = "RecordID";
        public const string SequenceColumn = "Sequence";
    }
}
