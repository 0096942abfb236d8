/*
 * Builds the UpdateSite stored-procedure command from a Site. It also maps procedure parameter
 * names back to Site properties when the procedure raises a validation error. SiteRepository.Save
 * passes it to the base Save and, on a SqlException, to HandleSqlException as the mapper. The
 * parameter set mirrors the insert factory, except that siteID is bound as an input rather than
 * declared as an output.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Site Data Access factory
    /// </summary>
    internal class SiteUpdateFactory : IUpdateFactory<Site>,
                                                IDbToBusinessEntityNameMapper
    {
        #region Public Methods
        /// <summary>
        /// Returns a database command with the update information
        /// </summary>
        /// <param name="db">database to construct command for </param>
        /// <param name="site">site to construct update command for </param>
        /// <returns>database command </returns>
        public DbCommand ConstructUpdateCommand(Database db, Site site)
        {
            // Each nullable property that lacks a value is still added as a parameter, through the
            // value-less overload; only its value is omitted.
            DbCommand cmd = db.GetStoredProcCommand("UpdateSite");
            if (!site.Active.HasValue)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, site.Active);
            }

            // Strings are tested against null, so an empty string counts as a value and is sent.
            if (site.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, site.CreatedBy);
            }

            if (!site.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, site.CreatedOn);
            }

            if (site.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, site.LastUpdatedBy);
            }

            if (!site.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, site.LastUpdatedOn);
            }

            // locationID and siteID are bound straight from the Site with no missing-value branch.
            // siteID is an input here, whereas the insert factory declares it as an output.
            db.AddInParameter(cmd, "locationID", DbType.Int32, site.LocationID);
            db.AddInParameter(cmd, "siteID", DbType.Int32, site.SiteID);

            if (site.SiteName == null)
            {
                db.AddInParameter(cmd, "siteName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "siteName", DbType.String, site.SiteName);
            }

            if (!site.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, site.Flags);
            }

            if (!site.ParentID.HasValue)
            {
                db.AddInParameter(cmd, "parentID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "parentID", DbType.Int32, site.ParentID);
            }

            // This method only builds the command. Executing it is left to the caller.
            return cmd;
        }

        /// <summary>
        /// Returns the Site expression
        /// </summary>
        /// <param name="dbParameter"> db parameter name</param>
        /// <returns>Site expression</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Receives the text before ':' from the first SQL error via HandleSqlException. For an
            // error starting with siteID:, it returns SiteID, so the validation exception names
            // the Site property.
            switch (dbParameter)
            {
                case "active":
                    {
                        return "Active";
                    }
                case "createdBy":
                    {
                        return "CreatedBy";
                    }
                case "createdOn":
                    {
                        return "CreatedOn";
                    }
                case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }
                case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }
                case "locationID":
                    {
                        return "LocationID";
                    }
                case "siteName":
                    {
                        return "SiteName";
                    }
                case "siteID":
                    {
                        return "SiteID";
                    }
                case "flags":
                    {
                        return "Flags";
                    }
                case "parentID":
                    {
                        return "ParentID";
                    }
                // Any name outside these ten cases throws ArgumentException from inside the
                // exception handler. That includes a name with different casing such as SiteName,
                // since the string switch is case-sensitive.
                default:
                    {
                        throw new ArgumentException(dbParameter);
                    }
            }
        }

        #endregion
    }
}
