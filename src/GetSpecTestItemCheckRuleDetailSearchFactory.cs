/*
 * Turns one row of the paged search result into a SpecTestItemCheckRuleDetail entity. It reads the
 * same columns as the by-ID factory, with the same types and the same NULL handling. It also reads
 * an RCount column first, so the search procedure must supply RCount on every row. Construct reads
 * only the current row and does not advance the reader; the caller does the iterating. Entities
 * built here carry RCount, while the other factories leave it at its default.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSpecTestItemCheckRuleDetailSearchFactory:IDomainObjectFactory<SpecTestItemCheckRuleDetail>
	{
		public SpecTestItemCheckRuleDetail Construct(IDataReader reader)
		{
			int ordinal;
			SpecTestItemCheckRuleDetail specTestItemCheckRuleDetail=new SpecTestItemCheckRuleDetail();
			// RCount is required: if the column is absent, GetOrdinal throws before any other
			// field is read. A NULL value leaves RCount at its default.
			ordinal=reader.GetOrdinal("RCount");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.RCount=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("SpecTestItemCheckRuleDetailID");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.SpecTestItemCheckRuleDetailID=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("SpecTestItemCheckRuleID");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.SpecTestItemCheckRuleID=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("SpecID");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.SpecID=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("DisplayOrder");
			// DisplayOrder uses GetInt16, which matches the Int16 type that the search command
			// sends for displayOrder.
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.DisplayOrder=reader.GetInt16(ordinal);
			ordinal=reader.GetOrdinal("OperatorBitwise");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.OperatorBitwise=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("Source");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.Source=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("FieldName");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.FieldName=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("Operator");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.Operator=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("Operand");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.Operand=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("Condition");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.Condition=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("Equation");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.Equation=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("Comment");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.Comment=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.Flags=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("SpecElementID");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.SpecElementID=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.CreatedBy=reader.GetString(ordinal);
			ordinal=reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.CreatedOn=reader.GetDateTime(ordinal);
			ordinal=reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.LastUpdatedOn=reader.GetDateTime(ordinal);
			ordinal=reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.LastUpdatedBy=reader.GetString(ordinal);
			// ActionRequired is not read here; only the XML processing factory fills it.
			return (specTestItemCheckRuleDetail);
		}
	}
}
