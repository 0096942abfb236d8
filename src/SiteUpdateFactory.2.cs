/*
 * Builds the UpdateSite stored procedure command from a Site by adding one input parameter for
 * each of its ten properties. It also maps those parameter names back to Site property names.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    internal class SiteUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Site>
    {

        #region IUpdateFactory<Site> Members

        /// <summary>
        /// Each property that can be null is checked first. A null value adds the parameter with
        /// only its DbType and no value. Otherwise the parameter is added with the property's
        /// value. This way every parameter is always present on the command.
        /// </summary>
        public DbCommand ConstructUpdateCommand (Database db, Site site)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateSite");
                // Active is checked for null like the string, date and flag properties after it.
                if(site.Active==null){
		    db.AddInParameter(cmd, "active", DbType.Boolean);
		}else{
		    db.AddInParameter(cmd, "active", DbType.Boolean, site.Active);
		}

		if(site.CreatedBy==null){
		    db.AddInParameter(cmd, "createdBy", DbType.String);
		}else{
		    db.AddInParameter(cmd, "createdBy", DbType.String, site.CreatedBy);
		}

		if(site.CreatedOn==null){
		    db.AddInParameter(cmd, "createdOn", DbType.DateTime);
		}else{
		    db.AddInParameter(cmd, "createdOn", DbType.DateTime, site.CreatedOn);
		}

		if(site.LastUpdatedBy==null){
		    db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
		}else{
		    db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, site.LastUpdatedBy);
		}

		if(site.LastUpdatedOn==null){
		    db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
		}else{
		    db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, site.LastUpdatedOn);
		}

		    // LocationID and SiteID are added without a null check, so their values are passed
		    // straight through.
		    db.AddInParameter(cmd, "locationID", DbType.Int32, site.LocationID);

		    db.AddInParameter(cmd, "siteID", DbType.Int32, site.SiteID);

		if(site.SiteName==null){
		    db.AddInParameter(cmd, "siteName", DbType.String);
		}else{
		    db.AddInParameter(cmd, "siteName", DbType.String, site.SiteName);
		}

		if(site.Flags==null){
		    db.AddInParameter(cmd, "flags", DbType.Int32);
		}else{
		    db.AddInParameter(cmd, "flags", DbType.Int32, site.Flags);
		}

		if(site.ParentID==null){
		    db.AddInParameter(cmd, "parentID", DbType.Int32);
		}else{
		    db.AddInParameter(cmd, "parentID", DbType.Int32, site.ParentID);
		}

		return cmd;
        }

        /// <summary>
        /// Returns the Site property name for an UpdateSite parameter name. Any name not listed,
        /// throws ArgumentException carrying the name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty (string dbParameter)
        {
            // Covers the same ten names the command adds, turning each camelCase parameter name
            // into its PascalCase property name, such as siteID into SiteID.
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                case "siteID":
                    return "SiteID";

                case "siteName":
                    return "SiteName";

                case "parentID":
                    return "ParentID";

                case "flags":
                    return "Flags";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
