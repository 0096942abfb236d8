/*
 * Turns one result row of the all-buyers query into a Buyer. Columns are read by name, and a value
 * is copied only when its column is not NULL, so a NULL leaves the property as a new Buyer holds
 * it. Construct does not advance the reader, so the caller must position it on a row first.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromBuyerFactory : IDomainObjectFactory<Buyer>
    {
        public Buyer Construct(IDataReader reader)
        {
            Buyer buyer = new Buyer();
            // Ordinals are looked up by column name, so column order in the result set does not
            // matter, but a missing column makes GetOrdinal throw IndexOutOfRangeException.
            int buyerIDIndex = reader.GetOrdinal("BuyerID");
            if (!reader.IsDBNull(buyerIDIndex))
            {
                buyer.BuyerID = reader.GetInt32(buyerIDIndex);
            }
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                buyer.LocationID = reader.GetInt32(locationIDIndex);
            }
            int buyerNameIndex = reader.GetOrdinal("BuyerName");
            if (!reader.IsDBNull(buyerNameIndex))
            {
                buyer.BuyerName = reader.GetString(buyerNameIndex);
            }
            int buyerDescriptionIndex = reader.GetOrdinal("BuyerDescription");
            if (!reader.IsDBNull(buyerDescriptionIndex))
            {
                buyer.BuyerDescription = reader.GetString(buyerDescriptionIndex);
            }
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            {
                // The typed getters do not convert, so Active must come back as a bit column for
                // GetBoolean and the date columns as datetime values, or InvalidCastException is
                // thrown.
                buyer.Active = reader.GetBoolean(activeIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                buyer.Flags = reader.GetInt32(flagsIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                buyer.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                buyer.CreatedBy = reader.GetString(createdByIndex);
            }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                buyer.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                buyer.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            return buyer;
        }
    }
}
