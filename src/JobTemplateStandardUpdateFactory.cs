/*
 * Builds the UpdateJobTemplateStandard stored-procedure command from a JobTemplateStandard. It
 * binds the same columns as the insert factory, but the entity's JobTemplateStandardID goes in as
 * an ordinary input. Optional strings, dates and Flags are added with no value when null and bound
 * otherwise. The three IDs JobTemplateID, LocationID and StandardID are bound without checks. The
 * mapper turns a parameter name from a validation error into the entity property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Runtime.CompilerServices;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class JobTemplateStandardUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobTemplateStandard>
	{
		public JobTemplateStandardUpdateFactory()
		{
		}

		/// <summary>
		/// Nothing is written back to the entity: there is no output parameter and no SetNewID,
		/// unlike the insert factory.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, JobTemplateStandard jobTemplateStandard)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobTemplateStandard");
			if (jobTemplateStandard.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, jobTemplateStandard.CreatedBy);
			}
			// This local serves CreatedOn and is later reused for LastUpdatedOn. Each time it is
			// re-read from the entity before .Value is taken.
			DateTime? createdOn = jobTemplateStandard.CreatedOn;
			if (!createdOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				createdOn = jobTemplateStandard.CreatedOn;
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, createdOn.Value);
			}
			if (jobTemplateStandard.DigestCode == null)
			{
				db.AddInParameter(dbCommand, "digestCode", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "digestCode", DbType.String, jobTemplateStandard.DigestCode);
			}
			if (!jobTemplateStandard.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				// Flags is bound as the nullable value, which is non-null on this branch.
				db.AddInParameter(dbCommand, "flags", DbType.Int32, jobTemplateStandard.Flags);
			}
			db.AddInParameter(dbCommand, "jobTemplateID", DbType.Int32, jobTemplateStandard.JobTemplateID);
			// The key is an input here, so the procedure receives whatever JobTemplateStandardID
			// the entity currently holds.
			db.AddInParameter(dbCommand, "jobTemplateStandardID", DbType.Int32, jobTemplateStandard.JobTemplateStandardID);
			if (jobTemplateStandard.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobTemplateStandard.LastUpdatedBy);
			}
			createdOn = jobTemplateStandard.LastUpdatedOn;
			if (!createdOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				createdOn = jobTemplateStandard.LastUpdatedOn;
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, createdOn.Value);
			}
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, jobTemplateStandard.LocationID);
			db.AddInParameter(dbCommand, "standardID", DbType.Int32, jobTemplateStandard.StandardID);
			return dbCommand;
		}

		/// <summary>
		/// Unlike the insert mapper, this one also recognises jobTemplateStandardID, because the
		/// key is bound as an input here. Example: "lastUpdatedOn" maps to "LastUpdatedOn"; an
		/// unknown name throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "createdBy")
			{
				return "CreatedBy";
			}
			if (dbParameter == "createdOn")
			{
				return "CreatedOn";
			}
			if (dbParameter == "digestCode")
			{
				return "DigestCode";
			}
			if (dbParameter == "flags")
			{
				return "Flags";
			}
			if (dbParameter == "jobTemplateID")
			{
				return "JobTemplateID";
			}
			if (dbParameter == "jobTemplateStandardID")
			{
				return "JobTemplateStandardID";
			}
			if (dbParameter == "lastUpdatedBy")
			{
				return "LastUpdatedBy";
			}
			if (dbParameter == "lastUpdatedOn")
			{
				return "LastUpdatedOn";
			}
			if (dbParameter == "locationID")
			{
				return "LocationID";
			}
			if (dbParameter == "standardID")
			{
				return "StandardID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
