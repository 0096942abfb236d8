/*
 * Builds one ResultSpec from the row a data reader currently points at, reading the same named
 * columns, with the same types and null handling, as the factory that maps the full list. Each
 * column is found by name, skipped if it holds database null, and otherwise read with the getter
 * for its declared type. The reader is left where it was; the caller moves it to a row beforehand
 * and disposes of it afterwards. The class is sealed, and each call returns a new object.
 */
#region Using Directives

using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion //Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetResultSpecByResultSpecIDFactory Factory.
    /// </summary>
    internal sealed class GetResultSpecByResultSpecIDFactory : IDomainObjectFactory<ResultSpec>
    {
        #region IDomainObjectFactory<ResultSpec> Members

        /// <summary>
        /// Constructs <see cref="resultspec"/> object.
        /// </summary>
        /// <param name="reader">IDataReader object.</param>
        /// <returns>ResultSpec object.</returns>
        public ResultSpec Construct(IDataReader reader)
        {
            // A new instance per call keeps this row's values apart from any object built earlier.
            ResultSpec resultSpec = new ResultSpec();

			// Looking the column up by name lets the query order its columns freely, but a renamed
			// or absent column makes GetOrdinal throw.
			int resultSpecIDIndex = reader.GetOrdinal(@"ResultSpecID");
			// The null check has to come before the read, since a typed getter throws on a null
			// column rather than giving back a default value.
			if (!reader.IsDBNull(resultSpecIDIndex))
				resultSpec.ResultSpecID = reader.GetInt64(resultSpecIDIndex);

			int resultIDIndex = reader.GetOrdinal(@"ResultID");
			if (!reader.IsDBNull(resultIDIndex))
				resultSpec.ResultID = reader.GetInt64(resultIDIndex);

			// The getter widths differ by column: the two ID columns above are read as 64-bit
			// integers, and SpecID here as a 32-bit one, so a column stored with another width can
			// fail instead of being converted.
			int specIDIndex = reader.GetOrdinal(@"SpecID");
			if (!reader.IsDBNull(specIDIndex))
				resultSpec.SpecID = reader.GetInt32(specIDIndex);

			int specVersionNoIndex = reader.GetOrdinal(@"SpecVersionNo");
			if (!reader.IsDBNull(specVersionNoIndex))
				resultSpec.SpecVersionNo = reader.GetString(specVersionNoIndex);

			int specNameIndex = reader.GetOrdinal(@"SpecName");
			if (!reader.IsDBNull(specNameIndex))
				resultSpec.SpecName = reader.GetString(specNameIndex);

			// SpecElementLimitID is read as a 32-bit integer whenever the column is not null;
			// nothing checks that the limit it names exists.
			int specElementLimitIDIndex = reader.GetOrdinal(@"SpecElementLimitID");
			if (!reader.IsDBNull(specElementLimitIDIndex))
				resultSpec.SpecElementLimitID = reader.GetInt32(specElementLimitIDIndex);

			int elementConditionIndex = reader.GetOrdinal(@"ElementCondition");
			if (!reader.IsDBNull(elementConditionIndex))
				resultSpec.ElementCondition = reader.GetString(elementConditionIndex);

            // The element alias is read independently of the element condition, so either may be
            // set while the other stays null.
            int elementConditionAliasIndex = reader.GetOrdinal(@"ElementConditionAlias");
            if (!reader.IsDBNull(elementConditionAliasIndex))
                resultSpec.ElementConditionAlias = reader.GetString(elementConditionAliasIndex);

			int elementConditionColourIndex = reader.GetOrdinal(@"ElementConditionColour");
			if (!reader.IsDBNull(elementConditionColourIndex))
				resultSpec.ElementConditionColour = reader.GetString(elementConditionColourIndex);

			int elementCommentIndex = reader.GetOrdinal(@"ElementComment");
			if (!reader.IsDBNull(elementCommentIndex))
				resultSpec.ElementComment = reader.GetString(elementCommentIndex);

			int elementReasonIndex = reader.GetOrdinal(@"ElementReason");
			if (!reader.IsDBNull(elementReasonIndex))
				resultSpec.ElementReason = reader.GetString(elementReasonIndex);

			// The group columns follow the same pattern as the element columns, starting from the
			// SubGroupID read as a 32-bit integer.
			int subGroupIDIndex = reader.GetOrdinal(@"SubGroupID");
			if (!reader.IsDBNull(subGroupIDIndex))
				resultSpec.SubGroupID = reader.GetInt32(subGroupIDIndex);

			int groupConditionIndex = reader.GetOrdinal(@"GroupCondition");
			if (!reader.IsDBNull(groupConditionIndex))
				resultSpec.GroupCondition = reader.GetString(groupConditionIndex);

            int groupConditionAliasIndex = reader.GetOrdinal(@"GroupConditionAlias");
            if (!reader.IsDBNull(groupConditionAliasIndex))
                resultSpec.GroupConditionAlias = reader.GetString(groupConditionAliasIndex);

			int groupConditionColourIndex = reader.GetOrdinal(@"GroupConditionColour");
			if (!reader.IsDBNull(groupConditionColourIndex))
				resultSpec.GroupConditionColour = reader.GetString(groupConditionColourIndex);

			int groupCommentIndex = reader.GetOrdinal(@"GroupComment");
			if (!reader.IsDBNull(groupCommentIndex))
				resultSpec.GroupComment = reader.GetString(groupCommentIndex);

			int groupReasonIndex = reader.GetOrdinal(@"GroupReason");
			if (!reader.IsDBNull(groupReasonIndex))
				resultSpec.GroupReason = reader.GetString(groupReasonIndex);

			// Flags is copied as a raw integer, and none of its bits are interpreted here.
			int flagsIndex = reader.GetOrdinal(@"Flags");
			if (!reader.IsDBNull(flagsIndex))
				resultSpec.Flags = reader.GetInt32(flagsIndex);

			int createdByIndex = reader.GetOrdinal(@"CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
				resultSpec.CreatedBy = reader.GetString(createdByIndex);

			// The created and updated dates are read with GetDateTime, so the columns must hold
			// date values; text would not be parsed.
			int createdOnIndex = reader.GetOrdinal(@"CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
				resultSpec.CreatedOn = reader.GetDateTime(createdOnIndex);

			int lastUpdatedByIndex = reader.GetOrdinal(@"LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
				resultSpec.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

			int lastUpdatedOnIndex = reader.GetOrdinal(@"LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
				resultSpec.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

			int reportFormatIndex = reader.GetOrdinal(@"ReportFormat");
			if (!reader.IsDBNull(reportFormatIndex))
				resultSpec.ReportFormat = reader.GetString(reportFormatIndex);

			// Both operator and operand pairs are copied as strings, with no check that they
			// belong together.
			int operator1Index = reader.GetOrdinal(@"Operator1");
			if (!reader.IsDBNull(operator1Index))
				resultSpec.Operator1 = reader.GetString(operator1Index);

			int operand1Index = reader.GetOrdinal(@"Operand1");
			if (!reader.IsDBNull(operand1Index))
				resultSpec.Operand1 = reader.GetString(operand1Index);

			int operator2Index = reader.GetOrdinal(@"Operator2");
			if (!reader.IsDBNull(operator2Index))
				resultSpec.Operator2 = reader.GetString(operator2Index);

			int operand2Index = reader.GetOrdinal(@"Operand2");
			if (!reader.IsDBNull(operand2Index))
				resultSpec.Operand2 = reader.GetString(operand2Index);

			// UnitID is the last column read; a null leaves the property unassigned, as with every
			// column above.
			int unitIDIndex = reader.GetOrdinal(@"UnitID");
			if (!reader.IsDBNull(unitIDIndex))
				resultSpec.UnitID = reader.GetInt32(unitIDIndex);

            // Any property whose column was null keeps the value the ResultSpec constructor gave
            // it.
            return resultSpec;
        }
        #endregion //IDomainObjectFactory<ResultSpec> Members
    }
}
