/*
 * Turns each row returned by the ProcessManyMasterConfigMappingXML procedure into a
 * MasterConfigMapping for MasterConfigMappingRepository.ProcessManyMasterConfigMappingXML. It
 * reads eleven named columns: the ten mapping fields plus ActionRequired. Each column is located
 * by name, and a database NULL leaves the matching property unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;

    /// <summary>
    /// Represents the construction of domain objects from data readers.
    /// </summary>
    internal class ProcessManyMasterConfigMappingXMLFactory : IDomainObjectFactory<MasterConfigMapping>
    {
        /// <summary>
        /// Constructs a MasterConfigMapping domain object with the given data reader,
        /// </summary>
        /// <param name="reader">The data reader to use to construct a MasterConfigMapping.</param>
        /// <returns>A MasterConfigMapping domain object.</returns>
        public MasterConfigMapping Construct(IDataReader reader)
        {
            // A new object is created for each row; the caller advances the reader and calls
            // Construct once per row.
            MasterConfigMapping masterConfigMapping = new MasterConfigMapping();
            // GetOrdinal fails if a column is missing, so the procedure's result must include all
            // eleven names, in any order.
            int ordinalSource = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(ordinalSource))
                masterConfigMapping.Source = reader.GetString(ordinalSource);
            int ordinalSourceID = reader.GetOrdinal("SourceID");
            if (!reader.IsDBNull(ordinalSourceID))
                masterConfigMapping.SourceID = reader.GetString(ordinalSourceID);
            int ordinalTarget = reader.GetOrdinal("Target");
            if (!reader.IsDBNull(ordinalTarget))
                masterConfigMapping.Target = reader.GetString(ordinalTarget);
            int ordinalTargetID = reader.GetOrdinal("TargetID");
            if (!reader.IsDBNull(ordinalTargetID))
                masterConfigMapping.TargetID = reader.GetString(ordinalTargetID);
            int ordinalActive = reader.GetOrdinal("Active");
            // Active is read with GetBoolean and Flags with GetInt32, so those columns must come
            // back as bit and int.
            if (!reader.IsDBNull(ordinalActive))
                masterConfigMapping.Active = reader.GetBoolean(ordinalActive);
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
                masterConfigMapping.Flags = reader.GetInt32(ordinalFlags);
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
                masterConfigMapping.CreatedBy = reader.GetString(ordinalCreatedBy);
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
                masterConfigMapping.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
                masterConfigMapping.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
                masterConfigMapping.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            // ActionRequired is read as a string and copied as it is; its value is not checked.
            int ordinalActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinalActionRequired))
                masterConfigMapping.ActionRequired = reader.GetString(ordinalActionRequired);

            // The object is returned even if every column was NULL.
            return masterConfigMapping;
        }
    }
}
