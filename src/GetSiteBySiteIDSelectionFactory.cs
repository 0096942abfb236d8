/*
 * Creates the GetSiteBySiteID procedure command with a single Int32 input, and names that input
 * for validation-error mapping.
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
    internal sealed class GetSiteBySiteIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Site Selection Factory Members

        public DbCommand ConstructSelectCommand(Database db, int siteID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSiteBySiteID");
            // The parameter name siteID must match the procedure and the string checked in the
            // mapper below. Otherwise a validation error naming it throws ArgumentException.
            db.AddInParameter(cmd, "siteID", DbType.Int32, siteID);
            return cmd;
        }

        /// <summary>
        /// Returns the Site expression
        /// </summary>
        /// <param name="dbParameter"> db parameter name</param>
        /// <returns>Site expression</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only siteID is recognised and it is returned unchanged. Any other name taken from
            // the error text throws ArgumentException carrying that name.
            if (dbParameter == "siteID")
            {
                return "siteID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }

        }
        #endregion
    }
}
