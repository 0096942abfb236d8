/*
 * Turns a JobSamplePreparation entity into a stored procedure insert command and then copies the
 * database-assigned key back onto the entity. ConstructInsertCommand adds one input parameter per
 * written property, plus an output parameter for the new key. The caller must run
 * ConstructInsertCommand, then execute the command, then call SetNewID on the same command,
 * because SetNewID reads that output parameter. MapDbParameterToBusinessEntityProperty turns a
 * parameter name back into the property name, spelled exactly as the command uses it.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for inserting JobSamplePreparation entities into the database.
	/// </summary>
	internal sealed class JobSamplePreparationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobSamplePreparation>
	{
		/// <summary>
		/// Constructs an instance of DbCommand which is used to insert an object into the database.
		/// </summary>
		/// <param name="db">The Database object that is used to create the DbCommand.</param>
		/// <param name="jobSamplePreparation">The business entity instance that is to be inserted into the database.</param>
		/// <returns>The DbCommand that will be used to insert the object into the database.</returns>
		public DbCommand ConstructInsertCommand(Database db, JobSamplePreparation jobSamplePreparation)
		{
			// The name of the stored procedure we must call to insert a JobSamplePreparation.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertJobSamplePreparation");

			// For a reference-typed property, a null value adds the parameter with no value, while
			// a non-null value adds it with the value. The stored procedure therefore always
			// receives a parameter under this name.
			if (jobSamplePreparation.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, jobSamplePreparation.CreatedBy);
			// Nullable value properties follow the same rule through HasValue: no value gives a
			// parameter with no value, and otherwise the wrapped value is passed.
			if (!jobSamplePreparation.CreatedOn.HasValue)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobSamplePreparation.CreatedOn);
			// These properties are passed straight through with no null check, so their value is
			// sent as given.
			db.AddInParameter(dbCommand, "crusherID", DbType.Int32, jobSamplePreparation.CrusherID);
			db.AddInParameter(dbCommand, "crushingStatus", DbType.Int32, jobSamplePreparation.CrushingStatus);
			db.AddInParameter(dbCommand, "dryingStatusID", DbType.Int32, jobSamplePreparation.DryingStatusID);
			if (!jobSamplePreparation.DryingTime.HasValue)
				db.AddInParameter(dbCommand, "dryingTime", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "dryingTime", DbType.Int32, jobSamplePreparation.DryingTime);
			// jobID is sent as Int64 to match the 64-bit JobID the reader factory reads back with
			// GetInt64.
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobSamplePreparation.JobID);
			db.AddInParameter(dbCommand, "labelPrintingDone", DbType.Boolean, jobSamplePreparation.LabelPrintingDone);
			if (jobSamplePreparation.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobSamplePreparation.LastUpdatedBy);
			if (!jobSamplePreparation.LastUpdatedOn.HasValue)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobSamplePreparation.LastUpdatedOn);
			if (!jobSamplePreparation.OvenInTime.HasValue)
				db.AddInParameter(dbCommand, "ovenInTime", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "ovenInTime", DbType.DateTime, jobSamplePreparation.OvenInTime);
			if (!jobSamplePreparation.OvenOutTime.HasValue)
				db.AddInParameter(dbCommand, "ovenOutTime", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "ovenOutTime", DbType.DateTime, jobSamplePreparation.OvenOutTime);
			db.AddInParameter(dbCommand, "packetAndBoxStatus", DbType.Int32, jobSamplePreparation.PacketAndBoxStatus);
			if (!jobSamplePreparation.PreparationLocationID.HasValue)
				db.AddInParameter(dbCommand, "preparationLocationID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "preparationLocationID", DbType.Int32, jobSamplePreparation.PreparationLocationID);
			if (!jobSamplePreparation.PreparationMode.HasValue)
				db.AddInParameter(dbCommand, "preparationMode", DbType.Boolean);
			else
				db.AddInParameter(dbCommand, "preparationMode", DbType.Boolean, jobSamplePreparation.PreparationMode);
			db.AddInParameter(dbCommand, "preWeighingStatus", DbType.Int32, jobSamplePreparation.PreWeighingStatus);
			if (!jobSamplePreparation.PulverizerID.HasValue)
				db.AddInParameter(dbCommand, "pulverizerID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "pulverizerID", DbType.Int32, jobSamplePreparation.PulverizerID);
			if (!jobSamplePreparation.PulverizerStatusID.HasValue)
				db.AddInParameter(dbCommand, "pulverizerStatusID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "pulverizerStatusID", DbType.Int32, jobSamplePreparation.PulverizerStatusID);
			if (jobSamplePreparation.SieveSpecification == null)
				db.AddInParameter(dbCommand, "sieveSpecification", DbType.String);
			else
				db.AddInParameter(dbCommand, "sieveSpecification", DbType.String, jobSamplePreparation.SieveSpecification);
			db.AddInParameter(dbCommand, "prepOrder", DbType.Int32, jobSamplePreparation.PrepOrder);
			// blockNumber uses DbType.Int16, the same width the reader factory uses with GetInt16.
			db.AddInParameter(dbCommand, "blockNumber", DbType.Int16, jobSamplePreparation.BlockNumber);
			if (!jobSamplePreparation.LocationID.HasValue)
				db.AddInParameter(dbCommand, "locationID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "locationID", DbType.Int32, jobSamplePreparation.LocationID);
			if (!jobSamplePreparation.Flags.HasValue)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, jobSamplePreparation.Flags);
			if (!jobSamplePreparation.SampleID.HasValue)
				db.AddInParameter(dbCommand, "sampleID", DbType.Int64);
			else
				db.AddInParameter(dbCommand, "sampleID", DbType.Int64, jobSamplePreparation.SampleID);
			// From here several parameter names start with a capital letter, unlike the camel-case
			// names above. The stored procedure and the name mapper below must use exactly the
			// same spelling.
			if (!jobSamplePreparation.PrepFinishedDate.HasValue)
				db.AddInParameter(dbCommand, "PrepFinishedDate", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "PrepFinishedDate", DbType.DateTime, jobSamplePreparation.PrepFinishedDate);
			if (jobSamplePreparation.PrepFinishedBy == null)
				db.AddInParameter(dbCommand, "PrepFinishedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "PrepFinishedBy", DbType.String, jobSamplePreparation.PrepFinishedBy);

			if (jobSamplePreparation.SetupBy == null)
				db.AddInParameter(dbCommand, "SetupBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "SetupBy", DbType.String, jobSamplePreparation.SetupBy);
			if (!jobSamplePreparation.SetupOn.HasValue)
				db.AddInParameter(dbCommand, "SetupOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "SetupOn", DbType.DateTime, jobSamplePreparation.SetupOn);
			if (jobSamplePreparation.PreppedBy == null)
				db.AddInParameter(dbCommand, "PreppedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "PreppedBy", DbType.String, jobSamplePreparation.PreppedBy);
			if (!jobSamplePreparation.PreppedOn.HasValue)
				db.AddInParameter(dbCommand, "PreppedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "PreppedOn", DbType.DateTime, jobSamplePreparation.PreppedOn);
			if (jobSamplePreparation.CheckedBy == null)
				db.AddInParameter(dbCommand, "CheckedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "CheckedBy", DbType.String, jobSamplePreparation.CheckedBy);
			if (!jobSamplePreparation.CheckedOn.HasValue)
				db.AddInParameter(dbCommand, "CheckedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "CheckedOn", DbType.DateTime, jobSamplePreparation.CheckedOn);
			if (!jobSamplePreparation.StorageItemID.HasValue)
				db.AddInParameter(dbCommand, "storageItemID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "storageItemID", DbType.Int32, jobSamplePreparation.StorageItemID);
			
			// The new key comes back through this output parameter once the command has run. It
			// must be declared as an output so that SetNewID can read it from the same command
			// object.
			db.AddOutParameter(dbCommand, "jobSamplePreparationID", DbType.Int32, jobSamplePreparation.JobSamplePreparationID);
			return dbCommand;
		}

		/// <summary>
		/// Assigns the new ID to the business entity instance after performing an insert.
		/// </summary>
		/// <param name="db">The Database object that performed the insert.</param>
		/// <param name="command">The DbCommand that performed the insert into the database.</param>
		/// <param name="jobSamplePreparation">The business entity instance that was just inserted.</param>
		public void SetNewID(Database db, DbCommand command, JobSamplePreparation jobSamplePreparation)
		{
			
			// The output value is unboxed straight to int. The procedure must therefore set the
			// parameter to an integer; a database null there would make the cast throw
			// InvalidCastException.
			int id = (int)db.GetParameterValue(command, "jobSamplePreparationID");
		jobSamplePreparation.JobSamplePreparationID = id;
			
		}
		/// <summary>
		/// Maps the given db parameter to it's corresponding business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of the db parameter.</param>
		/// <returns>The mapped business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The string switch is case-sensitive and turns a parameter name into a property name.
			// For example, "crusherID" returns "CrusherID", and "PrepFinishedDate" must arrive
			// with its capital P; "prepFinishedDate" falls through to the default.
			switch (dbParameter)
			{
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "crusherID":
					return "CrusherID";
				case "crushingStatus":
					return "CrushingStatus";
				case "dryingStatusID":
					return "DryingStatusID";
				case "dryingTime":
					return "DryingTime";
				case "jobID":
					return "JobID";
				case "labelPrintingDone":
					return "LabelPrintingDone";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "ovenInTime":
					return "OvenInTime";
				case "ovenOutTime":
					return "OvenOutTime";
				case "packetAndBoxStatus":
					return "PacketAndBoxStatus";
				case "preparationLocationID":
					return "PreparationLocationID";
				case "preparationMode":
					return "PreparationMode";
				case "preWeighingStatus":
					return "PreWeighingStatus";
				case "pulverizerID":
					return "PulverizerID";
				case "pulverizerStatusID":
					return "PulverizerStatusID";
				case "sieveSpecification":
					return "SieveSpecification";
				case "prepOrder":
					return "PrepOrder";
				case "blockNumber":
					return "BlockNumber";
				case "locationID":
					return "LocationID";
				case "flags":
					return "Flags";
				case "sampleID":
					return "SampleID";
				case "PrepFinishedDate":
					return "PrepFinishedDate";
				case "SetupBy":
					return "SetupBy";
				case "SetupOn":
					return "SetupOn";
				case "PreppedBy":
					return "PreppedBy";
				case "PreppedOn":
					return "PreppedOn";
				case "CheckedBy":
					return "CheckedBy";
				case "CheckedOn":
					return "CheckedOn";
				case "storageItemID":
					return "StorageItemID";
				case "PrepFinishedBy":
					return "PrepFinishedBy";
				// Any name not listed, including the output parameter "jobSamplePreparationID",
				// throws ArgumentException with the unmatched name as its message.
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
