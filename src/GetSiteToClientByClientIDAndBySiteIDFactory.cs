/*
 * Builds one SiteToClient from the reader's current row. It looks up the ClientID, SiteID and
 * SiteToClientID columns by name and copies each value only when it is not DB null. A null column
 * leaves that property at the value a new SiteToClient starts with.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory that constructs a SiteToClient instance from an IDataReader
    /// </summary>
    internal sealed class GetSiteToClientByClientIDAndBySiteIDFactory : IDomainObjectFactory<SiteToClient>
    {
        public SiteToClient Construct(IDataReader reader)
        {
            SiteToClient siteToClient = new SiteToClient();
            // Under the IDataReader contract, GetOrdinal throws IndexOutOfRangeException for a
            // missing column. The procedure's result set must therefore include all three column
            // names.
            int ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                siteToClient.ClientID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ordinal))
            {
                siteToClient.SiteID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SiteToClientID");
            if (!reader.IsDBNull(ordinal))
            {
                siteToClient.SiteToClientID = reader.GetInt32(ordinal);
            }
            return siteToClient;
        }
    }
}
