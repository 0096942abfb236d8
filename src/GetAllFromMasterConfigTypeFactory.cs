/*
 * Turns the current row of a data reader into a new MasterConfigType by copying nine named columns
 * onto the properties of the same name. Each column is found by name and checked for a database
 * NULL. It is then read with the getter for its expected type, so a NULL leaves that property as
 * the new object holds it. The caller owns the reader and must already have it positioned on a
 * row, because Construct neither advances nor closes it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data;

    /// <summary>
    /// Represents the construction of domain objects from data readers.
    /// </summary>
    internal class GetAllFromMasterConfigTypeFactory : IDomainObjectFactory<MasterConfigType>
    {
        /// <summary>
        /// Constructs a MasterConfigType domain object with the given data reader,
        /// </summary>
        /// <param name="reader">The data reader to use to construct a MasterConfigType.</param>
        /// <returns>A MasterConfigType domain object.</returns>
        public MasterConfigType Construct(IDataReader reader)
        {
            // A new object is made on each call, so objects built from different rows never share
            // state.
            MasterConfigType masterConfigType = new MasterConfigType();
            // Ordinals are looked up by name on every call and are not cached. Column order in the
            // result set does not matter, but each name must be present or GetOrdinal fails before
            // any value is read.
            int ordinalMasterConfigTypeID = reader.GetOrdinal("MasterConfigTypeID");

            if (!reader.IsDBNull(ordinalMasterConfigTypeID))
                masterConfigType.MasterConfigTypeID = reader.GetInt32(ordinalMasterConfigTypeID);

            int ordinalName = reader.GetOrdinal("Name");

            if (!reader.IsDBNull(ordinalName))
                masterConfigType.Name = reader.GetString(ordinalName);

            int ordinalDescription = reader.GetOrdinal("Description");

            if (!reader.IsDBNull(ordinalDescription))
                masterConfigType.Description = reader.GetString(ordinalDescription);

            int ordinalActive = reader.GetOrdinal("Active");

            // Typed getters such as GetBoolean and GetInt32 expect the column's own type, for
            // example a bit for Active and an int for Flags.
            if (!reader.IsDBNull(ordinalActive))
                masterConfigType.Active = reader.GetBoolean(ordinalActive);

            int ordinalFlags = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(ordinalFlags))
                masterConfigType.Flags = reader.GetInt32(ordinalFlags);

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(ordinalCreatedBy))
                masterConfigType.CreatedBy = reader.GetString(ordinalCreatedBy);

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(ordinalCreatedOn))
                masterConfigType.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(ordinalLastUpdatedBy))
                masterConfigType.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(ordinalLastUpdatedOn))
                masterConfigType.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            return masterConfigType;
        }
    }
}
