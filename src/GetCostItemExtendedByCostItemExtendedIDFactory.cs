/*
 * Builds one CostItemExtended from the reader's current row using the same column-by-column steps
 * as GetAllFromCostItemExtendedFactory: find the ordinal by name, skip NULLs, and read with a
 * getter typed to the property. The eighteen column names and their getters are identical in both
 * classes, so any change to the result set's columns has to be made in both places. It keeps no
 * state and never moves the reader.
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
    /// Summary description for GetCostItemExtendedByCostItemExtendedIDFactory.
    /// </summary>
	
    sealed class GetCostItemExtendedByCostItemExtendedIDFactory : IDomainObjectFactory<CostItemExtended>
	{
        
		/// <summary>
		/// Reads only the row the reader is already positioned on. The caller must have called Read
		/// and got true, since otherwise there is no current row to read from.
		/// </summary>
		public CostItemExtended Construct(IDataReader reader)
		{
            // Created before any column is read, so properties for NULL columns keep whatever the
            // CostItemExtended constructor gives them.
            CostItemExtended attributes = new CostItemExtended();
    			
            // A missing column throws here even if its value would have been NULL. Only a present
            // column holding NULL is handled by the test below.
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
                // For a row with FromQty 2.5, the property becomes 2.5m. For a NULL FromQty this
                // assignment is skipped and the property keeps its constructed value.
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

            int priceByValueUnitIndex = reader.GetOrdinal("PriceByValueUnit");
            if (!reader.IsDBNull(priceByValueUnitIndex))
            {
                // PriceByValueUnit, Sequence and Flags use GetInt32, the same Int32 type the
                // update factory declares when sending these fields back.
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

            // The built entity is returned to the caller; nothing here caches or reuses it.
            return attributes;
		}
	}
}
