/*
 * Maps one data row to a new SpecElement, using the same seventeen columns and the same rule as
 * the other SpecElement row factories: look up by name, skip NULL, read with a typed getter.
 * Construct works on the current row only; the caller must have called Read beforehand and decides
 * how many rows to consume.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without fields, so it cannot be subclassed and holds nothing between calls.
    /// </summary>
    sealed class GetSpecElementBySpecElementIDFactory : IDomainObjectFactory<SpecElement>
    {
        #region IDomainObjectFactory<SpecElement> Members

        /// <summary>
        /// Builds a fresh SpecElement on each call. Calling it twice on the same row gives two
        /// equal but separate objects.
        /// </summary>
        public SpecElement Construct(IDataReader reader)
        {
            SpecElement specElement = new SpecElement();
            // If the result set has no SpecElementID column, GetOrdinal throws and no object is
            // returned.
            int indexSpecElementID = reader.GetOrdinal("SpecElementID");
            // A NULL ID is skipped rather than read, since GetInt32 would not accept it.
            if (!reader.IsDBNull(indexSpecElementID))
            {
                specElement.SpecElementID = reader.GetInt32(indexSpecElementID);
            }

            int indexSpecID = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(indexSpecID))
            {
                // SpecID is the one key read as a 64-bit integer. Every other numeric column here
                // is read with GetInt32.
                specElement.SpecID = reader.GetInt64(indexSpecID);
            }

            int indexSpecElementName = reader.GetOrdinal("SpecElementName");
            if (!reader.IsDBNull(indexSpecElementName))
            {
                specElement.SpecElementName = reader.GetString(indexSpecElementName);
            }

            int indexDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(indexDigestCode))
            {
                specElement.DigestCode = reader.GetString(indexDigestCode);
            }

            int indexElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(indexElementSymbol))
            {
                specElement.ElementSymbol = reader.GetString(indexElementSymbol);
            }

            int indexSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(indexSchemeID))
            {
                specElement.SchemeID = reader.GetInt32(indexSchemeID);
            }

            int indexElementID = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(indexElementID))
            {
                specElement.ElementID = reader.GetInt32(indexElementID);
            }

            int indexDisplayOrder = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(indexDisplayOrder))
            {
                specElement.DisplayOrder = reader.GetInt32(indexDisplayOrder);
            }

            int indexDisplayFormat = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(indexDisplayFormat))
            {
                // DisplayFormat and TransformationRule are copied as raw strings and are not
                // parsed or checked here.
                specElement.DisplayFormat = reader.GetString(indexDisplayFormat);
            }

            int indexTransformationRule = reader.GetOrdinal("TransformationRule");
            if (!reader.IsDBNull(indexTransformationRule))
            {
                specElement.TransformationRule = reader.GetString(indexTransformationRule);
            }

            int indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                specElement.Flags = reader.GetInt32(indexFlags);
            }

            int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                specElement.CreatedBy = reader.GetString(indexCreatedBy);
            }

            int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                // Both audit dates come from GetDateTime, so a column holding text would fail
                // instead of being parsed.
                specElement.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }

            int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                specElement.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }

            int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                specElement.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }

            int indexReportFormat = reader.GetOrdinal("ReportFormat");
            if (!reader.IsDBNull(indexReportFormat))
            {
                specElement.ReportFormat = reader.GetString(indexReportFormat);
            }

            int indexReportFormatPriority = reader.GetOrdinal("ReportFormatPriority");
            if (!reader.IsDBNull(indexReportFormatPriority))
            {
                // This is the final column. A new SpecElement field needs another lookup, NULL
                // check and read in this pattern.
                specElement.ReportFormatPriority = reader.GetInt32(indexReportFormatPriority);
            }

            return specElement;
        }

        #endregion
    }
}
