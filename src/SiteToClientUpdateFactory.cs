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
    internal class SiteToClientUpdateFactory : IUpdateFactory<SiteToClient>,
                                                                  IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Returns a database command with the update information
        /// </summary>
        /// <param name="db">database to construct command for </param>
        /// <param name="siteToClient">siteToClient to construct update command for </param>
        /// <returns>database command </returns>
        public DbCommand ConstructUpdateCommand(Database db, SiteToClient siteToClient)
        {
            // Both nullable keys are always added, either with or without a value, so the
            // procedure always receives the same parameter list.
            DbCommand cmd = db.GetStoredProcCommand("UpdateSiteToClient");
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

            // SiteToClientID is the key that identifies which row is updated; it is not wrapped in
            // a null check the way the two foreign keys are.
            db.AddInParameter(cmd, "siteToClientID", DbType.Int32, siteToClient.SiteToClientID);
            return cmd;
        }

        /// <summary>
        /// Returns the siteToClient expression
        /// </summary>
        /// <param name="dbParameter"> db parameter name</param>
        /// <returns>siteToClient expression</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This maps names from validation messages to property names; all three parameters of
            // the update command are covered.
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
                case "siteToClientID":
                    {
                        return "SiteToClientID";
                    }
                default:
                    {
                        // An unknown name throws ArgumentException, and that exception replaces
                        // the original SqlException.
                        throw new ArgumentException(dbParameter);
                    }
            }
        }

        #endregion
    }
}
