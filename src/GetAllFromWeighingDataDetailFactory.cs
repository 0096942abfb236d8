/*
 * Turns the current row of a data reader into a WeighingDataDetail by looking up each column by
 * name and copying it into the property of the same name. It implements IDomainObjectFactory, so
 * code that owns and advances the reader calls Construct once per row. The method only reads the
 * current row and never moves or closes the reader. A column holding NULL is skipped, which leaves
 * that property as the new object set it.
 */
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromWeighingDataDetailFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.WeighingDataDetail>
    {
        public WeighingDataDetail Construct(IDataReader reader)
        {
            WeighingDataDetail weighingDataDetail = new WeighingDataDetail();
 
            // Columns are looked up by name, so their order in the result set does not matter.
            // Every column named here must still be present: a missing name makes GetOrdinal
            // throw, even where the value would have been NULL.
            int ordinal = reader.GetOrdinal("CapturedDateTime");
            // The IsDBNull test comes first because the typed getters such as GetDateTime throw on
            // a NULL value instead of returning a default.
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.CapturedDateTime = reader.GetDateTime(ordinal);
            }
 
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.CreatedBy = reader.GetString(ordinal);
            }
 
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.CreatedOn = reader.GetDateTime(ordinal);
            }
 
            ordinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.ElementSymbol = reader.GetString(ordinal);
            }
 
            ordinal = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(ordinal))
            {
                // GetDecimal needs a decimal column; with SqlDataReader the typed getters do not
                // convert, so a float or string column here would throw.
                weighingDataDetail.Entry = reader.GetDecimal(ordinal);
            }
 
            ordinal = reader.GetOrdinal("FormattedEntry");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.FormattedEntry = reader.GetString(ordinal);
            }
 
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.LastUpdatedBy = reader.GetString(ordinal);
            }
 
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
 
            ordinal = reader.GetOrdinal("Manual");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.Manual = reader.GetBoolean(ordinal);
            }
 
            ordinal = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinal))
            {
                // ResultID, SampleID and the two ID columns below are read with GetInt64, so each
                // must come back as a 64-bit integer column.
                weighingDataDetail.ResultID = reader.GetInt64(ordinal);
            }
 
            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.SampleID = reader.GetInt64(ordinal);
            }
 
            ordinal = reader.GetOrdinal("Success");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.Success = reader.GetBoolean(ordinal);
            }
 
            ordinal = reader.GetOrdinal("Target");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.Target = reader.GetDecimal(ordinal);
            }
 
            ordinal = reader.GetOrdinal("Unit");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.Unit = reader.GetString(ordinal);
            }
 
            ordinal = reader.GetOrdinal("WeighingDataDetailID");
            if (!reader.IsDBNull(ordinal))
            {
                // The row's own key is guarded by IsDBNull as well. A NULL key therefore gives an
                // object whose WeighingDataDetailID keeps its initial value rather than raising an
                // exception.
                weighingDataDetail.WeighingDataDetailID = reader.GetInt64(ordinal);
            }
 
            ordinal = reader.GetOrdinal("WeighingDataID");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.WeighingDataID = reader.GetInt64(ordinal);
            }
 
            ordinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                weighingDataDetail.ClientSampleNo = reader.GetString(ordinal);
            }
 
            // Each call builds and returns a new instance; nothing is cached between rows.
            return weighingDataDetail;
        }
    }
} 
