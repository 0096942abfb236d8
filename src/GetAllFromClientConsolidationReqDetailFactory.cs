using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs the Domain Object ClientConsolidationReqDetailGetAllFromClientConsolidationReqDetailFactory
	/// </summary>
	internal class GetAllFromClientConsolidationReqDetailFactory : IDomainObjectFactory<ClientConsolidationReqDetail>
	{
		/// <summary>
		/// This function constructs the domain object ClientConsolidationReqDetail
		/// </summary>
		/// <param name="reader">reader is the IDataReader that will be used to read the value of the domain object</param>
		/// <returns>returns the constructed object</returns>
		public ClientConsolidationReqDetail Construct(IDataReader reader)
		{
			ClientConsolidationReqDetail clientConsolidationReqDetail = new ClientConsolidationReqDetail();

			// Columns are found by name, so each must be present in the result set or GetOrdinal
			// throws.
			int clientConsolidationReqDetailIDIndex = reader.GetOrdinal("ClientConsolidationReqDetailID");
			// NULL values are skipped, leaving the default of a new object.
			if (! reader.IsDBNull(clientConsolidationReqDetailIDIndex))
				clientConsolidationReqDetail.ClientConsolidationReqDetailID = reader.GetInt32(clientConsolidationReqDetailIDIndex);

			int clientConsolidationReqIDIndex = reader.GetOrdinal("ClientConsolidationReqID");
			if (! reader.IsDBNull(clientConsolidationReqIDIndex))
				clientConsolidationReqDetail.ClientConsolidationReqID = reader.GetInt32(clientConsolidationReqIDIndex);

			int workTypeIDIndex = reader.GetOrdinal("WorkTypeID");
			if (! reader.IsDBNull(workTypeIDIndex))
				clientConsolidationReqDetail.WorkTypeID = reader.GetInt32(workTypeIDIndex);
		
			return clientConsolidationReqDetail;
		}
	}
}
