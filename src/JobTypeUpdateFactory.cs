/*
 * Builds the UpdateJobType stored procedure command from a JobType for the repository's Save.
 * Every column the insert factory sends is sent here too, but jobTypeID is an input that carries
 * the entity's existing key rather than an output. The name mapping turns procedure parameter
 * names into JobType property names when HandleSqlException reports a validation error.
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
	internal class JobTypeUpdateFactory : IUpdateFactory<JobType>
	{
		public DbCommand ConstructUpdateCommand(Database db, JobType jobType)
		{
			var storedProcCommand = db.GetStoredProcCommand("UpdateJobType");
			// A null property is added through the AddInParameter overload without a value; a
			// property that is set is passed as its value.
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
			// The entity's current JobTypeID is sent as it is, with no null branch, and LocationID
			// is handled the same way below.
			db.AddInParameter(storedProcCommand, "jobTypeID", DbType.Int32, jobType.JobTypeID);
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

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Covers all ten parameters, including jobTypeID. For example, a message
				// "flags:some text" maps to property Flags, and any name not listed throws
				// ArgumentException.
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "flags":
					return "Flags";
				case "jobTypeID":
					return "JobTypeID";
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
