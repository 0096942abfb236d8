/*
 * Turns the current row of a single-WeighingDataDetail lookup into a WeighingDataDetail entity,
 * matching columns to properties by name. Each column is located with GetOrdinal and skipped when
 * it holds DB null, so nulls leave the entity's defaults in place. Otherwise the column is read
 * with the getter for its stored type. Decimal, boolean, 64-bit ID, date and string columns are
 * all read without conversion. The reader must already sit on the row to convert.
 */
#region Using Directives


using System.Data;
using System.Data.SqlTypes;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWeighingDataDetailByWeighingDataDetailIDFactory : IDomainObjectFactory<WeighingDataDetail>
	{
		public WeighingDataDetail Construct(IDataReader reader)
		{
			var weighingDataDetail = new WeighingDataDetail();
			// One variable serves every column; each GetOrdinal call replaces the previous
			// position before that column is checked and read.
			int ordinal;
			
			ordinal = reader.GetOrdinal("CapturedDateTime");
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
				// Entry and Target are both read with GetDecimal, so their columns must hold
				// decimal-compatible types.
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
				// Manual and Success use GetBoolean, which needs a boolean column such as bit; an
				// integer column would fail the read.
				weighingDataDetail.Manual = reader.GetBoolean(ordinal);
			}
			ordinal = reader.GetOrdinal("ResultID");
			if (!reader.IsDBNull(ordinal))
			{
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
				weighingDataDetail.WeighingDataDetailID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("WeighingDataID");
			if (!reader.IsDBNull(ordinal))
			{
				weighingDataDetail.WeighingDataID = reader.GetInt64(ordinal);
			}
			// ClientSampleNo is read last, but because every lookup is by name, its position in
			// the result set does not matter.
			ordinal = reader.GetOrdinal("ClientSampleNo");
			if (!reader.IsDBNull(ordinal))
			{
				weighingDataDetail.ClientSampleNo = reader.GetString(ordinal);
			}
					
			return weighingDataDetail;
		}
	}
}
