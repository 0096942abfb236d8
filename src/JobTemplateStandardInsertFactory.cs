/*
 * Builds the InsertJobTemplateStandard stored-procedure command from a JobTemplateStandard and,
 * after it runs, copies the generated key back onto the same entity. Optional strings, dates and
 * Flags are added with no value when null and bound otherwise. The key travels as an output
 * parameter that SetNewID reads, so SetNewID only makes sense after the command has executed. The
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
	internal sealed class JobTemplateStandardInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobTemplateStandard>
	{
		public JobTemplateStandardInsertFactory()
		{
		}

		/// <summary>
		/// A null jobTemplateStandard throws NullReferenceException on the first property read.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, JobTemplateStandard jobTemplateStandard)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertJobTemplateStandard");
			if (jobTemplateStandard.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, jobTemplateStandard.CreatedBy);
			}
			// One nullable local is used for CreatedOn here and reused for LastUpdatedOn below. It
			// is re-read from the entity before .Value, so each branch uses the current property
			// value.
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
				// Flags is bound as the nullable itself, not as .Value. On this branch it always
				// holds a value.
				db.AddInParameter(dbCommand, "flags", DbType.Int32, jobTemplateStandard.Flags);
			}
			// JobTemplateID, LocationID and StandardID are bound without a null check.
			db.AddInParameter(dbCommand, "jobTemplateID", DbType.Int32, jobTemplateStandard.JobTemplateID);
			// Output parameter that the procedure fills with the new key. SetNewID reads it back
			// using this same name.
			db.AddOutParameter(dbCommand, "jobTemplateStandardID", DbType.Int32, jobTemplateStandard.JobTemplateStandardID);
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
		/// Call only after the command has executed, because the output parameter is filled during
		/// execution.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, JobTemplateStandard jobTemplateStandard)
		{
			// The unboxing cast needs a non-null Int32 in the output parameter. A DBNull there
			// throws InvalidCastException.
			int num = (int)db.GetParameterValue(command, "jobTemplateStandardID");
			jobTemplateStandard.JobTemplateStandardID = num;
		}

		/// <summary>
		/// Covers every input parameter. jobTemplateStandardID is output only and is not listed, so
		/// it throws like any unknown name. Example: "flags" maps to "Flags".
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
