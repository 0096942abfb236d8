/*
 * Builds one ClientMapping from the reader's current row, copying ClientID, LastUpdatedOn,
 * BelongsTo and RecordID only when the column is not NULL. A NULL leaves that property at its
 * initial value, and a column missing from the result set makes GetOrdinal throw.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetClientMappingByBelongsToAndByClientIDFactory : IDomainObjectFactory<ClientMapping>
	{

		public ClientMapping Construct(IDataReader reader)
		{
			ClientMapping objClientMapping = new ClientMapping();

			int idxClientID = reader.GetOrdinal("ClientID");

			if (!reader.IsDBNull(idxClientID))
			{
				objClientMapping.ClientID = reader.GetInt32(idxClientID);
			}
			int idxLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(idxLastUpdatedOn))
			{
				objClientMapping.LastUpdatedOn = reader.GetDateTime(idxLastUpdatedOn);
			}
			int idxBelongsTo = reader.GetOrdinal("BelongsTo");

			if (!reader.IsDBNull(idxBelongsTo))
			{
				objClientMapping.BelongsTo = reader.GetString(idxBelongsTo);
			}
			int idxRecordID = reader.GetOrdinal("RecordID");

			if (!reader.IsDBNull(idxRecordID))
			{
				objClientMapping.RecordID = reader.GetInt32(idxRecordID);
			}

			return objClientMapping;
		}
	}
}
