/*
 * Builds a CostItem from one row of the search result set. It reads the same twenty entity columns
 * as the other reader factories plus RCount. The columns are listed in a different order, which
 * does not matter because each one is found by name.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCostItemSearchFactory : IDomainObjectFactory<CostItem>
    {
        /// <summary>
        /// RCount is looked up first; a result set without that column makes GetOrdinal throw
        /// before any field is read.
        /// </summary>
        public CostItem Construct(IDataReader reader)
        {
			var domainObject = new CostItem();
			int rCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCount))
			{
				// RCount is stored on every CostItem built, taken from that item's own row.
				domainObject.RCount = reader.GetInt32(rCount);
			}
			int costItemID = reader.GetOrdinal("CostItemID");
			if (!reader.IsDBNull(costItemID))
			{
				domainObject.CostItemID = reader.GetInt32(costItemID);
			}
			int locationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationID))
			{
				domainObject.LocationID = reader.GetInt32(locationID);
			}
			int costItemCategoryID = reader.GetOrdinal("CostItemCategoryID");
			if (!reader.IsDBNull(costItemCategoryID))
			{
				domainObject.CostItemCategoryID = reader.GetInt32(costItemCategoryID);
			}
			int costItemUnitID = reader.GetOrdinal("CostItemUnitID");
			if (!reader.IsDBNull(costItemUnitID))
			{
				domainObject.CostItemUnitID = reader.GetInt32(costItemUnitID);
			}
			int costCode = reader.GetOrdinal("CostCode");
			if (!reader.IsDBNull(costCode))
			{
				domainObject.CostCode = reader.GetString(costCode);
			}
			int costDesc = reader.GetOrdinal("CostDesc");
			if (!reader.IsDBNull(costDesc))
			{
				domainObject.CostDesc = reader.GetString(costDesc);
			}
			int costAmount = reader.GetOrdinal("CostAmount");
			if (!reader.IsDBNull(costAmount))
			{
				// GetDecimal requires a decimal-compatible CostAmount column; another type throws
				// instead of converting.
				domainObject.CostAmount = reader.GetDecimal(costAmount);
			}
			int objectVal = reader.GetOrdinal("ObjectVal");
			if (!reader.IsDBNull(objectVal))
			{
				domainObject.ObjectVal = reader.GetString(objectVal);
			}
			int objectType = reader.GetOrdinal("ObjectType");
			if (!reader.IsDBNull(objectType))
			{
				domainObject.ObjectType = reader.GetString(objectType);
			}
			int objectKey = reader.GetOrdinal("ObjectKey");
			if (!reader.IsDBNull(objectKey))
			{
				domainObject.ObjectKey = reader.GetString(objectKey);
			}
			int active = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(active))
			{
				// Active is read with GetBoolean, so the column must be a bit/boolean type; DBNull
				// leaves the constructor default.
				domainObject.Active = reader.GetBoolean(active);
			}
			int createdOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOn))
			{
				domainObject.CreatedOn = reader.GetDateTime(createdOn);
			}
			int createdBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdBy))
			{
				domainObject.CreatedBy = reader.GetString(createdBy);
			}
			int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOn))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
			}
			int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedBy))
			{
				domainObject.LastUpdatedBy = reader.GetString(lastUpdatedBy);
			}
			int flags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flags))
			{
				// Flags is read as Int32, the same type the search filter sends for its flags
				// parameter.
				domainObject.Flags = reader.GetInt32(flags);
			}
			int flexItemNo = reader.GetOrdinal("FlexItemNo");
			if (!reader.IsDBNull(flexItemNo))
			{
				domainObject.FlexItemNo = reader.GetString(flexItemNo);
			}
			int additionalDesc = reader.GetOrdinal("AdditionalDesc");
			if (!reader.IsDBNull(additionalDesc))
			{
				domainObject.AdditionalDesc = reader.GetString(additionalDesc);
			}
			int quoteDesc = reader.GetOrdinal("QuoteDesc");
			if (!reader.IsDBNull(quoteDesc))
			{
				domainObject.QuoteDesc = reader.GetString(quoteDesc);
			}
			int quoteAdditionalDesc = reader.GetOrdinal("QuoteAdditionalDesc");
			if (!reader.IsDBNull(quoteAdditionalDesc))
			{
				domainObject.QuoteAdditionalDesc = reader.GetString(quoteAdditionalDesc);
			}
			return domainObject;
        }
    }
}
