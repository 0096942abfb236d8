using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Site Data Access delete factory
    /// </summary>
    internal sealed class SiteDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods
        /// <summary>
        /// Returns a database command with the delete information
        /// </summary>
        /// <param name="db">Database to construct command for </param>
        /// <param name="siteID">to construct delete command for </param>
        /// <returns>database command </returns>
        public DbCommand ConstructDeleteCommand(Database db, int siteID)
        {
            // The site is identified by siteID alone; the parameter name must match the one in the
            // DeleteSite procedure.
            DbCommand cmd = db.GetStoredProcCommand("DeleteSite");
            db.AddInParameter(cmd, "siteID", DbType.Int32, siteID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // siteID is the only parameter this command has, so it is the only name that can be
            // mapped.
            if (dbParameter == "siteID")
            {
                return "siteID";
            }
            else
            {
                // Any other name throws ArgumentException, which replaces the original
                // SqlException.
                throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
