/*
 * Builds the UpdateWorkCenter stored-procedure command from a WorkCenter. It adds one input
 * parameter per column, and it also maps those parameter names back to WorkCenter property names.
 * For each reference-typed or nullable property, ConstructUpdateCommand picks between two
 * AddInParameter overloads: when the value is null, it uses the overload that takes no value. The
 * mapper is the inverse of that naming: a camel-case parameter name gives the property name, and
 * any other name throws ArgumentException.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class contains the method to do a record update.
    /// </summary>
    internal class WorkCenterUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkCenter>
    {
        /// <summary>
        /// Constructs the update command used to update the record.
        /// </summary>
        /// <param name="db"> that is used to access the database.</param>
        /// <param name="workCenter"> is the data used to construct the work center's update command.</param>
		/// <returns>
        /// DbCommand that can be used to update a record.
        /// </returns>
        public DbCommand ConstructUpdateCommand(Database db, WorkCenter workCenter)
        {
            // The command is made fresh for each call. The caller runs it and disposes of it.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateWorkCenter");
            // WorkCenterID is added with no null check, because this value identifies the row the
            // update applies to.
            db.AddInParameter(dbCommand, "workCenterID", DbType.Int32, workCenter.WorkCenterID);
            // For a null WorkCenterName, the overload without a value is used, so this code
            // supplies no value for workCenterName.
            if (workCenter.WorkCenterName == null)
                db.AddInParameter(dbCommand, "workCenterName", DbType.String);
            else
                db.AddInParameter(dbCommand, "workCenterName", DbType.String, workCenter.WorkCenterName);
            db.AddInParameter(dbCommand, "workCenterTypeID", DbType.Int32, workCenter.WorkCenterTypeID);
            if (workCenter.Routing == null)
                db.AddInParameter(dbCommand, "routing", DbType.String);
            else
                db.AddInParameter(dbCommand, "routing", DbType.String, workCenter.Routing);
            // WorkCenterTypeID and LocationID are added directly, with no HasValue check.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, workCenter.LocationID);
            
            // Nullable IDs are tested with HasValue. When there is no value, the value-less
            // overload is chosen, and otherwise the nullable is passed as the value.
            if(workCenter.PreviousWorkCenterID.HasValue == false)
                db.AddInParameter(dbCommand, "previousWorkCenterID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "previousWorkCenterID", DbType.Int32, workCenter.PreviousWorkCenterID);
            
            if(workCenter.NextWorkCenterID.HasValue == false)
                db.AddInParameter(dbCommand, "nextWorkCenterID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "nextWorkCenterID", DbType.Int32, workCenter.NextWorkCenterID);
            // Active is passed straight through as a Boolean, with no null branch.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, workCenter.Active);
            
            if(workCenter.Flags.HasValue == false)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, workCenter.Flags);
            
            // Both audit timestamps are sent with the update, so the stored procedure receives
            // CreatedOn and CreatedBy as well as the LastUpdated pair.
            if(workCenter.LastUpdatedOn.HasValue == false)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, workCenter.LastUpdatedOn);
            if (workCenter.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, workCenter.LastUpdatedBy);
            
            if(workCenter.CreatedOn.HasValue == false)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, workCenter.CreatedOn);
            if (workCenter.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, workCenter.CreatedBy);
            
            if(workCenter.Capacity.HasValue == false)
                db.AddInParameter(dbCommand, "capacity", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "capacity", DbType.Int32, workCenter.Capacity);
            // The command now holds fourteen input parameters and nothing else. This factory adds
            // no output parameters.
            return dbCommand;
        }
		
        /// <summary>
		/// Maps the specified database field name to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The switch compares strings by ordinal, so case matters. For example, "workCenterID"
			// returns "WorkCenterID", but "WorkCenterID" goes to the default case and throws.
			switch(dbParameter)
			{
			    case "workCenterID":
					return "WorkCenterID";
			    case "workCenterName":
					return "WorkCenterName";
			    case "workCenterTypeID":
					return "WorkCenterTypeID";
			    case "routing":
					return "Routing";
			    case "locationID":
					return "LocationID";
			    case "previousWorkCenterID":
					return "PreviousWorkCenterID";
			    case "nextWorkCenterID":
					return "NextWorkCenterID";
			    case "active":
					return "Active";
			    case "flags":
					return "Flags";
			    case "lastUpdatedOn":
					return "LastUpdatedOn";
			    case "lastUpdatedBy":
					return "LastUpdatedBy";
			    case "createdOn":
					return "CreatedOn";
			    case "createdBy":
					return "CreatedBy";
			    case "capacity":
					return "Capacity";
				default:
					// Any name that is not one of the fourteen parameter names above, including
					// null, ends up here as an ArgumentException whose paramName is the name that
					// was passed in.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
