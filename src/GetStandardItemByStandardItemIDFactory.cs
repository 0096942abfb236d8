/*
 * Fills a StandardItem from the reader's current row using eleven columns: the four audit fields
 * plus StandardItemID, StandardOrder, StandardValue, StandardID, CertifiedUnitsID, ElementSymbol
 * and NominalValue. CertifiedValue, MeanValue, StandardDeviation, DigestCode, ElementID and
 * ReportedUnitsID are not read here. Those properties keep the values a new StandardItem starts
 * with. Each column that is read is copied only when it is not NULL.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so the result depends only on the row handed to Construct.
    /// </summary>
    internal sealed class GetStandardItemByStandardItemIDFactory : IDomainObjectFactory<StandardItem>
    {
        #region IDomainObjectFactory<StandardItem> Members
        
        /// <summary>
        /// The reader must already be on a row. Every column named below must be present, or
        /// GetOrdinal fails before the later columns are reached.
        /// </summary>
        public StandardItem Construct (IDataReader reader)
        {
            StandardItem standardItem = new StandardItem();

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
			{
                    standardItem.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
			{
                    standardItem.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
                    standardItem.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
                    standardItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int standardItemIDOrdinal = reader.GetOrdinal("StandardItemID");
            if (!reader.IsDBNull(standardItemIDOrdinal))
			{
                    standardItem.StandardItemID = reader.GetInt32(standardItemIDOrdinal);
			}

			int standardOrderOrdinal = reader.GetOrdinal("StandardOrder");
            if (!reader.IsDBNull(standardOrderOrdinal))
			{
                    standardItem.StandardOrder = reader.GetInt32(standardOrderOrdinal);
			}

			int standardValueOrdinal = reader.GetOrdinal("StandardValue");
            if (!reader.IsDBNull(standardValueOrdinal))
			{
                    standardItem.StandardValue = reader.GetInt32(standardValueOrdinal);
			}

			// Here the column is spelled StandardID, so the result set for this factory must use
			// that name and not StandradID.
			int standardIDOrdinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(standardIDOrdinal))
			{
                    standardItem.StandardID = reader.GetInt32(standardIDOrdinal);
			}
			int CertifiedUnitsIDOrdinal = reader.GetOrdinal("CertifiedUnitsID");
            if (!reader.IsDBNull(CertifiedUnitsIDOrdinal))
			{
                    standardItem.CertifiedUnitsID = reader.GetInt32(CertifiedUnitsIDOrdinal);
			}

			int ElementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ElementSymbolOrdinal))
			{
                    standardItem.ElementSymbol = reader.GetString(ElementSymbolOrdinal);
			}

			// NominalValue is read as a decimal, and it is the last column this factory maps.
			int NominalValueOrdinal = reader.GetOrdinal("NominalValue");
            if (!reader.IsDBNull(NominalValueOrdinal))
			{
                    standardItem.NominalValue = reader.GetDecimal(NominalValueOrdinal);
			}
			// Returns a new item per call; the reader is left on the same row.
			return standardItem;
        }

        #endregion
    }
}
