/*
 * Converts the current row of a data reader into a SpecElementRuleExpression. It is meant for the
 * single-row result of the lookup by SpecElementRuleExpressionID, whose command the matching
 * selection factory builds with one Int32 parameter. Construct is called once per row already
 * positioned by the caller. If the procedure returns no row, this method should not be called at
 * all. The class is sealed and stateless.
 */
using System;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Represents a SpecElementRuleExpression factory for the GetSpecElementRuleExpressionBySpecElementRuleExpressionID method
    /// </summary>
    internal sealed class GetSpecElementRuleExpressionBySpecElementRuleExpressionIDFactory : IDomainObjectFactory<SpecElementRuleExpression> {
        /// <summary>
        /// Constructs a SpecElementRuleExpression BusinessEntity object from the IDataReader.
        /// </summary>
        /// <param name="reader">A valid data reader object</param>
        public SpecElementRuleExpression Construct( System.Data.IDataReader reader ) {
            // Every property starts from the constructor's value and changes only for non-NULL
            // columns. For example, a NULL ColumnName leaves ColumnName untouched while the other
            // fields are still filled.
            var specElementRuleExpression = new SpecElementRuleExpression();
            // A column missing from the procedure's result makes GetOrdinal throw
            // IndexOutOfRangeException before any later field is read.
            int specElementRuleExpressionIDIndex = reader.GetOrdinal("SpecElementRuleExpressionID");
            if(!reader.IsDBNull(specElementRuleExpressionIDIndex))
                specElementRuleExpression.SpecElementRuleExpressionID = reader.GetInt32(specElementRuleExpressionIDIndex);
            // The three rule-level IDs and SpecID are each read independently. A NULL in one does
            // not stop the others from being set.
            int specSubGroupRuleIDIndex = reader.GetOrdinal("SpecSubGroupRuleID");
            if(!reader.IsDBNull(specSubGroupRuleIDIndex))
                specElementRuleExpression.SpecSubGroupRuleID = reader.GetInt32(specSubGroupRuleIDIndex);
            int specGroupRuleIDIndex = reader.GetOrdinal("SpecGroupRuleID");
            if(!reader.IsDBNull(specGroupRuleIDIndex))
                specElementRuleExpression.SpecGroupRuleID = reader.GetInt32(specGroupRuleIDIndex);
            int specIDIndex = reader.GetOrdinal("SpecID");
            if(!reader.IsDBNull(specIDIndex))
                specElementRuleExpression.SpecID = reader.GetInt32(specIDIndex);
            int specElementRuleIDIndex = reader.GetOrdinal("SpecElementRuleID");
            if(!reader.IsDBNull(specElementRuleIDIndex))
                specElementRuleExpression.SpecElementRuleID = reader.GetInt32(specElementRuleIDIndex);
            // GetInt16 expects a smallint column. An int or tinyint column makes SqlDataReader
            // throw InvalidCastException instead of converting the value.
            int displayOrderIndex = reader.GetOrdinal("DisplayOrder");
            if(!reader.IsDBNull(displayOrderIndex))
                specElementRuleExpression.DisplayOrder = reader.GetInt16(displayOrderIndex);
            int columnIDIndex = reader.GetOrdinal("ColumnID");
            if(!reader.IsDBNull(columnIDIndex))
                specElementRuleExpression.ColumnID = reader.GetInt32(columnIDIndex);
            int columnNameIndex = reader.GetOrdinal("ColumnName");
            if(!reader.IsDBNull(columnNameIndex))
                specElementRuleExpression.ColumnName = reader.GetString(columnNameIndex);
            int operatorIndex = reader.GetOrdinal("Operator");
            if(!reader.IsDBNull(operatorIndex))
                specElementRuleExpression.Operator = reader.GetString(operatorIndex);
            int operandIndex = reader.GetOrdinal("Operand");
            if(!reader.IsDBNull(operandIndex))
                specElementRuleExpression.Operand = reader.GetString(operandIndex);
            int operatorBitwiseIndex = reader.GetOrdinal("OperatorBitwise");
            if(!reader.IsDBNull(operatorBitwiseIndex))
                specElementRuleExpression.OperatorBitwise = reader.GetString(operatorBitwiseIndex);
            // Flags and the audit columns are read even though only the ID was used to select the
            // row, so the procedure must return the full column list.
            int flagsIndex = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsIndex))
                specElementRuleExpression.Flags = reader.GetInt32(flagsIndex);
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByIndex))
                specElementRuleExpression.CreatedBy = reader.GetString(createdByIndex);
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnIndex))
                specElementRuleExpression.CreatedOn = reader.GetDateTime(createdOnIndex);
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByIndex))
                specElementRuleExpression.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnIndex))
                specElementRuleExpression.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);



            // The reader stays open and on the same row; the caller decides whether to read
            // further or close it.
            return specElementRuleExpression;
        }
    }
}
