/*
 * Builds the GetSiteByLocationID stored-procedure command. It also maps the one parameter name it
 * knows when a validation error comes back.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Site selection factory
    /// </summary>
    internal sealed class GetSiteByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Site Selection Factory Members

        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSiteByLocationID");
            // Binds the argument as the single Int32 input named locationID. This name must match
            // both the procedure's parameter and the string checked in the mapper below.
            db.AddInParameter(cmd, "locationID", DbType.Int32, locationID);
            return cmd;
        }

        /// <summary>
        /// Returns the Site expression
        /// </summary>
        /// <param name="dbParameter"> db parameter name</param>
        /// <returns>Site expression</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // SiteRepository.HandleSqlException passes in the text before ':' from a validation
            // error. Only locationID is recognised and it maps to itself; any other name throws
            // ArgumentException with that name as its message.
            if (dbParameter == "locationID")
            {
                return "locationID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
