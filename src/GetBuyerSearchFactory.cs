/*
 * Turns one row of the paged buyer search into a Buyer. Along with the ten buyer columns it copies
 * the row's RCount value onto the Buyer. Each column is found by name, and a NULL leaves its
 * property unset.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetBuyerSearchFactory : IDomainObjectFactory<Buyer>
    {
        public Buyer Construct(IDataReader reader)
        {
            Buyer buyer = new Buyer();
            // RCount is read first and is required: if the search procedure stops returning it,
            // GetOrdinal throws IndexOutOfRangeException on every row.
            int rCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountIndex))
            {
                buyer.RCount = reader.GetInt32(rCountIndex);
            }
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
            // The NULL check comes before each typed getter because GetInt32, GetBoolean,
            // GetString and GetDateTime throw on a NULL column instead of returning a default.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            {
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
