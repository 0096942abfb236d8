/*
 * Builds a StandardItem from the reader's current row, mapping the same seventeen columns in the
 * same way as GetAllFromStandardItemFactory. Each column is found by name and tested with
 * IsDBNull, and it is copied into its property only when it holds a value. A NULL column leaves
 * its property at the value a new StandardItem starts with. The reader must already sit on a row,
 * and every named column must be present, or GetOrdinal fails.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, so one instance can turn any number of rows into items.
    /// </summary>
    internal class GetStandardItemByJobIDFactory : IDomainObjectFactory<StandardItem>
    {
        #region IDomainObjectFactory<StandardItem> Members
        
        /// <summary>
        /// Each column needs a database type that suits its getter: decimals for CertifiedValue,
        /// MeanValue, NominalValue and StandardDeviation, Int32 for the id and order columns,
        /// strings for the user, digest and symbol columns, and DateTime for the two timestamps.
        /// </summary>
        public StandardItem Construct (IDataReader reader)
        {
            StandardItem standardItem = new StandardItem();

            int certifiedValueOrdinal = reader.GetOrdinal("CertifiedValue");
            if (!reader.IsDBNull(certifiedValueOrdinal))
			{
                if (reader.IsDBNull(certifiedValueOrdinal)== false) standardItem.CertifiedValue = reader.GetDecimal(certifiedValueOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
			{
                    standardItem.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
			{
                if (reader.IsDBNull(createdOnOrdinal)== false) standardItem.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int DigestCodeOrdinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(DigestCodeOrdinal))
			{
                    standardItem.DigestCode = reader.GetString(DigestCodeOrdinal);
			}

			int elementIDOrdinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(elementIDOrdinal))
			{
                if (reader.IsDBNull(elementIDOrdinal)== false) standardItem.ElementID = reader.GetInt32(elementIDOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
                    standardItem.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
                if (reader.IsDBNull(lastUpdatedOnOrdinal)== false) standardItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int meanValueOrdinal = reader.GetOrdinal("MeanValue");
            if (!reader.IsDBNull(meanValueOrdinal))
			{
                if (reader.IsDBNull(meanValueOrdinal)== false) standardItem.MeanValue = reader.GetDecimal(meanValueOrdinal);
			}

			int nominalValueOrdinal = reader.GetOrdinal("NominalValue");
            if (!reader.IsDBNull(nominalValueOrdinal))
			{
                if (reader.IsDBNull(nominalValueOrdinal)== false) standardItem.NominalValue = reader.GetDecimal(nominalValueOrdinal);
			}

			int reportedUnitsIDOrdinal = reader.GetOrdinal("ReportedUnitsID");
            if (!reader.IsDBNull(reportedUnitsIDOrdinal))
			{
                if (reader.IsDBNull(reportedUnitsIDOrdinal)== false) standardItem.ReportedUnitsID = reader.GetInt32(reportedUnitsIDOrdinal);
			}

			int standardDeviationOrdinal = reader.GetOrdinal("StandardDeviation");
            if (!reader.IsDBNull(standardDeviationOrdinal))
			{
                if (reader.IsDBNull(standardDeviationOrdinal)== false) standardItem.StandardDeviation = reader.GetDecimal(standardDeviationOrdinal);
			}

			int standardItemIDOrdinal = reader.GetOrdinal("StandardItemID");
            if (!reader.IsDBNull(standardItemIDOrdinal))
			{
                    standardItem.StandardItemID = reader.GetInt32(standardItemIDOrdinal);
			}

			int standardOrderOrdinal = reader.GetOrdinal("StandardOrder");
            if (!reader.IsDBNull(standardOrderOrdinal))
			{
                if (reader.IsDBNull(standardOrderOrdinal)== false) standardItem.StandardOrder = reader.GetInt32(standardOrderOrdinal);
			}

			// StandardValue is read as an Int32 and not as a decimal.
			int standardValueOrdinal = reader.GetOrdinal("StandardValue");
            if (!reader.IsDBNull(standardValueOrdinal))
			{
                    standardItem.StandardValue = reader.GetInt32(standardValueOrdinal);
			}

			// The column name is spelled StandradID, and its value lands in StandardID, so the
			// result set must use exactly that spelling.
			int StandradIDOrdinal = reader.GetOrdinal("StandradID");
            if (!reader.IsDBNull(StandradIDOrdinal))
			{
                    standardItem.StandardID = reader.GetInt32(StandradIDOrdinal);
			}

			int CertifiedUnitsIDOrdinal = reader.GetOrdinal("CertifiedUnitsID");
            if (!reader.IsDBNull(CertifiedUnitsIDOrdinal))
			{
                if (reader.IsDBNull(CertifiedUnitsIDOrdinal)== false) standardItem.CertifiedUnitsID = reader.GetInt32(CertifiedUnitsIDOrdinal);
			}

			int ElementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ElementSymbolOrdinal))
			{
                    standardItem.ElementSymbol = reader.GetString(ElementSymbolOrdinal);
			}

			// A fresh object comes back on every call; nothing here advances the reader.
			return standardItem;
        }

        #endregion
    }
}
