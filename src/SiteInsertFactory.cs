/*
 * Builds the InsertSite stored-procedure command from a Site and reads back the id the procedure
 * assigns. It also maps procedure parameter names to Site property names for validation errors.
 * SiteRepository.Add passes it to the base Add. ConstructInsertCommand must run first, and
 * SetNewID reads the siteID output from that same command once it has executed.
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
    internal sealed class SiteInsertFactory : IInsertFactory<Site>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods
        /// <summary>
        /// Returns a database command with the insert information
        /// </summary>
        /// <param name="db">database to construct command for </param>
        /// <param name="site">site to construct insert command for </param>
        /// <returns>database command </returns>
        public DbCommand ConstructInsertCommand(Database db, Site site)
        {

            // Optional values follow one pattern. When a nullable value is missing, the parameter
            // is added through the overload that takes no value; otherwise the value is attached.
            DbCommand cmd = db.GetStoredProcCommand("InsertSite");
            if (!site.Active.HasValue)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, site.Active);
            }

            // Strings are tested for null instead of HasValue. An empty string is not null, so it
            // is sent as a value.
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

            // locationID is bound directly from the Site, with no missing-value branch. The next
            // statement declares siteID as an output, which SetNewID later reads back.
            db.AddInParameter(cmd, "locationID", DbType.Int32, site.LocationID);
            //out param
            db.AddOutParameter(cmd, "siteID", DbType.Int32, site.SiteID);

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

            // parentID, like flags, is added without a value when the Site has none.
            if (!site.ParentID.HasValue)
            {
                db.AddInParameter(cmd, "parentID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "parentID", DbType.Int32, site.ParentID);
            }

            return cmd;
        }

        /// <summary>
        /// Sets the new site id on the site object if the site was inserted without issue
        /// </summary>
        /// <param name="db">database that was inserted into</param>
        /// <param name="command">command that performed the insert</param>
        /// <param name="site">Site that was passed to ConstructInsertCommand to build command</param>
        public void SetNewID(Database db, DbCommand command, Site site)
        {
            // Valid only after the command has executed. The output value is unboxed straight to
            // int, so a DBNull output throws InvalidCastException and SiteID stays unchanged.
            int specimenID = (int)db.GetParameterValue(command, "siteID");
            // Writes the key into the caller's own Site. If the procedure returned 15, the same
            // object the caller passed to Add now has SiteID 15.
            site.SiteID = specimenID;
        }

        /// <summary>
        /// Returns the Site expression
        /// </summary>
        /// <param name="dbParameter"> db parameter name</param>
        /// <returns>Site expression</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // SiteRepository.HandleSqlException calls this with the text before ':' from the first
            // SQL error. For an error starting with siteName:, the RepositoryValidationException
            // names SiteName.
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
                case "flags":
                    {
                        return "Flags";
                    }
                case "parentID":
                    {
                        return "ParentID";
                    }
                // siteID, the output parameter, has no case here. An error naming it throws
                // ArgumentException, as does any unknown name.
                default:
                    {
                        throw new ArgumentException(dbParameter);
                    }
            }
        }

        #endregion
    }
}
