/*
 * Converts one row of a search result into a SpecElementLimit, looking up columns by name and
 * copying each value only when it is not NULL. It reads RCount before the entity columns, so the
 * search result set must include an RCount column alongside the SpecElementLimit columns. The
 * reader is used as the caller positioned it and is not advanced, giving one object per call. A
 * missing column makes GetOrdinal throw, while a NULL value just leaves the property at its
 * constructed value.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetSpecElementLimitSearch implementation of IDomainObjectFactory.
    /// </summary>
    internal class GetSpecElementLimitSearchFactory : IDomainObjectFactory<SpecElementLimit>
    {
        /// <summary>
        /// Builds a SpecElementLimit domain object from a database data transfer object.
        /// </summary>
        /// <param name="reader">The database reader.</param>
        /// <returns>A SpecElementLimit domain object.</returns>
        public SpecElementLimit Construct(IDataReader reader)
		        {
			            // A new object each time keeps rows independent when the caller walks the
			            // whole result.
			            var specElementLimit = new SpecElementLimit();
			            // RCount is read with GetInt32 like the ID columns. Because it is looked
			            // up on every row, each object gets its own copy of the value.
			            int ordRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordRCount)) 
			    specElementLimit.RCount = reader.GetInt32(ordRCount);
			            int ordSpecElementLimitID = reader.GetOrdinal("SpecElementLimitID");
			// The IsDBNull check comes before the typed read because GetInt32 throws on NULL; the
			// same guard is repeated for every column.
			if (!reader.IsDBNull(ordSpecElementLimitID)) 
			    specElementLimit.SpecElementLimitID = reader.GetInt32(ordSpecElementLimitID);
			            int ordSpecID = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(ordSpecID)) 
			    specElementLimit.SpecID = reader.GetInt32(ordSpecID);
			            int ordSpecElementID = reader.GetOrdinal("SpecElementID");
			if (!reader.IsDBNull(ordSpecElementID)) 
			    specElementLimit.SpecElementID = reader.GetInt32(ordSpecElementID);
			            int ordSpecLimitTypeID = reader.GetOrdinal("SpecLimitTypeID");
			if (!reader.IsDBNull(ordSpecLimitTypeID)) 
			    specElementLimit.SpecLimitTypeID = reader.GetInt32(ordSpecLimitTypeID);
			            // Text fields are taken exactly as returned, so any trimming or casing of
			            // the operator and operand strings is whatever the query produced.
			            int ordOperator1 = reader.GetOrdinal("Operator1");
			if (!reader.IsDBNull(ordOperator1)) 
			    specElementLimit.Operator1 = reader.GetString(ordOperator1);
			            int ordOperand1 = reader.GetOrdinal("Operand1");
			if (!reader.IsDBNull(ordOperand1)) 
			    specElementLimit.Operand1 = reader.GetString(ordOperand1);
			            int ordOperand1Type = reader.GetOrdinal("Operand1Type");
			if (!reader.IsDBNull(ordOperand1Type)) 
			    specElementLimit.Operand1Type = reader.GetString(ordOperand1Type);
			            int ordOperatorBitwise = reader.GetOrdinal("OperatorBitwise");
			if (!reader.IsDBNull(ordOperatorBitwise)) 
			    specElementLimit.OperatorBitwise = reader.GetString(ordOperatorBitwise);
			            int ordOperator2 = reader.GetOrdinal("Operator2");
			if (!reader.IsDBNull(ordOperator2)) 
			    specElementLimit.Operator2 = reader.GetString(ordOperator2);
			            int ordOperand2 = reader.GetOrdinal("Operand2");
			if (!reader.IsDBNull(ordOperand2)) 
			    specElementLimit.Operand2 = reader.GetString(ordOperand2);
			            int ordOperand2Type = reader.GetOrdinal("Operand2Type");
			if (!reader.IsDBNull(ordOperand2Type)) 
			    specElementLimit.Operand2Type = reader.GetString(ordOperand2Type);
			            int ordUnitID = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(ordUnitID)) 
			    specElementLimit.UnitID = reader.GetInt32(ordUnitID);
			            int ordComment = reader.GetOrdinal("Comment");
			if (!reader.IsDBNull(ordComment)) 
			    specElementLimit.Comment = reader.GetString(ordComment);
			            int ordEquation = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(ordEquation)) 
			    specElementLimit.Equation = reader.GetString(ordEquation);
			            // Flags is read as a 32-bit integer and stored without interpretation.
			            int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags)) 
			    specElementLimit.Flags = reader.GetInt32(ordFlags);
			            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy)) 
			    specElementLimit.CreatedBy = reader.GetString(ordCreatedBy);
			            // CreatedOn and LastUpdatedOn use GetDateTime, and a NULL leaves them as
			            // constructed.
			            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn)) 
			    specElementLimit.CreatedOn = reader.GetDateTime(ordCreatedOn);
			            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy)) 
			    specElementLimit.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn)) 
			    specElementLimit.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);

            // The last three lookups follow the same name-based pattern, so reordering columns in
            // the procedure's output is harmless but renaming one breaks this factory.
            int ordReportFormat
            = reader.GetOrdinal("ReportFormat");
            if (!reader.IsDBNull(ordReportFormat))
                specElementLimit.ReportFormat = reader.GetString(ordReportFormat);
            int ordReportFormatPriority = reader.GetOrdinal("ReportFormatPriority");
            if (!reader.IsDBNull(ordReportFormatPriority))
                specElementLimit.ReportFormatPriority = reader.GetInt32(ordReportFormatPriority);


            int ordConditionAlias = reader.GetOrdinal("ConditionAlias");
            if (!reader.IsDBNull(ordConditionAlias))
                specElementLimit.ConditionAlias = reader.GetString(ordConditionAlias);

            // An all-NULL row still yields an object, with every property at its constructed
            // value.
            return specElementLimit;
        }
    }
}
