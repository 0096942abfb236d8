/*
 * Turns one row of the accreditation reporting rule search result into an
 * AccreditationReportingRule. Each column is looked up by name, so column order does not matter,
 * but every named column must exist or GetOrdinal throws. A DBNull value leaves the property at
 * the new entity's default. Unlike the plain rule reader, it also reads RCount.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAccreditationReportingRuleSearchFactory

	internal class GetAccreditationReportingRuleSearchFactory : IDomainObjectFactory<AccreditationReportingRule>
	{
		#region IDomainObjectFactory<AccreditationReportingRule> Members

		/// <summary>
		/// Called once per row; the reader must already be positioned on that row and is not
		/// advanced here.
		/// </summary>
		public AccreditationReportingRule Construct(IDataReader reader)
		{
			AccreditationReportingRule accreditationReportingRule = new AccreditationReportingRule();

			// RCount is read from each search row, so every returned entity carries its own copy
			// of the value.
			int ordinalRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordinalRCount))
				accreditationReportingRule.RCount = reader.GetInt32(ordinalRCount);


			int ordinalAccreditationReportingRuleID = reader.GetOrdinal("AccreditationReportingRuleID");
			if (!reader.IsDBNull(ordinalAccreditationReportingRuleID))
				accreditationReportingRule.AccreditationReportingRuleID = reader.GetInt32(ordinalAccreditationReportingRuleID);

			int ordinalRuleName = reader.GetOrdinal("RuleName");
			if (!reader.IsDBNull(ordinalRuleName))
				accreditationReportingRule.RuleName = reader.GetString(ordinalRuleName);

			int ordinalAccreditationBodyID = reader.GetOrdinal("AccreditationBodyID");
			if (!reader.IsDBNull(ordinalAccreditationBodyID))
				accreditationReportingRule.AccreditationBodyID = reader.GetInt32(ordinalAccreditationBodyID);

			// GetDecimal keeps the stored precision of the threshold; the column must hold a
			// decimal value.
			int ordinalMinReportThreshold = reader.GetOrdinal("MinReportThreshold");
			if (!reader.IsDBNull(ordinalMinReportThreshold))
				accreditationReportingRule.MinReportThreshold = reader.GetDecimal(ordinalMinReportThreshold);

			int ordinalDivisionID = reader.GetOrdinal("DivisionID");
			// GetInt16 does not convert, so DivisionID must come back as a 16-bit integer column;
			// an int column would throw InvalidCastException.
			if (!reader.IsDBNull(ordinalDivisionID))
				accreditationReportingRule.DivisionID = reader.GetInt16(ordinalDivisionID);

			int ordinalLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinalLocationID))
				accreditationReportingRule.LocationID = reader.GetInt32(ordinalLocationID);

			int ordinalActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinalActive))
				accreditationReportingRule.Active = reader.GetBoolean(ordinalActive);

			int ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
				accreditationReportingRule.Flags = reader.GetInt32(ordinalFlags);

			int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
				accreditationReportingRule.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

			int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
				accreditationReportingRule.CreatedBy = reader.GetString(ordinalCreatedBy);

			int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
				accreditationReportingRule.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

			int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
				accreditationReportingRule.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);

			return accreditationReportingRule;
		}

		#endregion
	}

	#endregion
}
