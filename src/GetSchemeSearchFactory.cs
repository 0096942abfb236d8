/*
 * Turns one row of the scheme search result into a Scheme, filling both the scheme's own
 * properties and its nested Digest from the same flat row. Several column names (DigestCode,
 * LocationID, Description, LabelAbbr) are read twice, once for each object. The digest's status
 * and audit fields come from separate Digest-prefixed columns so they stay apart from the scheme's
 * own. As in the by-ID factories, each column is found by name, read only when it is not NULL, and
 * the reader is never advanced here.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSchemeSearchFactory : IDomainObjectFactory<Scheme>
	{		
		/// <summary>
		/// Compared with the by-ID factories, this reader also needs RCount, Description,
		/// RetestCount and every digest column. The search result set must supply all of them, or
		/// GetOrdinal throws.
		/// </summary>
		public Scheme Construct(IDataReader reader)
		{
			Scheme newObject = new Scheme();

			// RCount is read first, but order does not matter because every column is looked up by
			// name rather than by position.
			int i_RCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(i_RCount))
			{
				newObject.RCount = reader.GetInt32(i_RCount);
			}

			int i_SchemeID = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(i_SchemeID))
			{
				newObject.SchemeID = reader.GetInt32(i_SchemeID);
			}

			int i_Active = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(i_Active))
			{
				newObject.Active = reader.GetBoolean(i_Active);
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

			int i_SchemeName = reader.GetOrdinal("SchemeName");
			if (!reader.IsDBNull(i_SchemeName))
			{
				newObject.SchemeName = reader.GetString(i_SchemeName);
			}

			int i_LocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(i_LocationID))
			{
				newObject.LocationID = reader.GetInt32(i_LocationID);
			}

			int i_CreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(i_CreatedOn))
			{
				newObject.CreatedOn = reader.GetDateTime(i_CreatedOn);
			}

			int i_CreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(i_CreatedBy))
			{
				newObject.CreatedBy = reader.GetString(i_CreatedBy);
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

			// The Description column sets the scheme's Description here and, further down,
			// Digest.Description as well. The by-ID factories do not read this column at all.
			int i_Description = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(i_Description))
			{
				newObject.Description = reader.GetString(i_Description);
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

			// From here on, values go into newObject.Digest, so Scheme must expose a non-null
			// Digest as soon as it is constructed. DigestCode is the same column read above, so
			// Scheme.DigestCode and Digest.DigestCode receive the same value whenever the column
			// is not NULL.
			int i_Digest_DigestCode = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(i_Digest_DigestCode))
			{
				newObject.Digest.DigestCode = reader.GetString(i_Digest_DigestCode);
			}

			// LocationID is also shared: the one column sets both the scheme's location and the
			// digest's location. LabelAbbr, further down, works the same way.
			int i_Digest_LocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(i_Digest_LocationID))
			{
				newObject.Digest.LocationID = reader.GetInt32(i_Digest_LocationID);
			}

			int i_Digest_ReportTemplateID = reader.GetOrdinal("ReportTemplateID");
			if (!reader.IsDBNull(i_Digest_ReportTemplateID))
			{
				newObject.Digest.ReportTemplateID = reader.GetInt32(i_Digest_ReportTemplateID);
			}

			int i_Digest_DigestName = reader.GetOrdinal("DigestName");
			if (!reader.IsDBNull(i_Digest_DigestName))
			{
				newObject.Digest.DigestName = reader.GetString(i_Digest_DigestName);
			}

			int i_Digest_DigestTypeID = reader.GetOrdinal("DigestTypeID");
			if (!reader.IsDBNull(i_Digest_DigestTypeID))
			{
				newObject.Digest.DigestTypeID = reader.GetInt32(i_Digest_DigestTypeID);
			}

			int i_Digest_Description = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(i_Digest_Description))
			{
				newObject.Digest.Description = reader.GetString(i_Digest_Description);
			}

			int i_Digest_SamplePerPage = reader.GetOrdinal("SamplePerPage");
			if (!reader.IsDBNull(i_Digest_SamplePerPage))
			{
				newObject.Digest.SamplePerPage = reader.GetInt32(i_Digest_SamplePerPage);
			}

			int i_Digest_SamplePerCell = reader.GetOrdinal("SamplePerCell");
			if (!reader.IsDBNull(i_Digest_SamplePerCell))
			{
				newObject.Digest.SamplePerCell = reader.GetInt32(i_Digest_SamplePerCell);
			}

			// CatchWeight is read with GetDecimal, so the column must come back as a decimal,
			// unlike the integer and string columns around it.
			int i_Digest_CatchWeight = reader.GetOrdinal("CatchWeight");
			if (!reader.IsDBNull(i_Digest_CatchWeight))
			{
				newObject.Digest.CatchWeight = reader.GetDecimal(i_Digest_CatchWeight);
			}

			// The digest's Active, Flags, LastUpdated and Created values come from Digest-prefixed
			// columns. Reading "Active" or "Flags" here instead would copy the scheme's values
			// into the digest.
			int i_Digest_Active = reader.GetOrdinal("DigestActive");
			if (!reader.IsDBNull(i_Digest_Active))
			{
				newObject.Digest.Active = reader.GetBoolean(i_Digest_Active);
			}

			int i_Digest_Flags = reader.GetOrdinal("DigestFlags");
			if (!reader.IsDBNull(i_Digest_Flags))
			{
				newObject.Digest.Flags = reader.GetInt32(i_Digest_Flags);
			}

			int i_Digest_LastUpdatedOn = reader.GetOrdinal("DigestLastUpdatedOn");
			if (!reader.IsDBNull(i_Digest_LastUpdatedOn))
			{
				newObject.Digest.LastUpdatedOn = reader.GetDateTime(i_Digest_LastUpdatedOn);
			}

			int i_Digest_LastUpdatedBy = reader.GetOrdinal("DigestLastUpdatedBy");
			if (!reader.IsDBNull(i_Digest_LastUpdatedBy))
			{
				newObject.Digest.LastUpdatedBy = reader.GetString(i_Digest_LastUpdatedBy);
			}

			int i_Digest_CreatedOn = reader.GetOrdinal("DigestCreatedOn");
			if (!reader.IsDBNull(i_Digest_CreatedOn))
			{
				newObject.Digest.CreatedOn = reader.GetDateTime(i_Digest_CreatedOn);
			}

			int i_Digest_CreatedBy = reader.GetOrdinal("DigestCreatedBy");
			if (!reader.IsDBNull(i_Digest_CreatedBy))
			{
				newObject.Digest.CreatedBy = reader.GetString(i_Digest_CreatedBy);
			}

			int i_Digest_CommonName = reader.GetOrdinal("CommonName");
			if (!reader.IsDBNull(i_Digest_CommonName))
			{
				newObject.Digest.CommonName = reader.GetString(i_Digest_CommonName);
			}

			int i_Digest_LabelAbbr = reader.GetOrdinal("LabelAbbr");
			if (!reader.IsDBNull(i_Digest_LabelAbbr))
			{
				newObject.Digest.LabelAbbr = reader.GetString(i_Digest_LabelAbbr);
			}

			int i_Digest_ASMethod = reader.GetOrdinal("ASMethod");
			if (!reader.IsDBNull(i_Digest_ASMethod))
			{
				newObject.Digest.ASMethod = reader.GetString(i_Digest_ASMethod);
			}

			int i_Digest_CLTReportHeader = reader.GetOrdinal("CLTReportHeader");
			if (!reader.IsDBNull(i_Digest_CLTReportHeader))
			{
				newObject.Digest.CLTReportHeader = reader.GetString(i_Digest_CLTReportHeader);
			}

			int i_Digest_BatchLink = reader.GetOrdinal("BatchLink");
			if (!reader.IsDBNull(i_Digest_BatchLink))
			{
				newObject.Digest.BatchLink = reader.GetString(i_Digest_BatchLink);
			}

			// DivisionID is read with GetInt16, so the column must be a 16-bit integer. This
			// matches the short? DivisionID used as a search criterion.
			int i_Digest_DivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(i_Digest_DivisionID))
			{
				newObject.Digest.DivisionID = reader.GetInt16(i_Digest_DivisionID);
			}

			// The remaining columns belong to the Scheme itself, not to Digest.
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

			// RetestCount is the only other 16-bit read, and it appears only in the search result,
			// not in the by-ID rows.
			int i_RetestCount = reader.GetOrdinal("RetestCount");
			if (!reader.IsDBNull(i_RetestCount))
			{
				newObject.RetestCount = reader.GetInt16(i_RetestCount);
			}
				
			// A new Scheme is built for each call, and nothing is kept between rows.
			return newObject;
		}
	}		
}
