using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that constructs the DbCommand object required to add a Calibration to the database. 
	/// </summary>
	internal sealed class CalibrationInsertFactory : IInsertFactory<Calibration>
	{
		/// <summary>Constructs a DbCommand object that can be used to add the Calibration to the database.</summary>
		/// <param name="db">Database object that knows how to create a DbCommand object</param>
		/// <param name="calibration">Calibration business entity that is to be added to the database</param>
		/// <returns>DbCommand that can be used for adding the Calibration business entity to the database</returns>
		public DbCommand ConstructInsertCommand(Database db, Calibration calibration)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertCalibration");

			// Output parameter that receives the new id after the insert; SetNewID reads it back
			// once the command has run.
			db.AddOutParameter(cmd, "calibrationID", DbType.Int32, calibration.CalibrationID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, calibration.LocationID);
            db.AddInParameter(cmd, "instrumentID", DbType.Int32, calibration.InstrumentID);
			// Each nullable value with no value is added without a value, so the procedure
			// receives NULL for it and the value is not left out.
			if (!calibration.CalibrationDate.HasValue)
				db.AddInParameter(cmd, "calibrationDate", DbType.DateTime);
			else
				db.AddInParameter(cmd, "calibrationDate", DbType.DateTime, calibration.CalibrationDate);
			if (!calibration.TargetValue1.HasValue)
				db.AddInParameter(cmd, "targetValue1", DbType.Decimal);
			else
				db.AddInParameter(cmd, "targetValue1", DbType.Decimal, calibration.TargetValue1);
			if (!calibration.TargetValue2.HasValue)
				db.AddInParameter(cmd, "targetValue2", DbType.Decimal);
			else
				db.AddInParameter(cmd, "targetValue2", DbType.Decimal, calibration.TargetValue2);
			if (!calibration.AchivedValue1.HasValue)
				db.AddInParameter(cmd, "achivedValue1", DbType.Decimal);
			else
				db.AddInParameter(cmd, "achivedValue1", DbType.Decimal, calibration.AchivedValue1);
			if (!calibration.AchivedValue2.HasValue)
				db.AddInParameter(cmd, "achivedValue2", DbType.Decimal);
			else
				db.AddInParameter(cmd, "achivedValue2", DbType.Decimal, calibration.AchivedValue2);
			if (!calibration.Status.HasValue)
				db.AddInParameter(cmd, "status", DbType.Boolean);
			else
				db.AddInParameter(cmd, "status", DbType.Boolean, calibration.Status);
			if (!calibration.Flags.HasValue)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32, calibration.Flags);
			// CalibrationCompletedByUser is always passed as it is, with no null check.
			db.AddInParameter(cmd, "calibrationCompletedByUser", DbType.Boolean, calibration.CalibrationCompletedByUser);
			if (calibration.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, calibration.CreatedBy);
			if (!calibration.CreatedOn.HasValue)
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, calibration.CreatedOn);
			if (calibration.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, calibration.LastUpdatedBy);
			if (!calibration.LastUpdatedOn.HasValue)
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, calibration.LastUpdatedOn);
			// The tolerance is sent on insert only; the update command never passes it.
			if (!calibration.CalibrationTolerance.HasValue)
				db.AddInParameter(cmd, "calibrationTolerance", DbType.Decimal);
			else
				db.AddInParameter(cmd, "calibrationTolerance", DbType.Decimal, calibration.CalibrationTolerance);

            return cmd;
		}

		/// <summary>
		/// Sets the newly-created ID for the Calibration business entity from the given DbCommand.
		/// </summary>
		/// <param name="db">Database object that knows how to process the DbCommand object</param>
		/// <param name="command">DbCommand that has just been executed to insert the Calibration into the database</param>
		/// <param name="calibration">Calibration business entity that is to have its ID set with the newly-created ID</param>
		public void SetNewID(Database db, DbCommand command, Calibration calibration)
		{
			// The cast assumes the procedure has set the output parameter. A DBNull value would
			// make the unboxing throw InvalidCastException.
			int calibrationID = (int) db.GetParameterValue(command, "calibrationID");
			calibration.CalibrationID = calibrationID;
		}

		/// <summary>
		/// Maps from database parameters to Calibration business entity property.
		/// </summary>
		/// <param name="dbParameter">The database parameter name to find the associated Calibration business entity property name for.</param>
		/// <returns>The Calibration business entity property name that is mapped from the database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the names the insert procedure is expected to report are mapped. Any other name
			// throws ArgumentException and hides the validation error.
			switch(dbParameter)
			{
				case "active" : 
					return "Active";
				case "flags" : 
					return "Flags";
				case "createdBy" : 
					return "CreatedBy";
				case "createdOn" : 
					return "CreatedOn";
				case "lastUpdatedBy" : 
					return "LastUpdatedBy";
				case "lastUpdatedOn" : 
					return "LastUpdatedOn";
				case "locationID" : 
					return "LocationID";
				case "instrumentID" :
					return "InstrumentID";
				case "calibrationDate" :
					return "CalibrationDate";
				case "targetValue1" :
					return "TargetValue1";
				case "targetValue2" :
					return "TargetValue2";
				case "achivedValue1" :
					return "AchivedValue1";
				case "achivedValue2" :
					return "AchivedValue2";
				case "status" :
					return "Status";
				case "calibrationCompletedByUser" :
					return "CalibrationCompletedByUser";
				case "calibrationTolerance" :
					return "CalibrationTolerance";
				default:
					throw new ArgumentException(dbParameter);
			}	
		}
	}
}
