/*
 * Turns one row returned by the XML bulk-processing procedure into a SpecTestItemCheckRuleDetail
 * entity. It reads every column the by-ID factory reads, with the same types and NULL handling. It
 * also reads an ActionRequired column, so the procedure's result must include it on every row.
 * Construct handles only the current row and leaves advancing the reader to the caller. RCount is
 * not read, so it keeps its default on entities built here.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManySpecTestItemCheckRuleDetailXMLFactory:IDomainObjectFactory<SpecTestItemCheckRuleDetail>
	{
		public SpecTestItemCheckRuleDetail Construct(IDataReader reader)
		{
			int ordinal;
			// A NULL column leaves the matching property at whatever value the entity constructor
			// set.
			SpecTestItemCheckRuleDetail specTestItemCheckRuleDetail=new SpecTestItemCheckRuleDetail();
			// Columns are found by name, so a missing column makes GetOrdinal throw and the row is
			// not turned into an entity.
			ordinal=reader.GetOrdinal("SpecTestItemCheckRuleDetailID");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.SpecTestItemCheckRuleDetailID=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("SpecTestItemCheckRuleID");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.SpecTestItemCheckRuleID=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("SpecID");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.SpecID=reader.GetInt32(ordinal);
			ordinal=reader.GetOrdinal("DisplayOrder");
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
			// ActionRequired is read last and as a string. Only this factory fills it, so entities
			// from the search or by-ID factories keep its default.
			ordinal=reader.GetOrdinal("ActionRequired");
			if(!reader.IsDBNull(ordinal)) specTestItemCheckRuleDetail.ActionRequired=reader.GetString(ordinal);
			return (specTestItemCheckRuleDetail);
		}
	}
}
