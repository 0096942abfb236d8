/*
 * Turns the current row of a data reader into a new Spec entity, one column at a time. Each column
 * is looked up by name, so the column order of the result set does not matter, but every named
 * column must be present. A column holding database NULL is skipped, which leaves that property at
 * whatever value a new Spec starts with. The reader must already be on a row; this factory neither
 * advances nor closes it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the domain object factory contract for Spec, so code that runs a query can hand
    /// each row to Construct.
    /// </summary>
    internal class GetAllFromSpecFactory :
        IDomainObjectFactory<BusinessEntities.Spec>
    {
        /// <summary>
        /// Builds one Spec from the reader's current row only, reading by column name and never
        /// calling Read.
        /// </summary>
        public BusinessEntities.Spec Construct(IDataReader reader)
        {
            var spec = new BusinessEntities.Spec();

            // GetOrdinal throws IndexOutOfRangeException when the result set has no column of this
            // name, so a renamed or dropped column in the query breaks every call here.
            Int32 SpecIDColumnIndex = reader.GetOrdinal("SpecID");
            // The IsDBNull test must come before the typed getter, because getters such as
            // GetInt32 do not return NULL values.
            if (!reader.IsDBNull(SpecIDColumnIndex))
            {
                spec.SpecID = reader.GetInt32(SpecIDColumnIndex);
            }

            Int32 VersionNoColumnIndex = reader.GetOrdinal("VersionNo");
            if (!reader.IsDBNull(VersionNoColumnIndex))
            {
                // VersionNo is read with GetString, so the column must hold text rather than a
                // number.
                spec.VersionNo = reader.GetString(VersionNoColumnIndex);
            }

            Int32 SpecNameColumnIndex = reader.GetOrdinal("SpecName");
            if (!reader.IsDBNull(SpecNameColumnIndex))
            {
                spec.SpecName = reader.GetString(SpecNameColumnIndex);
            }

            Int32 SpecDescriptionColumnIndex = reader.GetOrdinal("SpecDescription");
            if (!reader.IsDBNull(SpecDescriptionColumnIndex))
            {
                spec.SpecDescription = reader.GetString(SpecDescriptionColumnIndex);
            }

            Int32 StatusIDColumnIndex = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(StatusIDColumnIndex))
            {
                spec.StatusID = reader.GetInt32(StatusIDColumnIndex);
            }

            Int32 ParentSpecIDColumnIndex = reader.GetOrdinal("ParentSpecID");
            if (!reader.IsDBNull(ParentSpecIDColumnIndex))
            {
                spec.ParentSpecID = reader.GetInt32(ParentSpecIDColumnIndex);
            }

            Int32 SourceColumnIndex = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(SourceColumnIndex))
            {
                spec.Source = reader.GetString(SourceColumnIndex);
            }

            Int32 ApprovedByColumnIndex = reader.GetOrdinal("ApprovedBy");
            if (!reader.IsDBNull(ApprovedByColumnIndex))
            {
                spec.ApprovedBy = reader.GetString(ApprovedByColumnIndex);
            }

            Int32 ApprovedOnColumnIndex = reader.GetOrdinal("ApprovedOn");
            if (!reader.IsDBNull(ApprovedOnColumnIndex))
            {
                // ApprovedOn, CreatedOn and LastUpdatedOn are read with GetDateTime, so those
                // columns must hold date and time values.
                spec.ApprovedOn = reader.GetDateTime(ApprovedOnColumnIndex);
            }

            Int32 FlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsColumnIndex))
            {
                spec.Flags = reader.GetInt32(FlagsColumnIndex);
            }

            Int32 CreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByColumnIndex))
            {
                spec.CreatedBy = reader.GetString(CreatedByColumnIndex);
            }

            Int32 CreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnColumnIndex))
            {
                spec.CreatedOn = reader.GetDateTime(CreatedOnColumnIndex);
            }

            Int32 LastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByColumnIndex))
            {
                spec.LastUpdatedBy = reader.GetString(LastUpdatedByColumnIndex);
            }

            Int32 LastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnColumnIndex))
            {
                spec.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnColumnIndex);
            }

            Int32 LocationIDColumnIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDColumnIndex))
            {
                spec.LocationID = reader.GetInt32(LocationIDColumnIndex);
            }

            Int32 DivisionIDColumnIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDColumnIndex))
            {
                // DivisionID is the only column read with GetInt16, so it must be a 16-bit integer
                // column, unlike the other IDs, which are read as 32-bit.
                spec.DivisionID = reader.GetInt16(DivisionIDColumnIndex);
            }

            // Properties whose columns were NULL were never assigned, so the caller sees their
            // initial values.
            return spec;
        }
    }
}
