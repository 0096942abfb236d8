using System;
using System.Data;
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
            // The procedure name is set here, and the identity's ClientID and SiteID are
            // added as input parameters.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSiteToClientByClientIDAndBySiteID");
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, getSiteToClientByClientIDAndBySiteIDIdentity.ClientID);
            db.AddInParameter(dbCommand, "siteID", DbType.Int32, getSiteToClientByClientIDAndBySiteIDIdentity.SiteID);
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
