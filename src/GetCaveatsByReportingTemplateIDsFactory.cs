/*
 * Builds a Caveat entity from the current row returned when caveats are fetched for reporting
 * templates. Columns are found by name and each is read only when it is not DBNull, so null
 * columns leave the new entity's defaults in place. Besides the usual caveat and audit columns it
 * reads ReportingTemplateID, so each row yields one caveat paired with one template key. Advancing
 * and closing the reader are the caller's job.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCaveatsByReportingTemplateIDsFactory : IDomainObjectFactory<Caveat>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Populates a <see cref="Caveat"/> entity
        /// from a SqlDataReader.
        /// </summary>
        /// <param name="reader">The SqlDataReader.</param>
        /// <returns>The entity.</returns>
        public Caveat Construct(IDataReader reader)
        {
            Caveat item = new Caveat();

            // A result set lacking any of the named columns makes GetOrdinal throw, so the
            // procedure must return every column below even when its value is null.
            int ordinal = reader.GetOrdinal("CaveatID");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatCode");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatDescription");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatDescription = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatText");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatText = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // DivisionID uses GetInt16, and so does Sequence below, so both columns have to be
                // 16-bit integers for these reads to succeed.
                item.DivisionID = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                item.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatType");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatSubType");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatSubType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                item.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(ordinal))
            {
                item.Sequence = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                item.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // CreatedOn and LastUpdatedOn are taken as the DateTime values stored; no
                // time-zone conversion happens here.
                item.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportingTemplateID");
            if (!reader.IsDBNull(ordinal))
            {
                // ReportingTemplateID is read as a 32-bit integer, and among the Caveat factories
                // here this is the only one that sets this property.
                item.ReportingTemplateID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JSONData");
            if (!reader.IsDBNull(ordinal))
            {
                // JSONData is kept as raw text on the entity; it is not parsed here.
                item.JSONData = reader.GetString(ordinal);
            }

            return item;
        }

        #endregion
    }
}
