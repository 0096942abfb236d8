/*
 * Builds the InsertWorkCenter command from a WorkCenter, hands the key produced by the database
 * back to that object, and maps parameter names to property names for error reporting. A nullable
 * or reference property that is null gets a parameter with no value; every other property is
 * passed with its value. The order of calls matters: ConstructInsertCommand declares the
 * workCenterID output, the command runs, and only then can SetNewID read the value. The mapper
 * covers all fourteen parameter names, including the output key.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WorkCenterInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkCenter>
	{
		public DbCommand ConstructInsertCommand(Database db, WorkCenter workCenter)
		{
			DbCommand storedProcedureWrapperCmd = db.GetStoredProcCommand("InsertWorkCenter");
			
			// A null name is added through the overload without a value, so the parameter is
			// declared but given no value.
			if (workCenter.WorkCenterName == null)
				db.AddInParameter(storedProcedureWrapperCmd, "workCenterName", System.Data.DbType.String);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "workCenterName", System.Data.DbType.String, workCenter.WorkCenterName);
			
			// WorkCenterTypeID, LocationID and Active are passed without a null branch, so they
			// always carry the object's current value.
			db.AddInParameter(storedProcedureWrapperCmd, "workCenterTypeID", DbType.Int32, workCenter.WorkCenterTypeID);
			
			if (workCenter.Routing == null)
				db.AddInParameter(storedProcedureWrapperCmd, "routing", System.Data.DbType.String);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "routing", System.Data.DbType.String, workCenter.Routing);
			
			db.AddInParameter(storedProcedureWrapperCmd, "locationID", DbType.Int32, workCenter.LocationID);
			
			if (workCenter.PreviousWorkCenterID == null)
				db.AddInParameter(storedProcedureWrapperCmd, "previousWorkCenterID", System.Data.DbType.Int32);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "previousWorkCenterID", DbType.Int32, workCenter.PreviousWorkCenterID);
			
			if (workCenter.NextWorkCenterID == null)
				db.AddInParameter(storedProcedureWrapperCmd, "nextWorkCenterID", System.Data.DbType.Int32);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "nextWorkCenterID", DbType.Int32, workCenter.NextWorkCenterID);
			
			db.AddInParameter(storedProcedureWrapperCmd, "active", DbType.Boolean, workCenter.Active);
			
			if (workCenter.Flags == null)
				db.AddInParameter(storedProcedureWrapperCmd, "flags", System.Data.DbType.Int32);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "flags", System.Data.DbType.Int32, workCenter.Flags);
			
			if (workCenter.LastUpdatedOn == null)
				db.AddInParameter(storedProcedureWrapperCmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "lastUpdatedOn", System.Data.DbType.DateTime, workCenter.LastUpdatedOn);
			
			if (workCenter.LastUpdatedBy == null)
				db.AddInParameter(storedProcedureWrapperCmd, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "lastUpdatedBy", System.Data.DbType.String, workCenter.LastUpdatedBy);
			
			if (workCenter.CreatedOn == null)
				db.AddInParameter(storedProcedureWrapperCmd, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "createdOn", System.Data.DbType.DateTime, workCenter.CreatedOn);
			
			if (workCenter.CreatedBy == null)
				db.AddInParameter(storedProcedureWrapperCmd, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "createdBy", System.Data.DbType.String, workCenter.CreatedBy);
			
			if (workCenter.Capacity == null)
				db.AddInParameter(storedProcedureWrapperCmd, "capacity", System.Data.DbType.Int32);
			else
				db.AddInParameter(storedProcedureWrapperCmd, "capacity", DbType.Int32, workCenter.Capacity);
			
			// The output parameter's size is 4, the byte width of Int32. Its value is set when the
			// procedure runs and read back by SetNewID.
			db.AddOutParameter(storedProcedureWrapperCmd, "workCenterID", DbType.Int32, 4);
			return storedProcedureWrapperCmd;
		}
		
		/// <summary>
		/// SetNewID must run only after the command has executed; before then the output has no
		/// value to read.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, WorkCenter workCenter)
		{
			// The cast to int expects the procedure to have set the output; a DBNull value would
			// make the cast throw, and the object's key would stay unchanged.
			int WorkCenterID = (int)db.GetParameterValue(command, "WorkCenterID");
			workCenter.WorkCenterID = WorkCenterID;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch is case-sensitive and matches the lower camel-case names added above. For
			// example, "createdBy" maps to "CreatedBy", while any name not listed throws
			// ArgumentException.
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
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
