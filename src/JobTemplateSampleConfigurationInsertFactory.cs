/*
 * Builds the insert stored procedure call for a JobTemplateSampleConfiguration and, after that
 * call has run, copies the database-generated ID back onto the entity. ConstructInsertCommand adds
 * one input parameter per field and uses the value-less AddInParameter overload when a field is
 * null. The new ID is declared as an output parameter. SetNewID must run after the command has
 * executed, on the same command object, because it reads that output. The name mapper lets error
 * handling turn a parameter name reported by the procedure into the entity's property name.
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
	internal sealed class JobTemplateSampleConfigurationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobTemplateSampleConfiguration>
	{
		#region Constructors

		public JobTemplateSampleConfigurationInsertFactory()
		{
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Each optional field follows the same pattern. A null value still declares the parameter,
		/// only without a value, so the procedure receives the full set of parameter names
		/// whichever fields are filled.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, JobTemplateSampleConfiguration jobTemplateSampleConfiguration)
		{
			var command = db.GetStoredProcCommand("InsertJobTemplateSampleConfiguration");

			if (jobTemplateSampleConfiguration.CreatedBy == null)
			{
			    db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
			    db.AddInParameter(command, "createdBy", DbType.String, jobTemplateSampleConfiguration.CreatedBy);
			}

			if (jobTemplateSampleConfiguration.CreatedOn == null)
			{
			    db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
			    db.AddInParameter(command, "createdOn", DbType.DateTime, jobTemplateSampleConfiguration.CreatedOn);
			}

			if (jobTemplateSampleConfiguration.FirstSampleNumber == null)
			{
			    db.AddInParameter(command, "firstSampleNumber", DbType.Int32);
			}
			else
			{
			    db.AddInParameter(command, "firstSampleNumber", DbType.Int32, jobTemplateSampleConfiguration.FirstSampleNumber);
			}

			if (jobTemplateSampleConfiguration.Flags == null)
			{
			    db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
			    db.AddInParameter(command, "flags", DbType.Int32, jobTemplateSampleConfiguration.Flags);
			}

			if (jobTemplateSampleConfiguration.IncrementBetween == null)
			{
			    // IncrementBetween and IncrementWithin are sent as DbType.Currency, a fixed-point
			    // money type, not as Int32 like the sample numbers.
			    db.AddInParameter(command, "incrementBetween", DbType.Currency);
			}
			else
			{
			    db.AddInParameter(command, "incrementBetween", DbType.Currency, jobTemplateSampleConfiguration.IncrementBetween);
			}

			if (jobTemplateSampleConfiguration.IncrementWithin == null)
			{
			    db.AddInParameter(command, "incrementWithin", DbType.Currency);
			}
			else
			{
			    db.AddInParameter(command, "incrementWithin", DbType.Currency, jobTemplateSampleConfiguration.IncrementWithin);
			}

			// JobTemplateID and LocationID have no null branch and are always passed with their
			// value.
			db.AddInParameter(command, "jobTemplateID", DbType.Int32, jobTemplateSampleConfiguration.JobTemplateID);

			// This is the output parameter that the procedure fills with the new row's ID and that
			// SetNewID reads back. The mapper below has no case for this name, so a validation
			// error naming it throws ArgumentException.
			db.AddOutParameter(command, "jobTemplateSampleConfigurationID", DbType.Int32, jobTemplateSampleConfiguration.JobTemplateSampleConfigurationID);

			if (jobTemplateSampleConfiguration.LastSampleNumber == null)
			{
			    db.AddInParameter(command, "lastSampleNumber", DbType.Int32);
			}
			else
			{
			    db.AddInParameter(command, "lastSampleNumber", DbType.Int32, jobTemplateSampleConfiguration.LastSampleNumber);
			}

			if (jobTemplateSampleConfiguration.LastUpdatedBy == null)
			{
			    db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
			    db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobTemplateSampleConfiguration.LastUpdatedBy);
			}

			if (jobTemplateSampleConfiguration.LastUpdatedOn == null)
			{
			    db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
			    db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobTemplateSampleConfiguration.LastUpdatedOn);
			}

			db.AddInParameter(command, "locationID", DbType.Int32, jobTemplateSampleConfiguration.LocationID);

			if (jobTemplateSampleConfiguration.NoofDigits == null)
			{
			    db.AddInParameter(command, "noofDigits", DbType.Int32);
			}
			else
			{
			    db.AddInParameter(command, "noofDigits", DbType.Int32, jobTemplateSampleConfiguration.NoofDigits);
			}

			if (jobTemplateSampleConfiguration.NumberInRanges == null)
			{
			    db.AddInParameter(command, "numberInRanges", DbType.Boolean);
			}
			else
			{
			    db.AddInParameter(command, "numberInRanges", DbType.Boolean, jobTemplateSampleConfiguration.NumberInRanges);
			}

			if (jobTemplateSampleConfiguration.Prefix == null)
			{
			    db.AddInParameter(command, "prefix", DbType.String);
			}
			else
			{
			    db.AddInParameter(command, "prefix", DbType.String, jobTemplateSampleConfiguration.Prefix);
			}

			if (jobTemplateSampleConfiguration.SampleNumber == null)
			{
			    db.AddInParameter(command, "sampleNumber", DbType.String);
			}
			else
			{
			    db.AddInParameter(command, "sampleNumber", DbType.String, jobTemplateSampleConfiguration.SampleNumber);
			}

			if (jobTemplateSampleConfiguration.Suffix == null)
			{
			    db.AddInParameter(command, "suffix", DbType.String);
			}
			else
			{
			    db.AddInParameter(command, "suffix", DbType.String, jobTemplateSampleConfiguration.Suffix);
			}

			return command;
		}

		/// <summary>
		/// Call this only after the insert command has executed; before that, the output parameter
		/// carries no value from the database.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, JobTemplateSampleConfiguration jobTemplateSampleConfiguration)
		{
			// The unboxing cast needs the output to come back as a non-null Int32; DBNull or any
			// other numeric type throws InvalidCastException.
			var jobTemplateSampleConfigurationID = (int)db.GetParameterValue(command, "jobTemplateSampleConfigurationID");
			jobTemplateSampleConfiguration.JobTemplateSampleConfigurationID = jobTemplateSampleConfigurationID;
		}

		/// <summary>
		/// Maps procedure parameter names to entity property names, for example "noofDigits" to
		/// "NoofDigits". Matching is case-sensitive, and any unlisted name throws
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "firstSampleNumber":
					return "FirstSampleNumber";
				case "flags":
					return "Flags";
				case "incrementBetween":
					return "IncrementBetween";
				case "incrementWithin":
					return "IncrementWithin";
				case "jobTemplateID":
					return "JobTemplateID";
				case "lastSampleNumber":
					return "LastSampleNumber";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "noofDigits":
					return "NoofDigits";
				case "numberInRanges":
					return "NumberInRanges";
				case "prefix":
					return "Prefix";
				case "sampleNumber":
					return "SampleNumber";
				case "suffix":
					return "Suffix";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion Methods
	}
}
