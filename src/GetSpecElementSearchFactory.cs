/*
 * Turns a row of the spec element search result into a SpecElement. It reads an RCount column
 * first and then the seventeen columns the other SpecElement row factories read. Each column is
 * found by name, and a NULL value leaves its property untouched. Construct neither calls Read nor
 * closes the reader, so the caller steps through the rows and calls it once per row.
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
    /// Keeps no fields, so one instance can build every row of a result.
    /// </summary>
    class GetSpecElementSearchFactory : IDomainObjectFactory<SpecElement>
        {
            #region IDomainObjectFactory<SpecElement> Members

            /// <summary>
            /// Returns a newly created SpecElement for each call.
            /// </summary>
            public SpecElement Construct(IDataReader reader)
            {
                SpecElement specElement = new SpecElement();

                // RCount is required in this result shape. A query that omits it makes GetOrdinal
                // throw before any other column is read.
                int indexRCount = reader.GetOrdinal("RCount");
                // RCount is stored only when not NULL, and is read as a 32-bit integer.
                if (!reader.IsDBNull(indexRCount))
                {
                    specElement.RCount = reader.GetInt32(indexRCount);
                }

                // From here on the reads match the other SpecElement row factories, column for
                // column.
                int indexSpecElementID = reader.GetOrdinal("SpecElementID");
                if (!reader.IsDBNull(indexSpecElementID))
                {
                    specElement.SpecElementID = reader.GetInt32(indexSpecElementID);
                }

                int indexSpecID = reader.GetOrdinal("SpecID");
                if (!reader.IsDBNull(indexSpecID))
                {
                    // SpecID is read as a 64-bit integer, while the other IDs use GetInt32.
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
                    // Format and rule text is copied as it is, with no parsing.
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
                    // CreatedOn and LastUpdatedOn must come back as date values, because
                    // GetDateTime does not parse strings.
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
                    // This is the last column read. Columns beyond these eighteen are ignored.
                    specElement.ReportFormatPriority = reader.GetInt32(indexReportFormatPriority);
                }

                // A row with every column NULL still yields an object, with each property left at
                // its constructor default.
                return specElement;
            }

            #endregion
        }
}
