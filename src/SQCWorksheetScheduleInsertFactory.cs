using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is responsible for building the insert command required to insert this SQCWorksheetSchedule data object into the database, sqcWorksheetSchedulerespectively using the Microsoft Enterprise Library.
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
	internal sealed class SQCWorksheetScheduleInsertFactory : IInsertFactory<SQCWorksheetSchedule>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This method creates an insert command based on the given Microsoft Enterprise Library Database object.
		/// </summary>
        /// <param name="db">Instance of the Microsoft Enterprise Library Database object that is used to create the instance of the command</param>
		/// <param name="sQCWorksheetSchedule">Represents the SQCWorksheetSchedule business object that the parameters are created from.</param> 
		/// <returns>A DbCommand that has been generated.</returns>
		public DbCommand ConstructInsertCommand(Database db, SQCWorksheetSchedule sQCWorksheetSchedule)
		{
			// The ID is not an input. It comes back through the output parameter added at the end.
			DbCommand command = db.GetStoredProcCommand("InsertSQCWorksheetSchedule");
			// Null properties are added without a value, so the procedure always receives the full
			// parameter list.
			if(sQCWorksheetSchedule.Name == null)
				db.AddInParameter(command, "name", DbType.String);
			else
				db.AddInParameter(command, "name", DbType.String, sQCWorksheetSchedule.Name);
			if(sQCWorksheetSchedule.Description == null)
				db.AddInParameter(command, "description", DbType.String);
			else
				db.AddInParameter(command, "description", DbType.String, sQCWorksheetSchedule.Description);
			if(sQCWorksheetSchedule.Active == null)
				db.AddInParameter(command, "active", DbType.Boolean);
			else
				db.AddInParameter(command, "active", DbType.Boolean, sQCWorksheetSchedule.Active);
			if(sQCWorksheetSchedule.Flags == null)
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, sQCWorksheetSchedule.Flags);
			if(sQCWorksheetSchedule.LocationID == null)
				db.AddInParameter(command, "locationID", DbType.Int32);
			else
				db.AddInParameter(command, "locationID", DbType.Int32, sQCWorksheetSchedule.LocationID);
			// DivisionID must fit in a short when the command runs.
			if(sQCWorksheetSchedule.DivisionID == null)
				db.AddInParameter(command, "divisionID", DbType.Int16);
			else
				db.AddInParameter(command, "divisionID", DbType.Int16, sQCWorksheetSchedule.DivisionID);
			if(sQCWorksheetSchedule.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, sQCWorksheetSchedule.CreatedBy);
			if(sQCWorksheetSchedule.CreatedOn == null)
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, sQCWorksheetSchedule.CreatedOn);
			if(sQCWorksheetSchedule.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, sQCWorksheetSchedule.LastUpdatedBy);
			if(sQCWorksheetSchedule.LastUpdatedOn == null)
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sQCWorksheetSchedule.LastUpdatedOn);
			// The output parameter is 8 bytes in size, the width of an Int64 key.
			db.AddOutParameter(command, "sQCWorksheetScheduleID", DbType.Int64, 8);

			return command;
		}

		/// <summary>
		/// This method should be called after the insert has been completed to take any output parameters and reassociate them with the domain object.
		/// </summary>
        /// <param name="db">Instance of the Microsoft Enterprise Library Database object that is used to create the instance of the command</param>
		/// <param name="command">An instance of the command that was previously created.</param>
		/// <param name="sQCWorksheetSchedule">An instance of the domain object that is having its ID reset.</param> 
		public void SetNewID(Database db, DbCommand command, SQCWorksheetSchedule sQCWorksheetSchedule)
		{
			// The parameter is read under a name that differs in case from the one added in
			// ConstructInsertCommand. This cast throws if the value is DBNull, so call this only
			// after the insert has run.
			long newID = (long)db.GetParameterValue(command, "SQCWorksheetScheduleID");
			sQCWorksheetSchedule.SQCWorksheetScheduleID = newID;
		}

		/// <summary>
		/// This method takes in a field name for the SQCWorksheetSchedule business entity and correlates it to the actual stored procedure parameter name.
		/// </summary>
		/// <param name="dbParameter">The name of the database procedure parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// These names must match the insert parameters, including the output key.
			switch(dbParameter)
			{
				case "sQCWorksheetScheduleID":
				{
					return "SQCWorksheetScheduleID";
				}
				case "name":
				{
					return "Name";
				}
				case "description":
				{
					return "Description";
				}
				case "active":
				{
					return "Active";
				}
				case "flags":
				{
					return "Flags";
				}
				case "locationID":
				{
					return "LocationID";
				}
				case "divisionID":
				{
					return "DivisionID";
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
				default:
				{
					// Developer, either you spelt the name of the parameter wrong or this is not the right class.
					throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );
				}
			}
		}

	}
}
