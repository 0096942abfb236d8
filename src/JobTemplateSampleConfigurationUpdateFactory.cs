/*
 * Builds the update stored procedure call for a JobTemplateSampleConfiguration and maps procedure
 * parameter names back to entity property names when an error is reported. It mirrors the insert
 * factory field for field, except that the row's ID goes in as an ordinary input identifying the
 * row to change. As a result there is no output parameter and nothing to read back after the call.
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
	internal class JobTemplateSampleConfigurationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobTemplateSampleConfiguration>
	{
		#region Constructors

		public JobTemplateSampleConfigurationUpdateFactory()
		{
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Every field is sent whether or not it changed. Null optional fields use the value-less
		/// overload, so the procedure receives the same set of parameter names on every call.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, JobTemplateSampleConfiguration jobTemplateSampleConfiguration)
		{
			var command = db.GetStoredProcCommand("UpdateJobTemplateSampleConfiguration");

			// For example, a null CreatedBy declares createdBy with no value, while a non-null
			// string is sent as DbType.String.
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
			    // The two increments use DbType.Currency here just as in the insert factory.
			    // Changing the type in only one of the factories would make inserted and updated
			    // values travel with different types.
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

			// JobTemplateID and LocationID are passed without a null check, as is the ID below.
			db.AddInParameter(command, "jobTemplateID", DbType.Int32, jobTemplateSampleConfiguration.JobTemplateID);

			// Unlike in the insert factory, the ID is an input value here, so the entity must
			// already carry it when the command is built.
			db.AddInParameter(command, "jobTemplateSampleConfigurationID", DbType.Int32, jobTemplateSampleConfiguration.JobTemplateSampleConfigurationID);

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
			    // NumberInRanges is the only Boolean parameter, and like the others it is sent
			    // without a value when null.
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
		/// Uses the same mapping as the insert factory plus jobTemplateSampleConfigurationID, which
		/// appears here because it is an input. Matching is case-sensitive, and any unlisted name
		/// throws ArgumentException.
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
				case "jobTemplateSampleConfigurationID":
					return "JobTemplateSampleConfigurationID";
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
