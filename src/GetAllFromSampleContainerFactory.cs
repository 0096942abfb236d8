/*
 * Turns the current row of a data reader into a new SampleContainer by copying seventeen columns,
 * by name, into the matching properties. Construct never calls Read, so the caller must place the
 * reader on a row before each call and runs the loop over rows. Every column is handled the same
 * way: look up its ordinal, skip it when the value is a database NULL, and otherwise read it with
 * the typed getter that matches the property.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for constructing Container instances.
    /// </summary>
    internal class GetAllFromSampleContainerFactory : IDomainObjectFactory<SampleContainer>
    {
        #region IDomainObjectFactory<SampleContainer> implementation

        /// <summary>
        /// Constructs a <see cref="SampleContainer"/> instance.
        /// </summary>
        /// <param name="reader">The <see cref="System.Data.IDataReader"/> instance to be used as a source in constructing
        /// the domain object.</param>
        /// <returns>The constructed <see cref="SampleContainer"/> instance.</returns>
        public SampleContainer Construct(IDataReader reader)
        {
            // Because each row starts from a fresh instance, a NULL column leaves its property at
            // the default SampleContainer gives it, never at a value from an earlier row.
            SampleContainer sampleContainer = new SampleContainer();

            #region mapping

            // Ordinals are looked up by name on every call, so column order in the result does not
            // matter. However, every one of these column names must be present, or the lookup
            // fails before any object is returned.
            int sampleContainerIDOrdinal = reader.GetOrdinal("SampleContainerID");

            // The NULL check must come before the typed read, because typed getters such as
            // GetInt64 cannot represent a database NULL.
            if (!reader.IsDBNull(sampleContainerIDOrdinal))
            {
                // GetInt64 expects a 64-bit integer column. The two IDs here are read as Int64,
                // while the other ID columns below use GetInt32, so a type change in the result
                // must be matched by a change of getter.
                sampleContainer.SampleContainerID = reader.GetInt64(sampleContainerIDOrdinal);
            }

            int sampleIDOrdinal = reader.GetOrdinal("SampleID");

            if (!reader.IsDBNull(sampleIDOrdinal))
            {
                sampleContainer.SampleID = reader.GetInt64(sampleIDOrdinal);
            }

            int containerTypeIDOrdinal = reader.GetOrdinal("ContainerTypeID");

            if (!reader.IsDBNull(containerTypeIDOrdinal))
            {
                sampleContainer.ContainerTypeID = reader.GetInt32(containerTypeIDOrdinal);
            }

            int descriptionOrdinal = reader.GetOrdinal("Description");

            if (!reader.IsDBNull(descriptionOrdinal))
            {
                sampleContainer.Description = reader.GetString(descriptionOrdinal);
            }

            int statusIDOrdinal = reader.GetOrdinal("StatusID");

            if (!reader.IsDBNull(statusIDOrdinal))
            {
                sampleContainer.StatusID = reader.GetInt32(statusIDOrdinal);
            }

            int storageItemIDOrdinal = reader.GetOrdinal("StorageItemID");

            if (!reader.IsDBNull(storageItemIDOrdinal))
            {
                sampleContainer.StorageItemID = reader.GetInt32(storageItemIDOrdinal);
            }

            int disposalMethodIDOrdinal = reader.GetOrdinal("DisposalMethodID");

            if (!reader.IsDBNull(disposalMethodIDOrdinal))
            {
                sampleContainer.DisposalMethodID = reader.GetInt32(disposalMethodIDOrdinal);
            }

            int isAllowEarlyDisposalOrdinal = reader.GetOrdinal("IsAllowEarlyDisposal");
            if (!reader.IsDBNull(isAllowEarlyDisposalOrdinal))
            {
                // IsAllowEarlyDisposal is read with GetBoolean, so the column must come back as a
                // boolean value. A NULL leaves the property at its default.
                sampleContainer.IsAllowEarlyDisposal = reader.GetBoolean(isAllowEarlyDisposalOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                sampleContainer.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByOrdinal))
            {
                sampleContainer.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                sampleContainer.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                sampleContainer.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsOrdinal))
            {
                sampleContainer.Flags = reader.GetInt32(flagsOrdinal);
            }

            int qtyOrdinal = reader.GetOrdinal("Qty");

            if (!reader.IsDBNull(qtyOrdinal))
            {
                sampleContainer.Qty = reader.GetInt32(qtyOrdinal);
            }

            int qtyUnitOrdinal = reader.GetOrdinal("QtyUnit");

            if (!reader.IsDBNull(qtyUnitOrdinal))
            {
                sampleContainer.QtyUnit = reader.GetInt32(qtyUnitOrdinal);
            }

            int capacityOrdinal = reader.GetOrdinal("Capacity");

            if (!reader.IsDBNull(capacityOrdinal))
            {
                // Capacity is the only column read with GetDecimal. Qty, QtyUnit and CapacityUnit
                // are all read as 32-bit integers.
                sampleContainer.Capacity = reader.GetDecimal(capacityOrdinal);
            }

            int capacityUnitOrdinal = reader.GetOrdinal("CapacityUnit");

            if (!reader.IsDBNull(capacityUnitOrdinal))
            {
                sampleContainer.CapacityUnit = reader.GetInt32(capacityUnitOrdinal);
            }

            #endregion

            // Only properties whose columns held a value have been set. For example, a row with
            // Qty 3 and Capacity NULL yields Qty 3 and leaves Capacity at its default.
            return sampleContainer;
        }

        #endregion
    }
}
