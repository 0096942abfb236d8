using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SiteToClient Data Access factory
    /// </summary>
    internal sealed class SiteToClientInsertFactory : IInsertFactory<SiteToClient>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods
        /// <summary>
        /// Returns a database command with the insert information
        /// </summary>
        /// <param name="db">database to construct command for </param>
        /// <param name="siteToClient">site to construct insert command for </param>
        /// <returns>database command </returns>
        public DbCommand ConstructInsertCommand(Database db, SiteToClient siteToClient)
        {

            // Both foreign keys are nullable on the entity, so each one is added either with or
            // without a value; the procedure always receives the same parameter list.
            DbCommand cmd = db.GetStoredProcCommand("InsertSiteToClient");
            if (!siteToClient.ClientID.HasValue)
            {
                db.AddInParameter(cmd, "clientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "clientID", DbType.Int32, siteToClient.ClientID);
            }

            if (!siteToClient.SiteID.HasValue)
            {
                db.AddInParameter(cmd, "siteID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "siteID", DbType.Int32, siteToClient.SiteID);
            }

            //out param
            db.AddOutParameter(cmd, "siteToClientID", DbType.Int32, siteToClient.SiteToClientID);
            // The siteToClientID output parameter is what SetNewID reads back once the command has
            // run.
            return cmd;
        }

        /// <summary>
        /// Sets the new site id on the siteToClient object if the siteToClient was inserted without issue
        /// </summary>
        /// <param name="db">database that was inserted into</param>
        /// <param name="command">command that performed the insert</param>
        /// <param name="siteToClient">siteToClient that was passed to ConstructInsertCommand to build command</param>
        public void SetNewID(Database db, DbCommand command, SiteToClient siteToClient)
        {
            // The cast to int throws if the procedure leaves the output parameter as DBNull, so
            // the procedure must always set it on success.
            int specimenID = (int)db.GetParameterValue(command, "siteToClientID");
            siteToClient.SiteToClientID = specimenID;
        }

        /// <summary>
        /// Returns the SiteToClient expression
        /// </summary>
        /// <param name="dbParameter"> db parameter name</param>
        /// <returns>siteToClient expression</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only clientID and siteID can appear in validation messages for an insert; any other
            // name throws ArgumentException.
            switch (dbParameter)
            {
                case "clientID":
                    {
                        return "ClientID";
                    }
                case "siteID":
                    {
                        return "SiteID";
                    }
                default:
                    {
                        throw new ArgumentException(dbParameter);
                    }
            }
        }

        #endregion
    }
}
