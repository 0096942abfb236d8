/*
 * Builds the InsertJobType stored procedure command from a JobType for the repository's Add,
 * registering jobTypeID as an output parameter. SetNewID then copies the value the procedure
 * writes there back into the entity. The name mapping turns procedure parameter names into JobType
 * property names for validation errors handled in the repository.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class JobTypeInsertFactory : IInsertFactory<JobType>
	{
		public DbCommand ConstructInsertCommand(Database db, JobType jobType)
		{
			var storedProcCommand = db.GetStoredProcCommand("InsertJobType");
			// For each nullable field, a null value picks the AddInParameter overload that takes
			// no value; otherwise the value is passed along.
			if (jobType.CreatedBy == null)
				db.AddInParameter(storedProcCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(storedProcCommand, "createdBy", DbType.String, jobType.CreatedBy);
			if (jobType.CreatedOn == null)
				db.AddInParameter(storedProcCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(storedProcCommand, "createdOn", DbType.DateTime, jobType.CreatedOn);
			if (jobType.Flags == null)
				db.AddInParameter(storedProcCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(storedProcCommand, "flags", DbType.Int32, jobType.Flags);
			db.AddOutParameter(storedProcCommand, "jobTypeID", DbType.Int32, jobType.JobTypeID);
			if (jobType.JobTypeName == null)
				db.AddInParameter(storedProcCommand, "jobTypeName", DbType.String);
			else
				db.AddInParameter(storedProcCommand, "jobTypeName", DbType.String, jobType.JobTypeName);
			if (jobType.LastUpdatedBy == null)
				db.AddInParameter(storedProcCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(storedProcCommand, "lastUpdatedBy", DbType.String, jobType.LastUpdatedBy);
			if (jobType.LastUpdatedOn == null)
				db.AddInParameter(storedProcCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(storedProcCommand, "lastUpdatedOn", DbType.DateTime, jobType.LastUpdatedOn);
			// LocationID is passed straight through, with no null branch.
			db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, jobType.LocationID);
			if (jobType.Prefix == null)
				db.AddInParameter(storedProcCommand, "prefix", DbType.String);
			else
				db.AddInParameter(storedProcCommand, "prefix", DbType.String, jobType.Prefix);
			if (jobType.Suffix == null)
				db.AddInParameter(storedProcCommand, "suffix", DbType.String);
			else
				db.AddInParameter(storedProcCommand, "suffix", DbType.String, jobType.Suffix);
			return storedProcCommand;
		}

		public void SetNewID(Database db, DbCommand command, JobType jobType)
		{
			// This must run only after the command has executed, because the procedure fills the
			// output value. The cast throws if that value comes back as DBNull.
			var parameterValue = (int)db.GetParameterValue(command, "jobTypeID");
			jobType.JobTypeID = parameterValue;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Maps camelCase parameter names to PascalCase properties. For example, a
				// validation message "prefix:some text" splits at the colon into "prefix" and
				// "some text", giving property Prefix. jobTypeID has no case here, so a message
				// naming it throws ArgumentException.
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "flags":
					return "Flags";
				case "jobTypeName":
					return "JobTypeName";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "prefix":
					return "Prefix";
				case "suffix":
					return "Suffix";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
