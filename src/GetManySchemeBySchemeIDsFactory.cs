/*
 * Builds one Scheme from the data reader's current row, assigning each column that is not DB null
 * and leaving the rest at the values a new Scheme starts with. Columns are found by name, so their
 * order does not matter, but each listed column must be present or GetOrdinal throws. The columns
 * match those read by ProcessManySchemeXMLFactory except ActionRequired, so this factory also
 * accepts result sets that lack that column.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Scheme Get Many Scheme By Scheme IDs factory
    /// </summary>
    internal sealed class GetManySchemeBySchemeIDsFactory : IDomainObjectFactory<Scheme>
	{
        #region IDomainObjectFactory<Scheme> Members

        /// <summary>
        /// Reads only the row the reader is currently on; advancing and closing the reader is left
        /// to the caller.
        /// </summary>
        public Scheme Construct(IDataReader reader)
        {
            Scheme field;

            field = new Scheme();
 			
            // Each block is independent and reads by name, so reordering the blocks or adding one
            // for a new column does not affect the others.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
			field.Active = reader.GetBoolean(activeIndex);
     
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
			field.CreatedBy = reader.GetString(createdByIndex);
     
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
			field.CreatedOn = reader.GetDateTime(createdOnIndex);
     
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
			field.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
     
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
			field.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
     
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
			field.LocationID = reader.GetInt32(locationIDIndex);
     
            // SchemeID is read as a 32-bit integer, so the column must be a 32-bit int type; a
            // bigint column would make GetInt32 throw.
            int schemeIDIndex = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDIndex))
			field.SchemeID = reader.GetInt32(schemeIDIndex);
     
            int schemeNameIndex = reader.GetOrdinal("SchemeName");
            if (!reader.IsDBNull(schemeNameIndex))
			field.SchemeName = reader.GetString(schemeNameIndex);
     
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
			field.Flags = reader.GetInt32(flagsIndex);
     
            // When ParentID is DB null the assignment is skipped, so the property holds whatever a
            // new Scheme gives it, not a value from the row.
            int parentIDIndex = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(parentIDIndex))
			field.ParentID = reader.GetInt32(parentIDIndex);
     
            int variationIndex = reader.GetOrdinal("Variation");
            if (!reader.IsDBNull(variationIndex))
			field.Variation = reader.GetInt32(variationIndex);
     
            int costCodeIndex = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(costCodeIndex))
			field.CostCode = reader.GetString(costCodeIndex);
     
            int digestCodeIndex = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(digestCodeIndex))
			field.DigestCode = reader.GetString(digestCodeIndex);
     
            int labelAbbrIndex = reader.GetOrdinal("LabelAbbr");
            if (!reader.IsDBNull(labelAbbrIndex))
			field.LabelAbbr = reader.GetString(labelAbbrIndex);
     
            int costItemIDIndex = reader.GetOrdinal("CostItemID");
            if (!reader.IsDBNull(costItemIDIndex))
			field.CostItemID = reader.GetInt32(costItemIDIndex);
     
			// StandardRevNo and VersionNo are read as strings, not numbers, so their column types
			// must be character types.
			int standardRevNoIndex = reader.GetOrdinal("StandardRevNo");
            if (!reader.IsDBNull(standardRevNoIndex))
			field.StandardRevNo = reader.GetString(standardRevNoIndex);
     
            int versionNoIndex = reader.GetOrdinal("VersionNo");
            if (!reader.IsDBNull(versionNoIndex))
			field.VersionNo = reader.GetString(versionNoIndex);
     
            int versionStatusIndex = reader.GetOrdinal("VersionStatus");
            if (!reader.IsDBNull(versionStatusIndex))
			field.VersionStatus = reader.GetString(versionStatusIndex);
     
            // ETV and HTV are integers whose units are separate string columns; each is checked
            // for null on its own, so a row can produce a value with no unit or a unit with no
            // value.
            int eTVIndex = reader.GetOrdinal("ETV");
            if (!reader.IsDBNull(eTVIndex))
			field.ETV = reader.GetInt32(eTVIndex);
     
            int eTVUnitIndex = reader.GetOrdinal("ETVUnit");
            if (!reader.IsDBNull(eTVUnitIndex))
			field.ETVUnit = reader.GetString(eTVUnitIndex);
     
            int hTVIndex = reader.GetOrdinal("HTV");
            if (!reader.IsDBNull(hTVIndex))
			field.HTV = reader.GetInt32(hTVIndex);
     
            int hTVUnitIndex = reader.GetOrdinal("HTVUnit");
            if (!reader.IsDBNull(hTVUnitIndex))
			field.HTVUnit = reader.GetString(hTVUnitIndex);
     
            int labSectionIDIndex = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(labSectionIDIndex))
			field.LabSectionID = reader.GetInt32(labSectionIDIndex);
     
            int schemeDescriptionIndex = reader.GetOrdinal("SchemeDescription");
            if (!reader.IsDBNull(schemeDescriptionIndex))
			field.SchemeDescription = reader.GetString(schemeDescriptionIndex);
     
            int reportedNameIndex = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(reportedNameIndex))
			field.ReportedName = reader.GetString(reportedNameIndex);
     
			// ExternalSystemID is read with GetString, unlike the other ID columns here, which use
			// GetInt32.
			int externalSystemIDIndex = reader.GetOrdinal("ExternalSystemID");
            if (!reader.IsDBNull(externalSystemIDIndex))
			field.ExternalSystemID = reader.GetString(externalSystemIDIndex);

            // Returns a new Scheme on every call; no instance is reused across rows.
            return field;
        }

        #endregion
    }
}
