/*
 * Builds one Scheme from the current row of a data reader for the by-location lookup, reading each
 * column by name. Construct never advances the reader, so the caller must have already moved it
 * onto a row and calls it once per row. Each column is found with GetOrdinal, tested for NULL, and
 * only then read with the typed getter that fits the Scheme property. A NULL column leaves its
 * property at whatever value a new Scheme starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSchemeByLocationIDFactory : IDomainObjectFactory<Scheme>
	{		
		/// <summary>
		/// Every listed column must be present in the result set, though their order does not
		/// matter because each one is looked up by name. GetOrdinal throws if a name is missing, so
		/// a column added here must also be added to the query's output.
		/// </summary>
		public Scheme Construct(IDataReader reader)
		{
			Scheme newObject = new Scheme();
				
			// The IsDBNull test must come before the typed read because typed getters such as
			// GetBoolean cannot return a database NULL. Without the test, a NULL column would
			// throw instead of being skipped.
			int i_Active = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(i_Active))
			{
				newObject.Active = reader.GetBoolean(i_Active);
			}
				
			int i_CreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(i_CreatedBy))
			{
				newObject.CreatedBy = reader.GetString(i_CreatedBy);
			}
				
			int i_CreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(i_CreatedOn))
			{
				newObject.CreatedOn = reader.GetDateTime(i_CreatedOn);
			}
				
			int i_LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(i_LastUpdatedOn))
			{
				newObject.LastUpdatedOn = reader.GetDateTime(i_LastUpdatedOn);
			}
				
			int i_LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(i_LastUpdatedBy))
			{
				newObject.LastUpdatedBy = reader.GetString(i_LastUpdatedBy);
			}
				
			// The ID columns are read with GetInt32, so each must come back as a 32-bit integer;
			// the string columns are read with GetString and the dates with GetDateTime in the
			// same way.
			int i_LocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(i_LocationID))
			{
				newObject.LocationID = reader.GetInt32(i_LocationID);
			}
				
			int i_SchemeID = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(i_SchemeID))
			{
				newObject.SchemeID = reader.GetInt32(i_SchemeID);
			}
				
			int i_SchemeName = reader.GetOrdinal("SchemeName");
			if (!reader.IsDBNull(i_SchemeName))
			{
				newObject.SchemeName = reader.GetString(i_SchemeName);
			}
				
			int i_Flags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(i_Flags))
			{
				newObject.Flags = reader.GetInt32(i_Flags);
			}
				
			int i_ParentID = reader.GetOrdinal("ParentID");
			if (!reader.IsDBNull(i_ParentID))
			{
				newObject.ParentID = reader.GetInt32(i_ParentID);
			}
				
			int i_Variation = reader.GetOrdinal("Variation");
			if (!reader.IsDBNull(i_Variation))
			{
				newObject.Variation = reader.GetInt32(i_Variation);
			}
				
			int i_CostCode = reader.GetOrdinal("CostCode");
			if (!reader.IsDBNull(i_CostCode))
			{
				newObject.CostCode = reader.GetString(i_CostCode);
			}
				
			int i_DigestCode = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(i_DigestCode))
			{
				newObject.DigestCode = reader.GetString(i_DigestCode);
			}
				
			int i_LabelAbbr = reader.GetOrdinal("LabelAbbr");
			if (!reader.IsDBNull(i_LabelAbbr))
			{
				newObject.LabelAbbr = reader.GetString(i_LabelAbbr);
			}
				
			int i_CostItemID = reader.GetOrdinal("CostItemID");
			if (!reader.IsDBNull(i_CostItemID))
			{
				newObject.CostItemID = reader.GetInt32(i_CostItemID);
			}
				
			int i_StandardRevNo = reader.GetOrdinal("StandardRevNo");
			if (!reader.IsDBNull(i_StandardRevNo))
			{
				newObject.StandardRevNo = reader.GetString(i_StandardRevNo);
			}
				
			int i_VersionNo = reader.GetOrdinal("VersionNo");
			if (!reader.IsDBNull(i_VersionNo))
			{
				newObject.VersionNo = reader.GetString(i_VersionNo);
			}
				
			int i_VersionStatus = reader.GetOrdinal("VersionStatus");
			if (!reader.IsDBNull(i_VersionStatus))
			{
				newObject.VersionStatus = reader.GetString(i_VersionStatus);
			}
				
			int i_ETV = reader.GetOrdinal("ETV");
			if (!reader.IsDBNull(i_ETV))
			{
				newObject.ETV = reader.GetInt32(i_ETV);
			}
				
			int i_ETVUnit = reader.GetOrdinal("ETVUnit");
			if (!reader.IsDBNull(i_ETVUnit))
			{
				newObject.ETVUnit = reader.GetString(i_ETVUnit);
			}
				
			int i_HTV = reader.GetOrdinal("HTV");
			if (!reader.IsDBNull(i_HTV))
			{
				newObject.HTV = reader.GetInt32(i_HTV);
			}
				
			int i_HTVUnit = reader.GetOrdinal("HTVUnit");
			if (!reader.IsDBNull(i_HTVUnit))
			{
				newObject.HTVUnit = reader.GetString(i_HTVUnit);
			}
				
			int i_LabSectionID = reader.GetOrdinal("LabSectionID");
			if (!reader.IsDBNull(i_LabSectionID))
			{
				newObject.LabSectionID = reader.GetInt32(i_LabSectionID);
			}
				
			int i_SchemeDescription = reader.GetOrdinal("SchemeDescription");
			if (!reader.IsDBNull(i_SchemeDescription))
			{
				newObject.SchemeDescription = reader.GetString(i_SchemeDescription);
			}
				
			int i_ReportedName = reader.GetOrdinal("ReportedName");
			if (!reader.IsDBNull(i_ReportedName))
			{
				newObject.ReportedName = reader.GetString(i_ReportedName);
			}
				
			int i_ExternalSystemID = reader.GetOrdinal("ExternalSystemID");
			if (!reader.IsDBNull(i_ExternalSystemID))
			{
				newObject.ExternalSystemID = reader.GetString(i_ExternalSystemID);
			}
				
			// A Scheme is returned even when every column was NULL, in which case it carries only
			// its initial values.
			return newObject;
		}
	}		
}
