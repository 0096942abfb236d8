/*
 * Builds the command that inserts one JobTank row through the InsertJobTank stored procedure,
 * copies the key the database produced back onto the entity, and translates procedure parameter
 * names into entity property names. JobTankRepository.Add creates this factory and passes it to
 * the base Add. If a SqlException follows, the same instance goes to HandleSqlException as the
 * name mapper. The calls must come in this order: ConstructInsertCommand builds the command, the
 * command is executed, and only then can SetNewID read the output parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Internal and sealed, so only code in this assembly creates it, as JobTankRepository.Add
    /// does. It acts both as the insert strategy and as the mapper used when reporting errors.
    /// </summary>
    internal sealed class JobTankInsertFactory : IDbToBusinessEntityNameMapper,
		 IInsertFactory<JobTank>
    {
        /// <summary>
		/// Constructs a database command for inserting a new JobTank record.
		/// </summary>
		/// <param name="db">
		/// The database instance.
		/// </param>
		/// <param name="jobTank">
		/// The JobTank record to insert.
		/// </param>
		/// <returns>
		/// The constructed command.
		/// </returns>
		public DbCommand ConstructInsertCommand(Database db, JobTank jobTank)
		{
			// Parameters are added by name. Each name must match a parameter of InsertJobTank, and
			// each must also have a case in MapDbParameterToBusinessEntityProperty so that a
			// validation error naming it can be mapped back.
			DbCommand insertCommand = db.GetStoredProcCommand("InsertJobTank");

			// Every optional property follows this pattern. With no value, the overload without a
			// value argument declares the parameter with its type only. With a value, the value is
			// passed as it is. Either way the command carries the same set of parameters.
			if(!jobTank.JobID.HasValue)
			{
				db.AddInParameter(insertCommand, "jobID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(insertCommand, "jobID", DbType.Int64, jobTank.JobID);
			}

			// String properties are tested against null rather than HasValue. An empty string is
			// not null, so it is sent as a value.
			if(null == jobTank.FuelTankID)
			{
				db.AddInParameter(insertCommand, "fuelTankID", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "fuelTankID", DbType.String, jobTank.FuelTankID);
			}

			if(!jobTank.Quantity.HasValue)
			{
				db.AddInParameter(insertCommand, "quantity", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(insertCommand, "quantity", DbType.Decimal, jobTank.Quantity);
			}

			if(!jobTank.QuantityUnitID.HasValue)
			{
				db.AddInParameter(insertCommand, "quantityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "quantityUnitID", DbType.Int32, jobTank.QuantityUnitID);
			}

			if(!jobTank.Grade.HasValue)
			{
				db.AddInParameter(insertCommand, "grade", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "grade", DbType.Int32, jobTank.Grade);
			}

			if(!jobTank.GradeUnitID.HasValue)
			{
				db.AddInParameter(insertCommand, "gradeUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "gradeUnitID", DbType.Int32, jobTank.GradeUnitID);
			}

			if(!jobTank.MaxCapacity.HasValue)
			{
				db.AddInParameter(insertCommand, "maxCapacity", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(insertCommand, "maxCapacity", DbType.Decimal, jobTank.MaxCapacity);
			}

			if(!jobTank.MaxCapacityUnitID.HasValue)
			{
				db.AddInParameter(insertCommand, "maxCapacityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "maxCapacityUnitID", DbType.Int32, jobTank.MaxCapacityUnitID);
			}

			if(null == jobTank.TankID)
			{
				db.AddInParameter(insertCommand, "tankID", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "tankID", DbType.String, jobTank.TankID);
			}

			if(!jobTank.QuantityBunkered.HasValue)
			{
				db.AddInParameter(insertCommand, "quantityBunkered", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(insertCommand, "quantityBunkered", DbType.Decimal, jobTank.QuantityBunkered);
			}

			if(!jobTank.QuantityBunkeredUnitID.HasValue)
			{
				db.AddInParameter(insertCommand, "quantityBunkeredUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "quantityBunkeredUnitID", DbType.Int32, jobTank.QuantityBunkeredUnitID);
			}

			if(!jobTank.FuelInUseFrom.HasValue)
			{
				db.AddInParameter(insertCommand, "fuelInUseFrom", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand, "fuelInUseFrom", DbType.DateTime, jobTank.FuelInUseFrom);
			}

			if(!jobTank.QuantityLeftInTank.HasValue)
			{
				db.AddInParameter(insertCommand, "quantityLeftInTank", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(insertCommand, "quantityLeftInTank", DbType.Decimal, jobTank.QuantityLeftInTank);
			}

			if(!jobTank.QuantityLeftInTankUnitID.HasValue)
			{
				db.AddInParameter(insertCommand, "quantityLeftInTankUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "quantityLeftInTankUnitID", DbType.Int32, jobTank.QuantityLeftInTankUnitID);
			}

			if(!jobTank.Capacity.HasValue)
			{
				db.AddInParameter(insertCommand, "capacity", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(insertCommand, "capacity", DbType.Decimal, jobTank.Capacity);
			}

			if(!jobTank.CapacityUnitID.HasValue)
			{
				db.AddInParameter(insertCommand, "capacityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "capacityUnitID", DbType.Int32, jobTank.CapacityUnitID);
			}

			// ixFuelMixed is the only Boolean parameter. A nullable bool with no value is declared
			// without a value rather than being sent as false.
			if(!jobTank.IxFuelMixed.HasValue)
			{
				db.AddInParameter(insertCommand, "ixFuelMixed", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(insertCommand, "ixFuelMixed", DbType.Boolean, jobTank.IxFuelMixed);
			}

			if(!jobTank.QtyMixed.HasValue)
			{
				db.AddInParameter(insertCommand, "qtyMixed", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(insertCommand, "qtyMixed", DbType.Decimal, jobTank.QtyMixed);
			}

			if(!jobTank.QtyMixedUnitID.HasValue)
			{
				db.AddInParameter(insertCommand, "qtyMixedUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "qtyMixedUnitID", DbType.Int32, jobTank.QtyMixedUnitID);
			}

			if(!jobTank.FromBunkerPortID.HasValue)
			{
				db.AddInParameter(insertCommand, "fromBunkerPortID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "fromBunkerPortID", DbType.Int32, jobTank.FromBunkerPortID);
			}

			// These two are passed straight from the entity with no null branch. gradeMixedUnitID
			// is typed String here, matching the GetString read in ProcessManyJobTankXMLFactory,
			// while the other unit IDs are Int32.
			db.AddInParameter(insertCommand, "gradeMixed", DbType.Int32, jobTank.GradeMixed);
			db.AddInParameter(insertCommand, "gradeMixedUnitID", DbType.String, jobTank.GradeMixedUnitID);

			if(null == jobTank.FuelTankUse)
			{
				db.AddInParameter(insertCommand, "fuelTankUse", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "fuelTankUse", DbType.String, jobTank.FuelTankUse);
			}

			if(!jobTank.Flags.HasValue)
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32, jobTank.Flags);
			}

			// All four audit fields are taken from the entity as supplied. Nothing here fills in
			// the current time or user, so the caller must set them before Add.
			if(!jobTank.CreatedOn.HasValue)
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, jobTank.CreatedOn);
			}

			if(null == jobTank.CreatedBy)
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String, jobTank.CreatedBy);
			}

			if(!jobTank.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, jobTank.LastUpdatedOn);
			}

			if(null == jobTank.LastUpdatedBy)
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, jobTank.LastUpdatedBy);
			}

			// No input value is sent for jobTankID. It is declared as an 8-byte Int64 output that
			// the procedure fills with the new row's key, and SetNewID reads it once the command
			// has run.
			db.AddOutParameter(insertCommand, "jobTankID", DbType.Int64, 8);

			return insertCommand;
		}

		/// <summary>
		/// Sets the identity of the given JobTank record to the new value.
		/// </summary>
		/// <param name="db">
		/// The database instance.
		/// </param>
		/// <param name="command">
		/// The database command.
		/// </param>
		/// <param name="jobTank">
		/// The JobTank record.
		/// </param>
		public void SetNewID(Database db, DbCommand command, JobTank jobTank)
		{
			// Only meaningful after the command from ConstructInsertCommand has executed. The
			// unboxing cast to Int64 throws InvalidCastException if the output came back as DBNull
			// or as another numeric type.
			System.Int64 retJobTankID = (System.Int64)db.GetParameterValue(command, "JobTankID");
			// Mutates the entity passed in, so afterwards that object carries the database key.
			jobTank.JobTankID = retJobTankID;
		}

		/// <summary>
		/// Maps the database insert procedure parameter name to the corresponding business entity property.
		/// </summary>
		/// <param name="dbParameter">
		/// The stored procedure parameter name.
		/// </param>
		/// <returns>
		/// The corresponding business entity property name.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// JobTankRepository.HandleSqlException calls this for user-raised validation errors.
			// It splits the error message on ':' and looks up the segment before the first colon
			// here; the segment after it becomes the validation text. For example, a message of
			// the form quantity:text maps to the property Quantity. The C# string switch compares
			// ordinally, so "Quantity" would not match.
			switch(dbParameter)
			{
				// jobTankID is listed even though the insert sends it only as an output, so an
				// error naming it still maps.
				case "jobTankID":
						return "JobTankID";

				case "jobID":
						return "JobID";

				case "fuelTankID":
						return "FuelTankID";

				case "quantity":
						return "Quantity";

				case "quantityUnitID":
						return "QuantityUnitID";

				case "grade":
						return "Grade";

				case "gradeUnitID":
						return "GradeUnitID";

				case "maxCapacity":
						return "MaxCapacity";

				case "maxCapacityUnitID":
						return "MaxCapacityUnitID";

				case "tankID":
						return "TankID";

				case "quantityBunkered":
						return "QuantityBunkered";

				case "quantityBunkeredUnitID":
						return "QuantityBunkeredUnitID";

				case "fuelInUseFrom":
						return "FuelInUseFrom";

				case "quantityLeftInTank":
						return "QuantityLeftInTank";

				case "quantityLeftInTankUnitID":
						return "QuantityLeftInTankUnitID";

				case "capacity":
						return "Capacity";

				case "capacityUnitID":
						return "CapacityUnitID";

				case "ixFuelMixed":
						return "IxFuelMixed";

				case "qtyMixed":
						return "QtyMixed";

				case "qtyMixedUnitID":
						return "QtyMixedUnitID";

				case "fromBunkerPortID":
						return "FromBunkerPortID";

				case "gradeMixed":
						return "GradeMixed";

				case "gradeMixedUnitID":
						return "GradeMixedUnitID";

				case "fuelTankUse":
						return "FuelTankUse";

				case "flags":
						return "Flags";

				case "createdOn":
						return "CreatedOn";

				case "createdBy":
						return "CreatedBy";

				case "lastUpdatedOn":
						return "LastUpdatedOn";

				case "lastUpdatedBy":
						return "LastUpdatedBy";

				default:
					// Any unlisted name throws ArgumentException with that name as ParamName.
					// Because this runs inside HandleSqlException, that exception reaches the
					// caller instead of a RepositoryValidationException.
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
