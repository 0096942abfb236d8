/*
 * Builds the command for the UpdateJobTemplateWorksheetMessage stored procedure from an entity and
 * maps the procedure's parameter names back to property names. It passes the same fields as the
 * insert factory. The difference is that jobTemplateWorksheetMessageID is an input that picks the
 * row to update, not an output, so no ID is read back. Nullable fields are added with no value
 * when they are null.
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
	internal class JobTemplateWorksheetMessageUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobTemplateWorksheetMessage>
	{
	#region IUpdateFactory<JobTemplateWorksheetMessage> Members

		public JobTemplateWorksheetMessageUpdateFactory()
		{
		}

		/// <summary>
		/// Every field is sent, so properties the caller left null are passed as value-less
		/// parameters rather than being skipped.
		/// </summary>
		public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, JobTemplateWorksheetMessage jobTemplateWorksheetMessage)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateJobTemplateWorksheetMessage");
			// A null reference-type field is added as a typed parameter without a value.
			if (jobTemplateWorksheetMessage.CreatedBy == null) 
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else 
			{
				db.AddInParameter(command, "createdBy", DbType.String, jobTemplateWorksheetMessage.CreatedBy);
			}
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
			// JobTemplateID, the row ID and LocationID are passed unconditionally, with no null
			// branch.
			db.AddInParameter(command, "jobTemplateID", DbType.Int32,jobTemplateWorksheetMessage.JobTemplateID);
			// The entity's own ID selects the row. An entity that was never loaded or inserted
			// still carries its default ID here.
			db.AddInParameter(command, "jobTemplateWorksheetMessageID", DbType.Int32,jobTemplateWorksheetMessage.JobTemplateWorksheetMessageID);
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
				db.AddInParameter(command, "noteID", DbType.Int64);
			} 
			else 
			{
				db.AddInParameter(command, "noteID", DbType.Int64, jobTemplateWorksheetMessage.NoteID);
			}

			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Includes jobTemplateWorksheetMessageID, because here it is an input that a validation
		/// error can name. Any unknown name throws an ArgumentException, which then replaces the
		/// validation exception HandleSqlException was building.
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
				case "jobTemplateWorksheetMessageID":
					return "JobTemplateWorksheetMessageID";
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
