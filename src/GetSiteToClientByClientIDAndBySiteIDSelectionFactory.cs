using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory that Constructs a SiteToClient Select Command
    /// </summary>
    internal sealed class GetSiteToClientByClientIDAndBySiteIDSelectionFactory : ISelectionFactory<GetSiteToClientByClientIDAndBySiteIDIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetSiteToClientByClientIDAndBySiteIDSelectionFactory()
        {
        }
        /// <summary>
        /// Constructs a Select command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSiteToClientByClientIDAndBySiteIDIdentity getSiteToClientByClientIDAndBySiteIDIdentity)
        {
            // Only the procedure name is set here. The identity's ClientID and SiteID are not
            // added as parameters in this method.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSiteToClientByClientIDAndBySiteID");
            return dbCommand;
        }
        /// <summary>
        /// The returned names keep the database spelling: "clientID" maps to "clientID", not
        /// "ClientID". Any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "clientID":
                    return "clientID";
                case "siteID":
                    return "siteID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
