/*
 * Builds a Hazard from each row returned by the ProcessManyHazardXML procedure. Columns are looked
 * up by name and copied only when they are not database null, so null columns leave the property
 * as a new Hazard has it. Besides the columns that the insert and update factories send, it reads
 * ActionRequired, which HazardRepository.ProcessManyHazardXML hands back to callers on each
 * Hazard.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;

    internal class ProcessManyHazardXMLFactory : IDomainObjectFactory<Hazard>
    {
        public Hazard Construct(IDataReader reader)
        {
            Hazard hazard = new Hazard();

            int ordinal = reader.GetOrdinal("HazardID");
            if (!reader.IsDBNull(ordinal))
            {
                // HazardID is read as Int32 and DivisionID below as Int16, matching the parameter
                // types in the insert and update commands.
                hazard.HazardID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("HazardName");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.HazardName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("HazardDescription");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.HazardDescription = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // DivisionID is assigned the short directly, and a null column leaves it at its
                // initial value.
                hazard.DivisionID = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("Category");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.Category = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("HazardImage");
            if (!reader.IsDBNull(ordinal))
            {
                // The image is read untyped with GetValue and cast to byte[]. The IsDBNull test
                // above rules out DBNull, which the cast could not convert.
                hazard.HazardImage = (reader.GetValue(ordinal) == null) ? null : ((byte[])reader.GetValue(ordinal));
            }

            ordinal = reader.GetOrdinal("RegulationCode");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.RegulationCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("AdditionalTag");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.AdditionalTag = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                // A null Active column leaves the property at its initial value instead of false
                // being read.
                hazard.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.Flags = new int?(reader.GetInt32(ordinal));
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.CreatedOn = new DateTime?(reader.GetDateTime(ordinal));
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal));
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.LastUpdatedBy = reader.GetString(ordinal);
            }

            // ActionRequired must be in the result set, otherwise GetOrdinal throws after every
            // other field has already been filled.
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal))
            {
                hazard.ActionRequired = reader.GetString(ordinal);
            }
            return hazard;
        }
    }
}
