/*
 * Turns one row of a result set into a new SpecElement by copying seventeen named columns onto
 * properties of the same name. Construct reads only the reader's current row and never calls Read,
 * so the caller must advance the reader and call Construct once per row. Each column is found by
 * name, checked for DBNull, then read with a typed getter. A NULL column is skipped, so that
 * property keeps whatever value new SpecElement() gave it.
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
    /// Has no fields and keeps no state between calls, so one instance can build any number of
    /// rows.
    /// </summary>
    class GetAllFromSpecElementFactory : IDomainObjectFactory<SpecElement>
        {
            #region IDomainObjectFactory<SpecElement> Members

            /// <summary>
            /// Every call creates and returns its own SpecElement, so objects built from different
            /// rows never share state.
            /// </summary>
            public SpecElement Construct(IDataReader reader)
            {
                SpecElement specElement = new SpecElement();

                // The column is looked up by name, so the order of columns in the result set
                // doesn't matter. A missing column makes GetOrdinal throw, and the row fails as a
                // whole rather than yielding a partly filled object.
                int indexSpecElementID = reader.GetOrdinal("SpecElementID");
                // The check comes before the read because typed getters such as GetInt32 do not
                // turn a database NULL into a default value.
                if (!reader.IsDBNull(indexSpecElementID))
                {
                    specElement.SpecElementID = reader.GetInt32(indexSpecElementID);
                }

                int indexSpecID = reader.GetOrdinal("SpecID");
                if (!reader.IsDBNull(indexSpecID))
                {
                    // Unlike the other ID columns, SpecID is read with GetInt64, so this column is
                    // expected to hold a 64-bit integer.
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
                    // String columns go through GetString. An empty string is stored as it is;
                    // only NULL is skipped.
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
                    // Flags is read as a plain 32-bit integer, and no meaning is given to its bits
                    // here.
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
                    // CreatedOn and LastUpdatedOn use GetDateTime, so the query must return these
                    // columns as a date type, not as text.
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
                    // This is the last column read. A new SpecElement column needs its own
                    // GetOrdinal, IsDBNull and getter block like these, and the query must return
                    // that column.
                    specElement.ReportFormatPriority = reader.GetInt32(indexReportFormatPriority);
                }

                // Any extra columns the query returns beyond these seventeen are ignored.
                return specElement;
            }

            #endregion
        }
}
