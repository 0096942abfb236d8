/*
 * Turns the current row of a data reader into a CostItem by copying twenty columns, found by name,
 * into the matching properties. Construct only reads the row the reader is on and never calls Read
 * or Close. Moving through rows and disposing the reader are left to the caller.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromCostItemFactory : IDomainObjectFactory<CostItem>
    {
        /// <summary>
        /// Each column is located with GetOrdinal, which throws if the result set lacks that name,
        /// so the procedure must return all twenty columns even when their values are null.
        /// </summary>
        public CostItem Construct(IDataReader reader)
        {
			// A property whose column is DBNull is never assigned and keeps whatever the CostItem
			// constructor gives it.
			var domainObject = new CostItem();
			int active = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(active))
			{
				domainObject.Active = reader.GetBoolean(active);
			}
			int costAmount = reader.GetOrdinal("CostAmount");
			if (!reader.IsDBNull(costAmount))
			{
				// The typed getters do not convert between types: CostAmount must come back as a
				// decimal-compatible column, or GetDecimal throws.
				domainObject.CostAmount = reader.GetDecimal(costAmount);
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
			int costItemCategoryID = reader.GetOrdinal("CostItemCategoryID");
			if (!reader.IsDBNull(costItemCategoryID))
			{
				domainObject.CostItemCategoryID = reader.GetInt32(costItemCategoryID);
			}
			int costItemID = reader.GetOrdinal("CostItemID");
			if (!reader.IsDBNull(costItemID))
			{
				domainObject.CostItemID = reader.GetInt32(costItemID);
			}
			int costItemUnitID = reader.GetOrdinal("CostItemUnitID");
			if (!reader.IsDBNull(costItemUnitID))
			{
				domainObject.CostItemUnitID = reader.GetInt32(costItemUnitID);
			}
			int createdBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdBy))
			{
				domainObject.CreatedBy = reader.GetString(createdBy);
			}
			int createdOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOn))
			{
				// Dates are read with GetDateTime, so CreatedOn and LastUpdatedOn columns must be
				// date/time types.
				domainObject.CreatedOn = reader.GetDateTime(createdOn);
			}
			int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedBy))
			{
				domainObject.LastUpdatedBy = reader.GetString(lastUpdatedBy);
			}
			int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOn))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
			}
			int locationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationID))
			{
				domainObject.LocationID = reader.GetInt32(locationID);
			}
			int objectKey = reader.GetOrdinal("ObjectKey");
			if (!reader.IsDBNull(objectKey))
			{
				domainObject.ObjectKey = reader.GetString(objectKey);
			}
			int objectType = reader.GetOrdinal("ObjectType");
			if (!reader.IsDBNull(objectType))
			{
				domainObject.ObjectType = reader.GetString(objectType);
			}
			int objectVal = reader.GetOrdinal("ObjectVal");
			if (!reader.IsDBNull(objectVal))
			{
				domainObject.ObjectVal = reader.GetString(objectVal);
			}
			int flags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flags))
			{
				// Flags, like the ID columns, is read with GetInt32, so the column must be a
				// 32-bit integer.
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
