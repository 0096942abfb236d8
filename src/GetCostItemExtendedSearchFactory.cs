/*
 * Maps one row of a search result into a CostItemExtended, using the same name lookup, NULL skip
 * and typed read as the other reader factories, plus an extra RCount column that is read first.
 * Because every column is found with GetOrdinal, the row must expose RCount and all eighteen
 * entity columns, and a missing one throws before anything is returned. Only the current row is
 * read; advancing and closing the reader stay with the caller. The search criteria are carried by
 * GetCostItemExtendedSearchIdentity and turned into command parameters by
 * GetCostItemExtendedSearchSelectionFactory.
 */
using System;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory that supplies Database reader-to-CostItemExtended business entity factory.
    /// </summary>
    class GetCostItemExtendedSearchFactory : IDomainObjectFactory<CostItemExtended>
    {
        /// <summary>
        /// Constructs a CostItemExtended object from the supplied Database reader.
        /// </summary>
        /// <param name="reader">The Database reader that provides the object data.</param>
        /// <returns>A CostItemExtended built from the Database reader data.</returns>
        public CostItemExtended Construct(IDataReader reader)
        {
            // A fresh entity per row, so a NULL in one row cannot carry over a value from the
            // previous row.
            CostItemExtended attributes = new CostItemExtended();

            // RCount is read per row like any other column. This factory neither computes nor
            // checks it; it only copies the Int32 value onto the entity.
            int rCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountIndex))
            {
                // For a row whose RCount is 42, every entity built from that row gets RCount = 42.
                // A NULL RCount skips this line and leaves the property at its default.
                attributes.RCount = reader.GetInt32(rCountIndex);
            }

            // From here on, the columns and getters are the same eighteen as in
            // GetAllFromCostItemExtendedFactory, so a change to the entity's columns must be
            // repeated here.
            int costItemExtendedIDIndex = reader.GetOrdinal("CostItemExtendedID");
            if (!reader.IsDBNull(costItemExtendedIDIndex))
            {
                attributes.CostItemExtendedID = reader.GetInt32(costItemExtendedIDIndex);
            }

            int costCodeIndex = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(costCodeIndex))
            {
                attributes.CostCode = reader.GetString(costCodeIndex);
            }

            int belongsToIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToIndex))
            {
                attributes.BelongsTo = reader.GetString(belongsToIndex);
            }

            int recordIDIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDIndex))
            {
                attributes.RecordID = reader.GetString(recordIDIndex);
            }

            int costDescIndex = reader.GetOrdinal("CostDesc");
            if (!reader.IsDBNull(costDescIndex))
            {
                attributes.CostDesc = reader.GetString(costDescIndex);
            }

            int fromQtyIndex = reader.GetOrdinal("FromQty");
            if (!reader.IsDBNull(fromQtyIndex))
            {
                attributes.FromQty = reader.GetDecimal(fromQtyIndex);
            }

            int toQtyIndex = reader.GetOrdinal("ToQty");
            if (!reader.IsDBNull(toQtyIndex))
            {
                attributes.ToQty = reader.GetDecimal(toQtyIndex);
            }

            int costAmountIndex = reader.GetOrdinal("CostAmount");
            if (!reader.IsDBNull(costAmountIndex))
            {
                attributes.CostAmount = reader.GetDecimal(costAmountIndex);
            }

            int portionSizeIndex = reader.GetOrdinal("PortionSize");
            if (!reader.IsDBNull(portionSizeIndex))
            {
                attributes.PortionSize = reader.GetDecimal(portionSizeIndex);
            }

            int minCostAmountIndex = reader.GetOrdinal("MinCostAmount");
            if (!reader.IsDBNull(minCostAmountIndex))
            {
                attributes.MinCostAmount = reader.GetDecimal(minCostAmountIndex);
            }

            int maxCostAmountIndex = reader.GetOrdinal("MaxCostAmount");
            if (!reader.IsDBNull(maxCostAmountIndex))
            {
                attributes.MaxCostAmount = reader.GetDecimal(maxCostAmountIndex);
            }

            // GetInt32 requires this column to hold a 32-bit integer value, matching the
            // DbType.Int32 used when the field is written by the update factory.
            int priceByValueUnitIndex = reader.GetOrdinal("PriceByValueUnit");
            if (!reader.IsDBNull(priceByValueUnitIndex))
            {
                attributes.PriceByValueUnit = reader.GetInt32(priceByValueUnitIndex);
            }

            int sequenceIndex = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(sequenceIndex))
            {
                attributes.Sequence = reader.GetInt32(sequenceIndex);
            }

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                attributes.Flags = reader.GetInt32(flagsIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                attributes.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                attributes.CreatedBy = reader.GetString(createdByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                attributes.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                attributes.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            // Returns the populated entity, including RCount, which the plain getters in the other
            // reader factories never set.
            return attributes;
        }
    }
}
