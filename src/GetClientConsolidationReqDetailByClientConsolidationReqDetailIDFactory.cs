using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs the Domain Object GetClientConsolidationReqDetailByClientConsolidationReqDetailIDFactory
	/// </summary>
	internal sealed class GetClientConsolidationReqDetailByClientConsolidationReqDetailIDFactory : IDomainObjectFactory<ClientConsolidationReqDetail>
	{
		/// <summary>
		/// This function constructs the domain object ClientConsolidationReqDetail
		/// </summary>
		/// <param name="reader">reader is the IDataReader that will be used to read the value of the domain object</param>
		/// <returns>returns the constructed object</returns>
		public ClientConsolidationReqDetail Construct(IDataReader reader)
		{
			ClientConsolidationReqDetail clientConsolidationReqDetail=new ClientConsolidationReqDetail();

			// Each column must be present by name; GetOrdinal throws for a missing one.
			int clientConsolidationReqDetailIDIndex = reader.GetOrdinal("ClientConsolidationReqDetailID");
			// NULL values are skipped, keeping the defaults of a new ClientConsolidationReqDetail.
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
