using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SiteToClient Data Access delete factory
    /// </summary>
    internal sealed class SiteToClientDeleteFactory : IDeleteFactory<DeleteSiteToClientIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods
        /// <summary>
        /// Returns a database command with the delete information
        /// </summary>
        /// <param name="db">Database to construct command for </param>
        /// <param name="domainObj">to construct delete command for </param>
        /// <returns>database command </returns>
        public DbCommand ConstructDeleteCommand(Database db, DeleteSiteToClientIdentity domainObj)
        {
            // The parameter names must match the names declared by the DeleteSiteToClient stored
            // procedure, because Enterprise Library binds them by name.
            DbCommand cmd = db.GetStoredProcCommand("DeleteSiteToClient");
            // The link is identified by the pair of site and client, not by its own
            // siteToClientID.
            db.AddInParameter(cmd, "siteID", DbType.Int32, domainObj.SiteID);
            db.AddInParameter(cmd, "clientID", DbType.Int32, domainObj.ClientID);

            return cmd;
        }

        /// <summary>
        /// Returns the SiteToClient expression
        /// </summary>
        /// <param name="dbParameter"> db parameter name</param>
        /// <returns>siteToClient expression</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This turns the parameter name from a server validation message ("name:text") into
            // the business property name reported to the caller.
            switch (dbParameter)
            {
                case "siteToClientID":
                    {
                        // Unlike the other cases, this one returns the name with a lowercase first
                        // letter, as written.
                        return "siteToClientID";
                    }
                case "siteID":
                    {
                        return "SiteID";
                    }
                case "clientID":
                    {
                        return "ClientID";
                    }
                default:
                    {
                        // Any name not listed here raises ArgumentException, and that exception
                        // replaces the original SqlException.
                        throw new ArgumentException(dbParameter);
                    }
            }
        }
        #endregion
    }
}
