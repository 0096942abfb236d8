/*
 * Turns a GetSiteSearchIdentity into the GetSiteSearch stored-procedure command. It also
 * translates procedure parameter names in validation errors back into property names.
 * SiteRepository.GetSiteSearch builds the identity and passes it here. On a SqlException, the
 * repository hands this object to its error handler as the name mapper.
 */
using System;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Site selection factory
    /// </summary>
    internal sealed class GetSiteSearchSelectionFactory : ISelectionFactory<GetSiteSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region GetSiteSearch Selection Factory Members

        /// <returns>database command to select Sites</returns>
        public DbCommand ConstructSelectCommand(Database db, GetSiteSearchIdentity domainObject)
        {
            // All nine criteria are bound every time, each taken straight from the identity with
            // no null branch. The insert and update factories differ: they use the value-less
            // overload when a value is missing.
            DbCommand cmd = db.GetStoredProcCommand("GetSiteSearch");
            db.AddInParameter(cmd, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(cmd, "clientName", DbType.String, domainObject.ClientName);
            db.AddInParameter(cmd, "clientZigNo", DbType.Int32, domainObject.ClientZigNo);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "siteName", DbType.String, domainObject.SiteName);
            // active is bound as Boolean and the page values as Int32. sortBy is a String, and it
            // reaches the procedure only as a parameter value, not as part of the command text.
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Returns the Site expression
        /// </summary>
        /// <param name="dbParameter"> db parameter name</param>
        /// <returns>Site expression</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only six names map. currentPage, pageSize and sortBy fall to the default, so a
            // validation error naming one of them becomes ArgumentException instead of
            // RepositoryValidationException.
            switch (dbParameter)
            {
                case "active":
                    {
                        return "Active";
                    }
                case "clientID":
                    {
                        return "ClientID";
                    }
                case "locationID":
                    {
                        return "LocationID";
                    }
                case "siteName":
                    {
                        return "SiteName";
                    }
                case "clientName":
                    {
                        return "ClientName";
                    }
                case "clientZigNo":
                    {
                        return "ClientZigNo";
                    }

                default:
                    {
                        // Unlike the other mappers, the message here comes from a resource string
                        // formatted with the current culture. The offending name is passed as the
                        // exception's parameter name.
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }

        #endregion
    }
}
