/*
 * Builds one Scheme entity from the row a data reader is currently positioned on, copying up to 26
 * named columns into matching properties. The caller must already have moved the reader onto a
 * row, because Construct only reads the current record and never calls Read. Each column is found
 * by name, checked for database NULL, then read with a typed getter. A NULL column is skipped, so
 * its property keeps the value the Scheme constructor gave it. The method reads from the reader
 * only and never closes or advances it.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods to map Scheme Entity properties to and from the underlying 
    /// ADO.NET data reader and parameter objects.
    /// </summary>
    internal class GetAllFromSchemeFactory : IDomainObjectFactory<Scheme>
    {
        /// <summary>
        ///    Constructs the domain object.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>Entity object Scheme</returns>
        public Scheme Construct(IDataReader reader)
        {
            // Any property not assigned below keeps its constructor default, so a caller cannot
            // tell a NULL column from a default value.
            var scheme = new Scheme();

            // Looking columns up by name means the result set's column order does not matter, but
            // every one of these 26 names must be present, since GetOrdinal throws for an unknown
            // column.
            int iActive = reader.GetOrdinal("Active");
            // The guard is needed because typed getters such as GetBoolean throw on a database
            // NULL instead of returning a default.
            if (!reader.IsDBNull(iActive))
            {
                // GetBoolean does not convert, so with SqlClient this column must come back as
                // bit, not as an integer 0 or 1.
                scheme.Active = reader.GetBoolean(iActive);
            }

            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                scheme.CreatedBy = reader.GetString(iCreatedBy);
            }

            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                scheme.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                scheme.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }

            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                scheme.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }

            int iLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iLocationID))
            {
                // Example: a row with LocationID = 7 sets LocationID to 7, while a NULL LocationID
                // leaves it at whatever the new Scheme already held.
                scheme.LocationID = reader.GetInt32(iLocationID);
            }

            int iSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(iSchemeID))
            {
                scheme.SchemeID = reader.GetInt32(iSchemeID);
            }

            int iSchemeName = reader.GetOrdinal("SchemeName");
            if (!reader.IsDBNull(iSchemeName))
            {
                scheme.SchemeName = reader.GetString(iSchemeName);
            }

            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                // The whole integer bitmask is copied as-is, and no individual flag is interpreted
                // here.
                scheme.Flags = reader.GetInt32(iFlags);
            }

            int iParentID = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(iParentID))
            {
                scheme.ParentID = reader.GetInt32(iParentID);
            }

            int iVariation = reader.GetOrdinal("Variation");
            if (!reader.IsDBNull(iVariation))
            {
                scheme.Variation = reader.GetInt32(iVariation);
            }

            int iCostCode = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(iCostCode))
            {
                scheme.CostCode = reader.GetString(iCostCode);
            }

            int iDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(iDigestCode))
            {
                scheme.DigestCode = reader.GetString(iDigestCode);
            }

            int iLabelAbbr = reader.GetOrdinal("LabelAbbr");
            if (!reader.IsDBNull(iLabelAbbr))
            {
                scheme.LabelAbbr = reader.GetString(iLabelAbbr);
            }

            int iCostItemID = reader.GetOrdinal("CostItemID");
            if (!reader.IsDBNull(iCostItemID))
            {
                scheme.CostItemID = reader.GetInt32(iCostItemID);
            }

            int iStandardRevNo = reader.GetOrdinal("StandardRevNo");
            if (!reader.IsDBNull(iStandardRevNo))
            {
                // StandardRevNo is read as text, so with SqlClient a numeric database column here
                // would cause GetString to throw rather than be converted.
                scheme.StandardRevNo = reader.GetString(iStandardRevNo);
            }

            int iVersionNo = reader.GetOrdinal("VersionNo");
            if (!reader.IsDBNull(iVersionNo))
            {
                // VersionNo and VersionStatus are strings too, so any version comparison is
                // textual unless callers parse them.
                scheme.VersionNo = reader.GetString(iVersionNo);
            }

            int iVersionStatus = reader.GetOrdinal("VersionStatus");
            if (!reader.IsDBNull(iVersionStatus))
            {
                scheme.VersionStatus = reader.GetString(iVersionStatus);
            }

            int iETV = reader.GetOrdinal("ETV");
            if (!reader.IsDBNull(iETV))
            {
                // ETV is read as a whole number, with its unit kept separately in ETVUnit;
                // GetInt32 does not accept a decimal column.
                scheme.ETV = reader.GetInt32(iETV);
            }

            int iETVUnit = reader.GetOrdinal("ETVUnit");
            if (!reader.IsDBNull(iETVUnit))
            {
                scheme.ETVUnit = reader.GetString(iETVUnit);
            }

            int iHTV = reader.GetOrdinal("HTV");
            if (!reader.IsDBNull(iHTV))
            {
                // HTV follows the same pattern as ETV: an integer value here and its unit text in
                // HTVUnit.
                scheme.HTV = reader.GetInt32(iHTV);
            }

            int iHTVUnit = reader.GetOrdinal("HTVUnit");
            if (!reader.IsDBNull(iHTVUnit))
            {
                scheme.HTVUnit = reader.GetString(iHTVUnit);
            }

            int iLabSectionID = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(iLabSectionID))
            {
                scheme.LabSectionID = reader.GetInt32(iLabSectionID);
            }

            int iSchemeDescription = reader.GetOrdinal("SchemeDescription");
            if (!reader.IsDBNull(iSchemeDescription))
            {
                scheme.SchemeDescription = reader.GetString(iSchemeDescription);
            }

            int iReportedName = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(iReportedName))
            {
                scheme.ReportedName = reader.GetString(iReportedName);
            }

            int iExternalSystemID = reader.GetOrdinal("ExternalSystemID");
            if (!reader.IsDBNull(iExternalSystemID))
            {
                // Unlike the other ID columns, ExternalSystemID is read with GetString, so the
                // column must be character data.
                scheme.ExternalSystemID = reader.GetString(iExternalSystemID);
            }

            // A new Scheme is built on every call, and nothing is cached between rows.
            return scheme;
        }
    }
}
