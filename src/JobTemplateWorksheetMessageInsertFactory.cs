/*
 * Builds the command for the InsertJobTemplateWorksheetMessage stored procedure from an entity and
 * reads back the ID the database assigns. ConstructInsertCommand adds one parameter for each
 * stored field and registers the new ID as an output parameter. After the command has run,
 * SetNewID copies that output value into the entity, so it must be called only after execution.
 * The mapper turns the procedure's parameter names into entity property names for validation
 * errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class JobTemplateWorksheetMessageInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobTemplateWorksheetMessage>
	{
		#region IInsertFactory<JobTemplateWorksheetMessage> Members

		public JobTemplateWorksheetMessageInsertFactory()
		{
		}

		/// <summary>
		/// Nullable fields are added either without a value or with the entity's value.
		/// JobTemplateID and LocationID are always passed with their value.
		/// </summary>
		public System.Data.Common.DbCommand ConstructInsertCommand(Database db, JobTemplateWorksheetMessage jobTemplateWorksheetMessage)
		{
			DbCommand command = db.GetStoredProcCommand("InsertJobTemplateWorksheetMessage");
			// A null reference-type field is added as a typed parameter with no value supplied,
			// instead of passing the null itself.
			if (jobTemplateWorksheetMessage.CreatedBy == null) 
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else 
			{
				db.AddInParameter(command, "createdBy", DbType.String, jobTemplateWorksheetMessage.CreatedBy);
			}
			// Comparing with null here means CreatedOn is a nullable type. The same pattern is
			// used below for Flags, LastUpdatedOn and NoteID.
			if (jobTemplateWorksheetMessage.CreatedOn == null)  
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			} 
			else 
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, jobTemplateWorksheetMessage.CreatedOn);
			}
			if (jobTemplateWorksheetMessage.DigestCode == null) 
			{
				db.AddInParameter(command, "digestCode", DbType.String);
			}
			else 
			{
				db.AddInParameter(command, "digestCode", DbType.String, jobTemplateWorksheetMessage.DigestCode);
			}
			if (jobTemplateWorksheetMessage.Flags == null)  
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			} 
			else 
			{
				db.AddInParameter(command, "flags", DbType.Int32, jobTemplateWorksheetMessage.Flags);
			}
			// Added unconditionally, with no null branch.
			db.AddInParameter(command, "jobTemplateID", DbType.Int32,jobTemplateWorksheetMessage.JobTemplateID);
			// Registers the output parameter that the procedure fills with the new row's ID.
			// SetNewID reads it after execution.
			db.AddOutParameter(command, "jobTemplateWorksheetMessageID", DbType.Int32, jobTemplateWorksheetMessage.JobTemplateWorksheetMessageID);
			if (jobTemplateWorksheetMessage.LastUpdatedBy == null) 
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else 
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobTemplateWorksheetMessage.LastUpdatedBy);
			}
			if (jobTemplateWorksheetMessage.LastUpdatedOn == null)  
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			} 
			else 
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobTemplateWorksheetMessage.LastUpdatedOn);
			}
			db.AddInParameter(command, "locationID", DbType.Int32,jobTemplateWorksheetMessage.LocationID);
			if (jobTemplateWorksheetMessage.NoteID == null)  
			{
				// NoteID is sent as a 64-bit integer.
				db.AddInParameter(command, "noteID", DbType.Int64);
			} 
			else 
			{
				db.AddInParameter(command, "noteID", DbType.Int64, jobTemplateWorksheetMessage.NoteID);
			}

			return command;
		}

		/// <summary>
		/// Must run after the insert command has executed, because the output value exists only
		/// then. The direct int cast throws if the procedure leaves the output as DBNull.
		/// </summary>
		public void SetNewID(Database db, System.Data.Common.DbCommand command, JobTemplateWorksheetMessage jobTemplateWorksheetMessage)
		{
			int jobTemplateWorksheetMessageID = (int) db.GetParameterValue(command, "jobTemplateWorksheetMessageID");
			jobTemplateWorksheetMessage.JobTemplateWorksheetMessageID = jobTemplateWorksheetMessageID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Used when the procedure raises a validation error naming a parameter, for example
		/// "digestCode" becomes "DigestCode". The output jobTemplateWorksheetMessageID is not
		/// mapped, so an error naming it throws an ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "digestCode":
					return "DigestCode";
				case "flags":
					return "Flags";
				case "jobTemplateID":
					return "JobTemplateID";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "noteID":
					return "NoteID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
