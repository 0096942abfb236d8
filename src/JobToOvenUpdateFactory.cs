/*
 * Builds the UpdateJobToOven stored-procedure command from a JobToOven entity and maps its ten
 * parameter names back to entity properties. jobToOvenID, jobID and ovenID are always passed with
 * their values. Each of the seven remaining properties goes through a null check that picks the
 * AddInParameter overload without a value for null and the overload carrying the value otherwise.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class JobToOvenUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<global::BraveNor.LIMS.DAL.BusinessEntities.JobToOven>
	{
	
		#region IUpdateFactory Members

		public JobToOvenUpdateFactory() { }

		/// <summary>
		/// jobToOven must not be null, since its properties are read without a guard; the command
		/// is built but not executed.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, global::BraveNor.LIMS.DAL.BusinessEntities.JobToOven jobToOven)
		{
			DbCommand updateCommand = db.GetStoredProcCommand("UpdateJobToOven");

			// These three parameters have no null branch. jobID is Int64, while jobToOvenID and
			// ovenID are Int32, matching how the row factories read them.
			db.AddInParameter(updateCommand, "jobToOvenID", DbType.Int32, jobToOven.JobToOvenID);
			db.AddInParameter(updateCommand, "jobID", DbType.Int64, jobToOven.JobID);
			db.AddInParameter(updateCommand, "ovenID", DbType.Int32, jobToOven.OvenID);
			if (jobToOven.StartDate == null)
			{
				db.AddInParameter(updateCommand, "startDate", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "startDate", DbType.DateTime, jobToOven.StartDate);
			}
			if (jobToOven.FinishDate == null)
			{
				db.AddInParameter(updateCommand, "finishDate", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "finishDate", DbType.DateTime, jobToOven.FinishDate);
			}
			// Worked case: if Temperature is null, temperature is added as an Int32 parameter with
			// no value; if Temperature is 180, it is added with value 180.
			if (jobToOven.Temperature == null)
			{
				db.AddInParameter(updateCommand, "temperature", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "temperature", DbType.Int32, jobToOven.Temperature);
			}
			if (jobToOven.TemperatureUnitID == null)
			{
				db.AddInParameter(updateCommand, "temperatureUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "temperatureUnitID", DbType.Int32, jobToOven.TemperatureUnitID);
			}
			if (jobToOven.TrayNo == null)
			{
				db.AddInParameter(updateCommand, "trayNo", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "trayNo", DbType.String, jobToOven.TrayNo);
			}
			if (jobToOven.ThermometerUsed == null)
			{
				db.AddInParameter(updateCommand, "thermometerUsed", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "thermometerUsed", DbType.String, jobToOven.ThermometerUsed);
			}
			if (jobToOven.ThePot == null)
			{
				db.AddInParameter(updateCommand, "thePot", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "thePot", DbType.String, jobToOven.ThePot);
			}

			return updateCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Reverse table for the parameters above, from camelCase name to PascalCase property, for
		/// example "thePot" to "ThePot". Matching is case-sensitive, and any unlisted name throws
		/// an ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "jobToOvenID": return "JobToOvenID";
				case "jobID": return "JobID";
				case "ovenID": return "OvenID";
				case "startDate": return "StartDate";
				case "finishDate": return "FinishDate";
				case "temperature": return "Temperature";
				case "temperatureUnitID": return "TemperatureUnitID";
				case "trayNo": return "TrayNo";
				case "thermometerUsed": return "ThermometerUsed";
				case "thePot": return "ThePot";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
