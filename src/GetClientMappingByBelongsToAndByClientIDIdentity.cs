/*
 * Holds the text and the client number that together select client mappings; the selection factory
 * reads both properties when it builds the procedure's parameters.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetClientMappingByBelongsToAndByClientIDIdentity
	{
		public GetClientMappingByBelongsToAndByClientIDIdentity(string belongsToField, int clientIDField)
		{
			this.belongsToField = belongsToField;
			this.clientIDField = clientIDField;
		}

		private string belongsToField;
		public string BelongsTo
		{
			get { return belongsToField; }
			set { belongsToField = value; }
		}

		private int clientIDField;
		public int ClientID
		{
			get { return clientIDField; }
			set { clientIDField = value; }
		}
	}
}
