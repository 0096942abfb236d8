/*
 * Builds the InsertBatch stored-procedure command from a Batch, with one input parameter per
 * property plus a batchID output parameter, and afterwards copies the generated key back onto the
 * Batch. ConstructInsertCommand must run first, and its command must be executed before SetNewID
 * reads the output value. MapDbParameterToBusinessEntityProperty turns a stored-procedure
 * parameter name into the matching Batch property name, which BatchRepository uses to label
 * validation errors raised by the database. No state is kept between calls; each method works only
 * on the arguments it is given.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Insert factory class which will create a DbCommand and will map its parameters with BusinessEntity properties.
	/// </summary>
	internal sealed class BatchInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Batch>
	{
		public BatchInsertFactory()
		{
		}

		/// <summary>
		/// Every property of batch is copied into a same-named input parameter of the InsertBatch
		/// procedure. The names here must match both the procedure's parameters and the case labels
		/// in MapDbParameterToBusinessEntityProperty, otherwise a validation error naming that
		/// parameter cannot be mapped back to a property.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, Batch batch)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertBatch");
			// LocationID, StatusID, BatchStartDate and IsTargetWeightRange are passed straight
			// through with no null branch.
			db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, batch.LocationID);
			// Each nullable property follows the same pattern. When it is null, the parameter is
			// still declared with its name and type but no value is passed; otherwise the value is
			// attached. The command therefore holds the same parameter set whatever the Batch
			// contains: a Batch with Prefix null and Name "B1" yields a prefix parameter without a
			// value and a name parameter carrying "B1".
			if (batch.Prefix == null)
			{
				db.AddInParameter(dbCommand, "prefix", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "prefix", System.Data.DbType.String, batch.Prefix);
			}
			if (batch.Name == null)
			{
				db.AddInParameter(dbCommand, "name", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "name", System.Data.DbType.String, batch.Name);
			}
			db.AddInParameter(dbCommand, "statusID", System.Data.DbType.Int32, batch.StatusID);
			db.AddInParameter(dbCommand, "batchStartDate", System.Data.DbType.DateTime, batch.BatchStartDate);
			if (batch.BatchFinishDate == null)
			{
				db.AddInParameter(dbCommand, "batchFinishDate", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "batchFinishDate", System.Data.DbType.DateTime, batch.BatchFinishDate);
			}
			if (batch.BatchSize == null)
			{
				db.AddInParameter(dbCommand, "batchSize", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "batchSize", System.Data.DbType.Int32, batch.BatchSize);
			}
			if (batch.Description == null)
			{
				db.AddInParameter(dbCommand, "description", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", System.Data.DbType.String, batch.Description);
			}
			if (batch.Comment == null)
			{
				db.AddInParameter(dbCommand, "comment", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "comment", System.Data.DbType.String, batch.Comment);
			}
			if (batch.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, batch.CreatedBy);
			}
			if (batch.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, batch.CreatedOn);
			}
			if (batch.LastModifiedBy == null)
			{
				db.AddInParameter(dbCommand, "lastModifiedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastModifiedBy", System.Data.DbType.String, batch.LastModifiedBy);
			}
			if (batch.LastModifiedOn == null)
			{
				db.AddInParameter(dbCommand, "lastModifiedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastModifiedOn", System.Data.DbType.DateTime, batch.LastModifiedOn);
			}
			if (batch.Flag == null)
			{
				db.AddInParameter(dbCommand, "flag", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flag", System.Data.DbType.Int32, batch.Flag);
			}
			if (batch.Active == null)
			{
				db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, batch.Active);
			}
			if (batch.TemplateBatchID == null)
			{
				db.AddInParameter(dbCommand, "templateBatchID", System.Data.DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "templateBatchID", System.Data.DbType.Int64, batch.TemplateBatchID);
			}
			if (batch.ReceivedOn == null)
			{
				db.AddInParameter(dbCommand, "receivedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "receivedOn", System.Data.DbType.DateTime, batch.ReceivedOn);
			}
			if (batch.ReceivedBy == null)
			{
				db.AddInParameter(dbCommand, "receivedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "receivedBy", System.Data.DbType.String, batch.ReceivedBy);
			}
			if (batch.ApprovedOn == null)
			{
				db.AddInParameter(dbCommand, "approvedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "approvedOn", System.Data.DbType.DateTime, batch.ApprovedOn);
			}
			if (batch.ApprovedBy == null)
			{
				db.AddInParameter(dbCommand, "approvedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "approvedBy", System.Data.DbType.String, batch.ApprovedBy);
			}
			if (batch.ReportedOn == null)
			{
				db.AddInParameter(dbCommand, "reportedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "reportedOn", System.Data.DbType.DateTime, batch.ReportedOn);
			}
			if (batch.ReportedBy == null)
			{
				db.AddInParameter(dbCommand, "reportedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "reportedBy", System.Data.DbType.String, batch.ReportedBy);
			}
			if (batch.CancelledOn == null)
			{
				db.AddInParameter(dbCommand, "cancelledOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "cancelledOn", System.Data.DbType.DateTime, batch.CancelledOn);
			}
			if (batch.CancelledBy == null)
			{
				db.AddInParameter(dbCommand, "cancelledBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "cancelledBy", System.Data.DbType.String, batch.CancelledBy);
			}
			if (batch.LockedBy == null)
			{
				db.AddInParameter(dbCommand, "lockedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lockedBy", System.Data.DbType.String, batch.LockedBy);
			}
			if (batch.IsLocked == null)
			{
				db.AddInParameter(dbCommand, "isLocked", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "isLocked", System.Data.DbType.Boolean, batch.IsLocked);
			}
			if (batch.LockedOn == null)
			{
				db.AddInParameter(dbCommand, "lockedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lockedOn", System.Data.DbType.DateTime, batch.LockedOn);
			}
			// This is the only output parameter, an 8-byte Int64 placed between the lockedOn and
			// NoOfInstruments inputs; SetNewID reads the value left in it after the command runs.
			db.AddOutParameter(dbCommand, "batchID", System.Data.DbType.Int64, 8);
			if (batch.NoOfInstruments == null)
			{
				// This is the only name sent with a capital first letter; the mapper accepts both
				// "NoOfInstruments" and "noOfInstruments".
				db.AddInParameter(dbCommand, "NoOfInstruments", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "NoOfInstruments", System.Data.DbType.Int32, batch.NoOfInstruments);
			}
			if (batch.TargetWeight == null)
			{
				// The weight, tolerance, volume and catch-weight values all use DbType.Currency,
				// and each such parameter declares that same type whether or not a value is given.
				db.AddInParameter(dbCommand, "targetWeight", System.Data.DbType.Currency);
			}
			else
			{
				db.AddInParameter(dbCommand, "targetWeight", System.Data.DbType.Currency, batch.TargetWeight);
			}
			if (batch.Tolerance == null)
			{
				db.AddInParameter(dbCommand, "tolerance", System.Data.DbType.Currency);
			}
			else
			{
				db.AddInParameter(dbCommand, "tolerance", System.Data.DbType.Currency, batch.Tolerance);
			}
			// IsTargetWeightRange is always sent with a value, while MinTargetWeight and
			// MaxTargetWeight that follow may each be left without one.
			db.AddInParameter(dbCommand, "isTargetWeightRange", System.Data.DbType.Boolean, batch.IsTargetWeightRange);
			if (batch.MinTargetWeight == null)
			{
				db.AddInParameter(dbCommand, "minTargetWeight", System.Data.DbType.Currency);
			}
			else
			{
				db.AddInParameter(dbCommand, "minTargetWeight", System.Data.DbType.Currency, batch.MinTargetWeight);
			}
			if (batch.MaxTargetWeight == null)
			{
				db.AddInParameter(dbCommand, "maxTargetWeight", System.Data.DbType.Currency);
			}
			else
			{
				db.AddInParameter(dbCommand, "maxTargetWeight", System.Data.DbType.Currency, batch.MaxTargetWeight);
			}
			if (batch.TargetVolume == null)
			{
				db.AddInParameter(dbCommand, "targetVolume", System.Data.DbType.Currency);
			}
			else
			{
				db.AddInParameter(dbCommand, "targetVolume", System.Data.DbType.Currency, batch.TargetVolume);
			}
			if (batch.QCVolume == null)
			{
				// The parameter name keeps a lower-case q followed by a capital C, and the mapper
				// lists "qCVolume" with the same spelling.
				db.AddInParameter(dbCommand, "qCVolume", System.Data.DbType.Currency);
			}
			else
			{
				db.AddInParameter(dbCommand, "qCVolume", System.Data.DbType.Currency, batch.QCVolume);
			}
			if (batch.VolumeTestItem == null)
			{
				db.AddInParameter(dbCommand, "volumeTestItem", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "volumeTestItem", System.Data.DbType.String, batch.VolumeTestItem);
			}
			if (batch.CatchWeight == null)
			{
				db.AddInParameter(dbCommand, "catchWeight", System.Data.DbType.Currency);
			}
			else
			{
				db.AddInParameter(dbCommand, "catchWeight", System.Data.DbType.Currency, batch.CatchWeight);
			}
			if (batch.CatchWeightUnitID == null)
			{
				db.AddInParameter(dbCommand, "catchWeightUnitID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "catchWeightUnitID", System.Data.DbType.Int32, batch.CatchWeightUnitID);
			}
			if (batch.Value1 == null)
			{
				db.AddInParameter(dbCommand, "value1", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "value1", System.Data.DbType.String, batch.Value1);
			}
			if (batch.Value2 == null)
			{
				db.AddInParameter(dbCommand, "value2", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "value2", System.Data.DbType.String, batch.Value2);
			}
			if (batch.Value3 == null)
			{
				db.AddInParameter(dbCommand, "value3", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "value3", System.Data.DbType.String, batch.Value3);
			}
			// The command is returned unexecuted; running it and then calling SetNewID with the
			// same command is left to the caller.
			return dbCommand;
		}

		/// <summary>
		/// Copies the generated key onto batch by reading the batchID output parameter, so it must
		/// receive the same command built by ConstructInsertCommand, after that command has run.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, Batch batch)
		{
			// The unboxing cast requires the parameter to hold a boxed Int64; any other value,
			// such as DBNull, makes it throw InvalidCastException before BatchID is touched.
			long id = (long)db.GetParameterValue(command, "batchID");
			batch.BatchID = id;
		}

		/// <summary>
		/// Translates a stored-procedure parameter name into the Batch property it came from.
		/// BatchRepository.HandleSqlException calls it with the text before the first colon of a
		/// database validation message, so for "statusID" it returns "StatusID" and the error can
		/// be reported against that property. Matching is ordinal and case-sensitive, as with any
		/// C# string switch.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// batchID is the output parameter, yet it is listed too, so an error naming it
				// still maps to BatchID.
				case ("batchID"):
					return "BatchID";
				case ("locationID"):
					return "LocationID";
				case ("prefix"):
					return "Prefix";
				case ("name"):
					return "Name";
				case ("statusID"):
					return "StatusID";
				case ("batchStartDate"):
					return "BatchStartDate";
				case ("batchFinishDate"):
					return "BatchFinishDate";
				case ("batchSize"):
					return "BatchSize";
				case ("description"):
					return "Description";
				case ("comment"):
					return "Comment";
				case ("createdBy"):
					return "CreatedBy";
				case ("createdOn"):
					return "CreatedOn";
				case ("lastModifiedBy"):
					return "LastModifiedBy";
				case ("lastModifiedOn"):
					return "LastModifiedOn";
				case ("flag"):
					return "Flag";
				case ("active"):
					return "Active";
				case ("templateBatchID"):
					return "TemplateBatchID";
				case ("receivedOn"):
					return "ReceivedOn";
				case ("receivedBy"):
					return "ReceivedBy";
				case ("approvedOn"):
					return "ApprovedOn";
				case ("approvedBy"):
					return "ApprovedBy";
				case ("reportedOn"):
					return "ReportedOn";
				case ("reportedBy"):
					return "ReportedBy";
				case ("cancelledOn"):
					return "CancelledOn";
				case ("cancelledBy"):
					return "CancelledBy";
				case ("lockedBy"):
					return "LockedBy";
				case ("isLocked"):
					return "IsLocked";
				case ("lockedOn"):
					return "LockedOn";
				case ("noOfInstruments"):
					return "NoOfInstruments";
				case ("targetWeight"):
					return "TargetWeight";
				case ("tolerance"):
					return "Tolerance";
				case ("isTargetWeightRange"):
					return "IsTargetWeightRange";
				case ("minTargetWeight"):
					return "MinTargetWeight";
				case ("maxTargetWeight"):
					return "MaxTargetWeight";
				case ("targetVolume"):
					return "TargetVolume";
				case ("qCVolume"):
					return "QCVolume";
				case ("volumeTestItem"):
					return "VolumeTestItem";
				case ("catchWeight"):
					return "CatchWeight";
				case ("catchWeightUnitID"):
					return "CatchWeightUnitID";
				case ("value1"):
					return "Value1";
				case ("value2"):
					return "Value2";
				case ("value3"):
					return "Value3";
				case ("NoOfInstruments"):
					return "NoOfInstruments";
			}
			// Any name not listed, including one differing only in letter case, throws
			// ArgumentException with the resource message and the unmatched name as the parameter
			// name. Inside HandleSqlException this replaces the validation exception it was
			// building.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
