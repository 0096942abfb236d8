/*
 * Builds the stored-procedure command that updates an existing DistributionList row, and maps
 * procedure parameter names back to entity property names. The repository's Save hands this
 * factory to the base Save and, on a SqlException, reuses it as the mapper in HandleSqlException.
 * The parameters mirror the insert factory's, except that the identifier is an input here. No
 * output parameter is added, so nothing is written back to the entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is used to construct update commands for DistributionList object.
    /// </summary>
    internal class DistributionListUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<DistributionList>
    {
        /// <summary>
        /// Constructs an update command from the submitted database transaction and distributionList object. 
        /// </summary>
        /// <param name="db">The database transaction object</param>
        /// <param name="distributionList">DistributionList</param>
        /// <returns>The constructed data command</returns>
        public DbCommand ConstructUpdateCommand(Database db, DistributionList distributionList)
        {
            // The names added below are the ones MapDbParameterToBusinessEntityProperty
            // translates, so both must change together.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateDistributionList");
            // The identifier is sent as Int32 with no null check and picks the row to change, so
            // the entity must already carry the identifier from its insert.
            db.AddInParameter(updateCommand, "distributionListID", DbType.Int32, distributionList.DistributionListID);

                        // Each remaining property is always declared, with the value-less overload
                        // used when it is unset, so every call sends the same ten parameters.
                        if (distributionList.EmailDistributionGroupName == null)
            {
                db.AddInParameter(updateCommand, "emailDistributionGroupName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "emailDistributionGroupName", DbType.String, distributionList.EmailDistributionGroupName);
            }


            // DivisionID travels as Int16, matching the GetInt16 read in the construction
            // factories; LocationID and Flags are Int32.
            if (distributionList.DivisionID != null)
            {
                db.AddInParameter(updateCommand, "divisionID", DbType.Int16, distributionList.DivisionID);
            }
            else
            {
                db.AddInParameter(updateCommand, "divisionID", DbType.Int16);
            }

            if (distributionList.LocationID != null)
            {
                db.AddInParameter(updateCommand, "locationID", DbType.Int32, distributionList.LocationID);
            }
            else
            {
                db.AddInParameter(updateCommand, "locationID", DbType.Int32);
            }


            if (distributionList.Active != null)
            {
                db.AddInParameter(updateCommand, "active", DbType.Boolean, distributionList.Active);
            }
            else
            {
                db.AddInParameter(updateCommand, "active", DbType.Boolean);
            }


            if (distributionList.Flags != null)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, distributionList.Flags);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }

                        if (distributionList.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, distributionList.CreatedBy);
            }


            // CreatedBy and CreatedOn are also sent on update, exactly as the entity holds them;
            // this method neither preserves nor computes them.
            if (distributionList.CreatedOn != null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, distributionList.CreatedOn);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }

            if (distributionList.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, distributionList.LastUpdatedBy);
            }


            if (distributionList.LastUpdatedOn != null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, distributionList.LastUpdatedOn);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }

            // Returned without being executed.
            return updateCommand;
        }

        /// <summary>
        /// Method to map a database parameter to the correct business entity property.
        /// </summary>
        /// <param name="dbParameter">The database parameter as string</param>
        /// <returns>The property name as string</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
		    // HandleSqlException calls this with the text before the first ':' of a validation
		    // error message, so "flags" becomes "Flags". The match is case-sensitive.
		    switch(dbParameter)
			{
                        case "distributionListID":
                return "DistributionListID";

            case "emailDistributionGroupName":
                return "EmailDistributionGroupName";

            case "divisionID":
                return "DivisionID";

            case "locationID":
                return "LocationID";

            case "active":
                return "Active";

            case "flags":
                return "Flags";

            case "createdBy":
                return "CreatedBy";

            case "createdOn":
                return "CreatedOn";

            case "lastUpdatedBy":
                return "LastUpdatedBy";

            case "lastUpdatedOn":
                return "LastUpdatedOn";

                                    default:
	 		        // Unknown names throw an ArgumentException carrying the unmatched name. Within
	 		        // HandleSqlException, this replaces the validation exception.
	 		        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		    }
		}
    }
}
