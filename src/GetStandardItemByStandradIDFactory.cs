/*
 * Fills a StandardItem from the reader's current row using eleven columns: the four audit fields
 * plus StandardItemID, StandardOrder, StandardValue, StandardID, CertifiedUnitsID, ElementSymbol
 * and NominalValue. CertifiedValue, MeanValue, StandardDeviation, DigestCode, ElementID and
 * ReportedUnitsID are never read, so those properties stay at their starting values. Each column
 * that is read is copied only when it is not NULL.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Keeps no state between calls to Construct.
    /// </summary>
    internal sealed class GetStandardItemByStandradIDFactory : IDomainObjectFactory<StandardItem>
    {
        #region IDomainObjectFactory<StandardItem> Members
        
        /// <summary>
        /// The reader must be positioned on a row, and every column named here must exist in it, or
        /// GetOrdinal fails.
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

			// The column is read under the name StandardID, spelled correctly, unlike the
			// StandradID column used by the GetAll and job factories.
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

			// NominalValue is read with GetDecimal, so the column must hold a decimal-compatible
			// type.
			int NominalValueOrdinal = reader.GetOrdinal("NominalValue");
            if (!reader.IsDBNull(NominalValueOrdinal))
			{
                    standardItem.NominalValue = reader.GetDecimal(NominalValueOrdinal);
			}

			// Each call hands back a new StandardItem and does not advance the reader.
			return standardItem;
        }

        #endregion
    }
}
