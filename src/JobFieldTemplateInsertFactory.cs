/*
 * Builds the command that runs the InsertJobFieldTemplate stored procedure from a
 * JobFieldTemplate. After the command has run, the generated ID is copied back onto the same
 * object. ConstructInsertCommand binds eleven input parameters plus one output parameter for the
 * ID. SetNewID must then be called with that same executed command to read the output. The mapper
 * translates each input parameter name to the entity property it came from.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates DBCommand to INSERT a new Domain Object.
	/// </summary>
	internal sealed class JobFieldTemplateInsertFactory: IInsertFactory<JobFieldTemplate>, IDbToBusinessEntityNameMapper
	{
		#region IInsertFactory Members
		
		/// <summary>
		/// Constructs a DBCommand to INSERT a Domain Object.
		/// </summary>
		/// <param name="db">A database connection.</param>
		/// <param name="jobFieldTemplate">The Doamin Object whose persistence to INSERT</param>
		/// <returns>A DBCommand used to INSERT a Domain Object.</returns>
		public DbCommand ConstructInsertCommand(Database db, JobFieldTemplate jobFieldTemplate)
		{
			// The object must not be null. Ten of the eleven input properties are tested for null
			// first: when a property is null, its parameter is added by name and type with no
			// value; otherwise its value is bound.
			DbCommand command = db.GetStoredProcCommand("InsertJobFieldTemplate");
			
			if (jobFieldTemplate.Active == null)
			{
				db.AddInParameter(command, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "active", DbType.Boolean, jobFieldTemplate.Active);
			}
			
			if (jobFieldTemplate.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, jobFieldTemplate.CreatedBy);
			}
			
			if (jobFieldTemplate.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, jobFieldTemplate.CreatedOn);
			}
			
			if (jobFieldTemplate.Flags == null)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, jobFieldTemplate.Flags);
			}
			
			if (jobFieldTemplate.JobFieldTemplateDescription == null)
			{
				db.AddInParameter(command, "jobFieldTemplateDescription", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "jobFieldTemplateDescription", DbType.String, jobFieldTemplate.JobFieldTemplateDescription);
			}
			
			// jobFieldTemplateID is an output parameter that the procedure fills and SetNewID
			// reads after execution. Whatever ID the object held beforehand is not sent as an
			// input value.
			db.AddOutParameter(command, "jobFieldTemplateID", DbType.Int32, jobFieldTemplate.JobFieldTemplateID);
			
			if (jobFieldTemplate.JobFieldTemplateName == null)
			{
				db.AddInParameter(command, "jobFieldTemplateName", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "jobFieldTemplateName", DbType.String, jobFieldTemplate.JobFieldTemplateName);
			}
			
			if (jobFieldTemplate.LabDefault == null)
			{
				db.AddInParameter(command, "labDefault", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "labDefault", DbType.Boolean, jobFieldTemplate.LabDefault);
			}
			
			if (jobFieldTemplate.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobFieldTemplate.LastUpdatedBy);
			}
			
			if (jobFieldTemplate.LastUpdatedOn == null)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobFieldTemplate.LastUpdatedOn);
			}
			
			// LocationID is the only input bound without a null test, so its current value is
			// always sent.
			db.AddInParameter(command, "locationID", DbType.Int32, jobFieldTemplate.LocationID);
			
			if (jobFieldTemplate.Target == null)
			{
				db.AddInParameter(command, "target", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "target", DbType.String, jobFieldTemplate.Target);
			}
			
			return command;
		}
		
		/// <summary>
		/// Sets a new JobFieldTemplateID in the Domain Object 
		/// following DBCommand completion.
		/// </summary>
		/// <param name="db">A database connection.</param>
		/// <param name="command">An expended DBCommand.</param>
		/// <param name="jobFieldTemplate">Domain Object to modify.</param>
		public void SetNewID(Database db, DbCommand command, JobFieldTemplate jobFieldTemplate)
		{
			// This works only after the command has executed, since the procedure writes the
			// output value. The cast to int throws InvalidCastException if the parameter holds
			// DBNull, so a procedure that does not set the ID makes this call fail instead of
			// storing a zero.
			int newJobFieldTemplateID = (int) db.GetParameterValue(command, "jobFieldTemplateID");
			jobFieldTemplate.JobFieldTemplateID = newJobFieldTemplateID;
		}
		
		#endregion
		
		#region IDbToBusinessEntityNameMapper Members
		
		///<summary>
		///</summary>
		///<param name="dbParameter"></param>
		///<returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch covers the eleven input parameter names. jobFieldTemplateID is the output
			// parameter, so it falls to the default and throws.
			switch(dbParameter)
			{
				case "active":
					return "Active";
				
				case "createdBy":
					return "CreatedBy";
				
				case "createdOn":
					return "CreatedOn";
				
				case "flags":
					return "Flags";
				
				case "jobFieldTemplateDescription":
					return "JobFieldTemplateDescription";
				
				case "jobFieldTemplateName":
					return "JobFieldTemplateName";
				
				case "target":
					return "Target";
				
				case "labDefault":
					return "LabDefault";
				
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				
				case "locationID":
					return "LocationID";
				
				default:
					{
						// The formatted resource text becomes the exception message, and
						// dbParameter becomes its ParamName.
						throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}
		#endregion
	}	
}
