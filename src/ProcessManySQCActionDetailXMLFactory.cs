/*
 * Builds an SQCActionDetail from the current row of a data reader by copying ten named columns:
 * the nine entity columns and an ActionRequired string. NULL values are skipped, and the caller
 * positions the reader on each row before calling Construct.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManySQCActionDetailXMLFactory : IDomainObjectFactory<SQCActionDetail>
    {
        #region IDomainObjectFactory<SQCActionDetail> Members

        public SQCActionDetail Construct(IDataReader reader)
        {
            SQCActionDetail sQCActionDetail = new SQCActionDetail();

            // Every column is looked up by name, so the order in the result set is free. However,
            // each of the ten names must be present even when its value is NULL.
            int sQCActionDetailIDOrdinal = reader.GetOrdinal("SQCActionDetailID");
            if (!reader.IsDBNull(sQCActionDetailIDOrdinal))
            {
                sQCActionDetail.SQCActionDetailID = reader.GetInt32(sQCActionDetailIDOrdinal);
            }

            int sQCActionIDOrdinal = reader.GetOrdinal("SQCActionID");
            if (!reader.IsDBNull(sQCActionIDOrdinal))
            {
                sQCActionDetail.SQCActionID = reader.GetInt32(sQCActionIDOrdinal);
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

            // ActionRequired is the one column beyond the nine read by the other SQCActionDetail
            // factories, so any result set fed to this factory must include it or GetOrdinal
            // throws. It is read as a string, so the column must be text.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                sQCActionDetail.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }

            // Columns found NULL leave their properties at the constructor's values. For example,
            // a row with only SQCActionDetailID and Name set returns an object with just those two
            // assigned here.
            return sQCActionDetail;
        }

        #endregion
    }
}
