/*
 * Builds a StandardItem from one row of a paged search result. The first column read is RCOUNT,
 * and the rest are the same columns GetAllFromStandardItemFactory maps. Each column is located by
 * name and copied only when it is not NULL. NULL columns leave their properties at the values a
 * new StandardItem starts with. The reader must already be on a row, and the row must carry every
 * named column, or GetOrdinal fails.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can build items for every row of a search.
    /// </summary>
    internal class GetStandardItemSearchFactory : IDomainObjectFactory<StandardItem>
    {
        #region IDomainObjectFactory<StandardItem> Members
        
        /// <summary>
        /// Decimals feed CertifiedValue, MeanValue, NominalValue and StandardDeviation, and Int32
        /// feeds the ids, order and StandardValue. Strings feed the user, digest and symbol
        /// columns, and DateTime feeds the timestamps. Each column's database type must suit the
        /// getter used for it.
        /// </summary>
        public StandardItem Construct (IDataReader reader)
        {
            StandardItem standardItem = new StandardItem();
			
			// The RCOUNT column is read as an Int32 into RCount. Every row the search returns must
			// include it alongside the item columns.
			int rankOrdinal = reader.GetOrdinal("RCOUNT");
            if (!reader.IsDBNull(rankOrdinal))
			{
				standardItem.RCount = reader.GetInt32(rankOrdinal);
			}

			int certifiedValueOrdinal = reader.GetOrdinal("CertifiedValue");
            if (!reader.IsDBNull(certifiedValueOrdinal))
			{
                standardItem.CertifiedValue = reader.GetDecimal(certifiedValueOrdinal);
			}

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

			int DigestCodeOrdinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(DigestCodeOrdinal))
			{
                    standardItem.DigestCode = reader.GetString(DigestCodeOrdinal);
			}

			int elementIDOrdinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(elementIDOrdinal))
			{
                    standardItem.ElementID = reader.GetInt32(elementIDOrdinal);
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

			int meanValueOrdinal = reader.GetOrdinal("MeanValue");
            if (!reader.IsDBNull(meanValueOrdinal))
			{
                    standardItem.MeanValue = reader.GetDecimal(meanValueOrdinal);
			}

			int nominalValueOrdinal = reader.GetOrdinal("NominalValue");
            if (!reader.IsDBNull(nominalValueOrdinal))
			{
                    standardItem.NominalValue = reader.GetDecimal(nominalValueOrdinal);
			}

			int reportedUnitsIDOrdinal = reader.GetOrdinal("ReportedUnitsID");
            if (!reader.IsDBNull(reportedUnitsIDOrdinal))
			{
                    standardItem.ReportedUnitsID = reader.GetInt32(reportedUnitsIDOrdinal);
			}

			int standardDeviationOrdinal = reader.GetOrdinal("StandardDeviation");
            if (!reader.IsDBNull(standardDeviationOrdinal))
			{
                    standardItem.StandardDeviation = reader.GetDecimal(standardDeviationOrdinal);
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

			// Although the local variable is named StandradIDOrdinal, the column looked up is
			// StandardID, so search results must use the correctly spelled name.
			int StandradIDOrdinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(StandradIDOrdinal))
			{
                    standardItem.StandardID = reader.GetInt32(StandradIDOrdinal);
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

			int NominalValueOrdinal = reader.GetOrdinal("NominalValue");
            if (!reader.IsDBNull(NominalValueOrdinal))
			{
                    standardItem.NominalValue = reader.GetDecimal(NominalValueOrdinal);
			}

			// Returns a new item for this row; moving to the next row is left to the caller.
			return standardItem;
		}
        #endregion
    }
}
