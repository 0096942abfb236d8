/*
 * Turns one row returned by ProcessManyAccreditationReportingRuleXML into an
 * AccreditationReportingRule. It reads the same twelve entity columns as the other rule readers,
 * plus ActionRequired, which only this result set carries. Each column is found by name and must
 * exist or GetOrdinal throws; a DBNull value is skipped, so the property keeps its default.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ProcessManyAccreditationReportingRuleXMLFactory

	internal class ProcessManyAccreditationReportingRuleXMLFactory : IDomainObjectFactory<AccreditationReportingRule>
	{
		#region IDomainObjectFactory<AccreditationReportingRule> Members

		/// <summary>
		/// The reader must be positioned on a row before this is called; it is not advanced here.
		/// </summary>
		public AccreditationReportingRule Construct(IDataReader reader)
		{
			AccreditationReportingRule accreditationReportingRule = new AccreditationReportingRule();

			int ordinalAccreditationReportingRuleID = reader.GetOrdinal("AccreditationReportingRuleID");
			if (!reader.IsDBNull(ordinalAccreditationReportingRuleID))
				accreditationReportingRule.AccreditationReportingRuleID = reader.GetInt32(ordinalAccreditationReportingRuleID);

			int ordinalRuleName = reader.GetOrdinal("RuleName");
			if (!reader.IsDBNull(ordinalRuleName))
				accreditationReportingRule.RuleName = reader.GetString(ordinalRuleName);

			int ordinalAccreditationBodyID = reader.GetOrdinal("AccreditationBodyID");
			if (!reader.IsDBNull(ordinalAccreditationBodyID))
				accreditationReportingRule.AccreditationBodyID = reader.GetInt32(ordinalAccreditationBodyID);

			int ordinalMinReportThreshold = reader.GetOrdinal("MinReportThreshold");
			if (!reader.IsDBNull(ordinalMinReportThreshold))
				accreditationReportingRule.MinReportThreshold = reader.GetDecimal(ordinalMinReportThreshold);

			// DivisionID is read with GetInt16, so a column of any other integer width throws
			// InvalidCastException.
			int ordinalDivisionID = reader.GetOrdinal("DivisionID");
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

			// The audit columns are copied unchanged; GetDateTime and GetString require the
			// columns to hold exactly those types.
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

			// Only this reader sets ActionRequired, so entities built by the search or all-rows
			// readers leave it at its default.
			int ordinalActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordinalActionRequired))
				accreditationReportingRule.ActionRequired = reader.GetString(ordinalActionRequired);

			return accreditationReportingRule;
		}

		#endregion
	}

	#endregion
}
