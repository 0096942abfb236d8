/*
 * Turns the reader's current row into a new ResultSpecLimit, reading each column by name and
 * skipping any column that is NULL. Every column is found with GetOrdinal, checked with IsDBNull,
 * then read with a getter for its type. Compared with a mapping that starts at ResultSpecLimitID,
 * this one also reads RCount first. A result set without an RCount column therefore makes
 * GetOrdinal throw, so only queries that return that column can use this factory. The caller
 * positions the reader with Read before each call and keeps ownership of it.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides the method to convert a current record of a data reader into the corresponding
    /// <see cref="ResultSpecLimit"/> business entity object.
    /// </summary>
	internal class GetManyResultSpecLimitByIDsFactory : IDomainObjectFactory<ResultSpecLimit>
	{
		#region IDomainObjectFactory<ResultSpecLimit> Members

        /// <summary>
        /// Construct a ResultSpecLimit object by using values from the <paramref name="reader"/>.
        /// </summary>
        /// <param name="reader">The data reader containing the details of a Result_Spec_Limit.</param>
        /// <returns>The business entity representation of the current row in the datareader.</returns>
		public ResultSpecLimit Construct(IDataReader reader)
		{
			// Properties are set only for non-NULL columns, so any NULL column keeps the value
			// that the ResultSpecLimit constructor gave that property.
			ResultSpecLimit ResultSpecLimit = new ResultSpecLimit();
			// RCount is looked up like every other column. If it is missing, the whole row fails
			// at GetOrdinal rather than leaving RCount unset.
			int ordinalRCount = reader.GetOrdinal("RCount");
			// Testing for NULL before reading is required, because GetInt32 cannot return DBNull.
			// For example, a row whose RCount is NULL skips this assignment.
			if ( !reader.IsDBNull(ordinalRCount) ) {
				ResultSpecLimit.RCount = reader.GetInt32(ordinalRCount);
			}
			// Lookups are by name, so the order of columns in the result set does not matter. Each
			// ordinal is found again for every row passed to Construct.
			int ordinalResultSpecLimitID = reader.GetOrdinal("ResultSpecLimitID");
			if ( !reader.IsDBNull(ordinalResultSpecLimitID) ) {
				ResultSpecLimit.ResultSpecLimitID = reader.GetInt32(ordinalResultSpecLimitID);
			}
			int ordinalResultID = reader.GetOrdinal("ResultID");
			if ( !reader.IsDBNull(ordinalResultID) ) {
				// ResultID is read as a 64-bit integer while the other ID columns use GetInt32, so
				// this column must hold the wider integer type.
				ResultSpecLimit.ResultID = reader.GetInt64(ordinalResultID);
			}
			int ordinalSpecID = reader.GetOrdinal("SpecID");
			if ( !reader.IsDBNull(ordinalSpecID) ) {
				ResultSpecLimit.SpecID = reader.GetInt32(ordinalSpecID);
			}
			int ordinalSpecVersionNo = reader.GetOrdinal("SpecVersionNo");
			if ( !reader.IsDBNull(ordinalSpecVersionNo) ) {
				ResultSpecLimit.SpecVersionNo = reader.GetString(ordinalSpecVersionNo);
			}
			// ordinalName is the position of the SpecName column and feeds the SpecName property.
			int ordinalName = reader.GetOrdinal("SpecName");
			if ( !reader.IsDBNull(ordinalName) ) {
				ResultSpecLimit.SpecName = reader.GetString(ordinalName);
			}
			int ordinalSpecElementLimitID = reader.GetOrdinal("SpecElementLimitID");
			if ( !reader.IsDBNull(ordinalSpecElementLimitID) ) {
				ResultSpecLimit.SpecElementLimitID = reader.GetInt32(ordinalSpecElementLimitID);
			}
			int ordinalOperator1 = reader.GetOrdinal("Operator1");
			if ( !reader.IsDBNull(ordinalOperator1) ) {
				ResultSpecLimit.Operator1 = reader.GetString(ordinalOperator1);
			}
			int ordinalOperand1 = reader.GetOrdinal("Operand1");
			if ( !reader.IsDBNull(ordinalOperand1) ) {
				ResultSpecLimit.Operand1 = reader.GetString(ordinalOperand1);
			}
			int ordinalOperand1Type = reader.GetOrdinal("Operand1Type");
			if ( !reader.IsDBNull(ordinalOperand1Type) ) {
				ResultSpecLimit.Operand1Type = reader.GetString(ordinalOperand1Type);
			}
			int ordinalOperatorBitwise = reader.GetOrdinal("OperatorBitwise");
			if ( !reader.IsDBNull(ordinalOperatorBitwise) ) {
				ResultSpecLimit.OperatorBitwise = reader.GetString(ordinalOperatorBitwise);
			}
			int ordinalOperator2 = reader.GetOrdinal("Operator2");
			if ( !reader.IsDBNull(ordinalOperator2) ) {
				ResultSpecLimit.Operator2 = reader.GetString(ordinalOperator2);
			}
			int ordinalOperand2 = reader.GetOrdinal("Operand2");
			if ( !reader.IsDBNull(ordinalOperand2) ) {
				ResultSpecLimit.Operand2 = reader.GetString(ordinalOperand2);
			}
			int ordinalOperand2Type = reader.GetOrdinal("Operand2Type");
			if ( !reader.IsDBNull(ordinalOperand2Type) ) {
				ResultSpecLimit.Operand2Type = reader.GetString(ordinalOperand2Type);
			}
			int ordinalUnitID = reader.GetOrdinal("UnitID");
			if ( !reader.IsDBNull(ordinalUnitID) ) {
				ResultSpecLimit.UnitID = reader.GetInt32(ordinalUnitID);
			}
			int ordinalComment = reader.GetOrdinal("Comment");
			if ( !reader.IsDBNull(ordinalComment) ) {
				ResultSpecLimit.Comment = reader.GetString(ordinalComment);
			}
			int ordinalEquation = reader.GetOrdinal("Equation");
			if ( !reader.IsDBNull(ordinalEquation) ) {
				ResultSpecLimit.Equation = reader.GetString(ordinalEquation);
			}
			// Flags is copied as a plain 32-bit integer, and no bits are tested or changed here.
			int ordinalFlags = reader.GetOrdinal("Flags");
			if ( !reader.IsDBNull(ordinalFlags) ) {
				ResultSpecLimit.Flags = reader.GetInt32(ordinalFlags);
			}
			int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if ( !reader.IsDBNull(ordinalCreatedBy) ) {
				ResultSpecLimit.CreatedBy = reader.GetString(ordinalCreatedBy);
			}
			int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if ( !reader.IsDBNull(ordinalCreatedOn) ) {
				// The audit dates CreatedOn and LastUpdatedOn need date-time columns for
				// GetDateTime to read them.
				ResultSpecLimit.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}
			int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if ( !reader.IsDBNull(ordinalLastUpdatedBy) ) {
				ResultSpecLimit.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}
			int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if ( !reader.IsDBNull(ordinalLastUpdatedOn) ) {
				ResultSpecLimit.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}
			int ordinalLimitTypeID = reader.GetOrdinal("LimitTypeID");
			if ( !reader.IsDBNull(ordinalLimitTypeID) ) {
				ResultSpecLimit.LimitTypeID = reader.GetInt32(ordinalLimitTypeID);
			}
			int ordinalReportFormat = reader.GetOrdinal("ReportFormat");
			if ( !reader.IsDBNull(ordinalReportFormat) ) {
				ResultSpecLimit.ReportFormat = reader.GetString(ordinalReportFormat);
			}
			int ordinalReportFormatPriority = reader.GetOrdinal("ReportFormatPriority");
			if ( !reader.IsDBNull(ordinalReportFormatPriority) ) {
				ResultSpecLimit.ReportFormatPriority = reader.GetInt32(ordinalReportFormatPriority);
			}
			int ordinalConditionAlias = reader.GetOrdinal("ConditionAlias");
			if ( !reader.IsDBNull(ordinalConditionAlias) ) {
				ResultSpecLimit.ConditionAlias = reader.GetString(ordinalConditionAlias);
			}
			// Construct neither advances nor disposes of the reader, so a caller can call it again
			// after the next Read.
			return ResultSpecLimit;
		}

		#endregion
	}//end class
}
