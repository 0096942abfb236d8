/*
 * Builds a Spec from the current row of a data reader by copying seventeen named columns into the
 * matching properties and skipping any that are NULL. It reads the sixteen fields that
 * SpecUpdateFactory sends as parameters plus GradeID, and unlike the other factories here it is
 * public. The caller advances the reader, and each Construct call handles one row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class UpdateManySpecsFactory : IDomainObjectFactory<Spec>
    {
        #region IDomainObjectFactory<Spec> Members

        public Spec Construct(IDataReader reader)
        {
            Spec spec = new Spec();

            // Columns are found by name, so their order in the result set is free. All seventeen
            // names must exist, or GetOrdinal throws, even for columns that are always NULL.
            int specIDOrdinal = reader.GetOrdinal("SpecID");
            // A NULL column leaves the property at the value the Spec constructor gave it. For
            // example, a row with ApprovedOn NULL and ApprovedBy set returns a Spec whose
            // ApprovedBy is filled and whose ApprovedOn is untouched.
            if (!reader.IsDBNull(specIDOrdinal))
            {
                spec.SpecID = reader.GetInt32(specIDOrdinal);
            }

            int versionNoOrdinal = reader.GetOrdinal("VersionNo");
            if (!reader.IsDBNull(versionNoOrdinal))
            {
                spec.VersionNo = reader.GetString(versionNoOrdinal);
            }

            int specNameOrdinal = reader.GetOrdinal("SpecName");
            if (!reader.IsDBNull(specNameOrdinal))
            {
                spec.SpecName = reader.GetString(specNameOrdinal);
            }

            int specDescriptionOrdinal = reader.GetOrdinal("SpecDescription");
            if (!reader.IsDBNull(specDescriptionOrdinal))
            {
                spec.SpecDescription = reader.GetString(specDescriptionOrdinal);
            }

            int statusIDOrdinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(statusIDOrdinal))
            {
                spec.StatusID = reader.GetInt32(statusIDOrdinal);
            }

            int parentSpecIDOrdinal = reader.GetOrdinal("ParentSpecID");
            if (!reader.IsDBNull(parentSpecIDOrdinal))
            {
                spec.ParentSpecID = reader.GetInt32(parentSpecIDOrdinal);
            }

            int sourceOrdinal = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(sourceOrdinal))
            {
                spec.Source = reader.GetString(sourceOrdinal);
            }

            int approvedByOrdinal = reader.GetOrdinal("ApprovedBy");
            if (!reader.IsDBNull(approvedByOrdinal))
            {
                spec.ApprovedBy = reader.GetString(approvedByOrdinal);
            }

            int approvedOnOrdinal = reader.GetOrdinal("ApprovedOn");
            if (!reader.IsDBNull(approvedOnOrdinal))
            {
                spec.ApprovedOn = reader.GetDateTime(approvedOnOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                spec.Flags = reader.GetInt32(flagsOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                spec.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                spec.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                spec.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                spec.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                spec.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            // DivisionID is read with GetInt16, so the column must hold a 16-bit integer, matching
            // the Int16 type used for divisionID on update.
            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
            {
                spec.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }

            // GradeID is the one column with no counterpart among SpecUpdateFactory's parameters.
            // It is read as a 32-bit integer, like every ID column here except DivisionID.
            int gradeIDOrdinal = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(gradeIDOrdinal))
            {
                spec.GradeID = reader.GetInt32(gradeIDOrdinal);
            }

            // The Spec is returned whether or not any column held data, so an all-NULL row yields
            // an object holding only constructor values.
            return spec;
        }

        #endregion
    }
}
