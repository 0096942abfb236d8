/*
 * Builds the InsertWeighingAlert stored-procedure command from a WeighingAlert, writes the
 * generated ID back onto the same object, and maps procedure parameter names to property names for
 * error reporting. The steps run in order: ConstructInsertCommand, then execution by the caller,
 * then SetNewID. The ID is read from the output parameter, which is filled only when the command
 * executes.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System.Data;
	using System.Data.Common;
	using System.Transactions;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	
	internal sealed class WeighingAlertInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WeighingAlert>
	{
		#region IInsertFactory<WeighingAlert> Members
		/// <summary>
		/// Constructs the insert WeighingAlert command.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, WeighingAlert weighingAlert)
		{
			DbCommand cmd;
			cmd = db.GetStoredProcCommand("InsertWeighingAlert");
		
			// Each optional field is added by name and DbType alone when null, or with its value
			// otherwise, so all eight optional parameters are always present.
			if (weighingAlert.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, weighingAlert.CreatedBy);
			}
		
			if (weighingAlert.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, weighingAlert.CreatedOn);
			}
		
			if (weighingAlert.ElementSymbol == null)
			{
				db.AddInParameter(cmd, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "elementSymbol", DbType.String, weighingAlert.ElementSymbol);
			}
		
			if (weighingAlert.Type == null)
			{
				db.AddInParameter(cmd, "type", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "type", DbType.String, weighingAlert.Type);
			}
		
			if (weighingAlert.Alert == null)
			{
				db.AddInParameter(cmd, "alert", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "alert", DbType.String, weighingAlert.Alert);
			}
		
			if (weighingAlert.ResultID == null)
			{
				db.AddInParameter(cmd, "resultID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(cmd, "resultID", DbType.Int64, weighingAlert.ResultID);
			}
		
			if (weighingAlert.SampleID == null)
			{
				db.AddInParameter(cmd, "sampleID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(cmd, "sampleID", DbType.Int64, weighingAlert.SampleID);
			}
		
			if (weighingAlert.Flags == null)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, weighingAlert.Flags);
			}
			// JobID, LocationID and WeighingDataID skip the null branch and are passed directly as
			// values.
			db.AddInParameter(cmd, "jobID", DbType.Int64, weighingAlert.JobID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, weighingAlert.LocationID);
			db.AddInParameter(cmd, "weighingDataID", DbType.Int64, weighingAlert.WeighingDataID);
			// The output parameter carries the new ID back, and its size is sizeof(Int64), which
			// is 8 bytes. WeighingAlertID itself is never sent as an input.
			db.AddOutParameter(cmd, "weighingAlertID", DbType.Int64, sizeof(Int64));
			return cmd;
		}
		public void SetNewID(Database db, DbCommand command, WeighingAlert weighingAlert)
		{
			// Reads the output parameter by name from the executed command. The cast to long needs
			// a value, since unboxing DBNull.Value or null to long throws.
			long weighingAlertID = (long)db.GetParameterValue(command, "weighingAlertID");
			// Writes the ID onto the same object that was inserted, so the caller's reference sees
			// it without reading the row again.
			weighingAlert.WeighingAlertID = weighingAlertID;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Map database parameters to WeighingAlert insert factory parameters
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Several names here are not parameters of the insert command.
			switch (dbParameter)
			{
			
					// Names match case-sensitively and are returned in PascalCase; for example,
					// "resultID" gives "ResultID". "weighingAlertID" is not listed, so it, like
					// any unknown name or null, throws ArgumentException.
					case "capturedDateTime":
						return "CapturedDateTime";
			
					case "createdBy":
						return "CreatedBy";
			
					case "createdOn":
						return "CreatedOn";
			
					case "elementSymbol":
						return "ElementSymbol";
			
					case "entry":
						return "Entry";
			
					case "alert":
						return "Alert";

					case "type":
						return "Type";

					case "flags":
						return "Flags";

					case "jobID":
						return "JobID";

					case "locationID":
						return "LocationID";
			
					case "lastUpdatedBy":
						return "LastUpdatedBy";
			
					case "lastUpdatedOn":
						return "LastUpdatedOn";
			
					case "manual":
						return "Manual";
			
					case "resultID":
						return "ResultID";
			
					case "sampleID":
						return "SampleID";
			
					case "success":
						return "Success";
			
					case "target":
						return "Target";
			
					case "unit":
						return "Unit";
			
					case "weighingDataID":
						return "WeighingDataID";

							default:
				throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

			}	
		}
		#endregion
	}
}
