/*
 * Builds one SQCActionDetail from the current row of a search result by reading ten named columns:
 * the nine entity columns plus RCount, which every row fed to this factory must carry. NULL
 * columns are skipped, and the caller advances the reader between calls.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSQCActionDetailSearchFactory : IDomainObjectFactory<SQCActionDetail>
    {
        #region IDomainObjectFactory<SQCActionDetail> Members

        public SQCActionDetail Construct(IDataReader reader)
        {
            SQCActionDetail sQCActionDetail = new SQCActionDetail();

            // RCount is read first and, like the rest, is looked up by name. A result set without
            // an RCount column makes GetOrdinal throw, so this factory fits only procedures that
            // return that column. Each object gets the RCount value from its own row.
            int RCountOrdinal = reader.GetOrdinal("RCount");
            // If RCount is NULL, the property keeps the constructor's value, so a caller reading a
            // total from the first object gets whatever the constructor set.
            if (!reader.IsDBNull(RCountOrdinal))
            {
                sQCActionDetail.RCount = reader.GetInt32(RCountOrdinal);
            }

            // The remaining nine columns are read exactly as in the other SQCActionDetail row
            // factories, each by name and each skipped when NULL.
            int SQCActionDetailIDOrdinal = reader.GetOrdinal("SQCActionDetailID");
            if (!reader.IsDBNull(SQCActionDetailIDOrdinal))
            {
                sQCActionDetail.SQCActionDetailID = reader.GetInt32(SQCActionDetailIDOrdinal);
            }

            int SQCActionIDOrdinal = reader.GetOrdinal("SQCActionID");
            if (!reader.IsDBNull(SQCActionIDOrdinal))
            {
                sQCActionDetail.SQCActionID = reader.GetInt32(SQCActionIDOrdinal);
            }

            int nameOrdinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameOrdinal))
            {
                sQCActionDetail.Name = reader.GetString(nameOrdinal);
            }

            int calculationFunctionOrdinal = reader.GetOrdinal("CalculationFunction");
            if (!reader.IsDBNull(calculationFunctionOrdinal))
            {
                sQCActionDetail.CalculationFunction = reader.GetString(calculationFunctionOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                sQCActionDetail.Flags = reader.GetInt32(flagsOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                sQCActionDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                sQCActionDetail.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                sQCActionDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                sQCActionDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            // The object is returned whatever columns were filled; no column is required to be
            // non-NULL.
            return sQCActionDetail;
        }

        #endregion
    }
}
