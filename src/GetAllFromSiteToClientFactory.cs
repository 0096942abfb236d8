using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory that constructs a SiteToClient instance from an IDataReader
	/// </summary>
	internal class GetAllFromSiteToClientFactory : IDomainObjectFactory<SiteToClient>
	{
        /// <summary>
		/// Constructs a SiteToClient from an IDataReader
		/// </summary>
		public SiteToClient Construct(IDataReader reader)
		{
			SiteToClient siteToClient = new SiteToClient();
			// Each column is looked up by name, so column order in the result set does not matter.
			// A missing column makes GetOrdinal throw.
			int ordinal = reader.GetOrdinal("ClientID");
			// A NULL column leaves the property at its default value instead of throwing.
			if(!reader.IsDBNull(ordinal))
			{
				siteToClient.ClientID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SiteID");
			if(!reader.IsDBNull(ordinal))
			{
				siteToClient.SiteID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SiteToClientID");
			if(!reader.IsDBNull(ordinal))
			{
				siteToClient.SiteToClientID = reader.GetInt32(ordinal);
			}
			return siteToClient;
		}
	}
}
