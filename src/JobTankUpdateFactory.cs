/*
 * Builds the command that rewrites one existing JobTank row through the UpdateJobTank stored
 * procedure, and maps that procedure's parameter names to entity property names.
 * JobTankRepository.Save creates this factory and passes it to the base Save. On a SqlException,
 * the same instance serves as the name mapper in HandleSqlException. The parameter handling
 * mirrors JobTankInsertFactory, except that the key is sent as an input and no new identity is
 * read back.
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
    /// Internal but not sealed. Save creates a new one on each call and uses it both to build the
    /// command and to map names on failure.
    /// </summary>
    internal class JobTankUpdateFactory : IDbToBusinessEntityNameMapper,
		 IUpdateFactory<JobTank>
    {
        /// <summary>
		/// Constructs a database command for updating an existing JobTank record.
		/// </summary>
		/// <param name="db">
		/// The database instance.
		/// </param>
		/// <param name="jobTank">
		/// The JobTank record to update.
		/// </param>
		/// <returns>
		/// The constructed command.
		/// </returns>
		public DbCommand ConstructUpdateCommand(Database db, JobTank jobTank)
		{
			// Parameter names must match UpdateJobTank, and each must have a case in the mapper
			// below.
			DbCommand updateCommand = db.GetStoredProcCommand("UpdateJobTank");
			// The key is sent unconditionally and first, as an input that identifies the row. The
			// insert factory declares the same name as an output instead.
			db.AddInParameter(updateCommand, "jobTankID", DbType.Int64, jobTank.JobTankID);

			// Every column is sent whether it changed or not. A property with no value is still
			// sent, just without a value, so this command cannot express leaving a column
			// untouched; a caller changing one field should load the full entity first.
			if(!jobTank.JobID.HasValue)
			{
				db.AddInParameter(updateCommand, "jobID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(updateCommand, "jobID", DbType.Int64, jobTank.JobID);
			}

			// Strings are tested for null; an empty string is sent as a value.
			if(null == jobTank.FuelTankID)
			{
				db.AddInParameter(updateCommand, "fuelTankID", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "fuelTankID", DbType.String, jobTank.FuelTankID);
			}

			if(!jobTank.Quantity.HasValue)
			{
				db.AddInParameter(updateCommand, "quantity", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(updateCommand, "quantity", DbType.Decimal, jobTank.Quantity);
			}

			if(!jobTank.QuantityUnitID.HasValue)
			{
				db.AddInParameter(updateCommand, "quantityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "quantityUnitID", DbType.Int32, jobTank.QuantityUnitID);
			}

			if(!jobTank.Grade.HasValue)
			{
				db.AddInParameter(updateCommand, "grade", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "grade", DbType.Int32, jobTank.Grade);
			}

			if(!jobTank.GradeUnitID.HasValue)
			{
				db.AddInParameter(updateCommand, "gradeUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "gradeUnitID", DbType.Int32, jobTank.GradeUnitID);
			}

			if(!jobTank.MaxCapacity.HasValue)
			{
				db.AddInParameter(updateCommand, "maxCapacity", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(updateCommand, "maxCapacity", DbType.Decimal, jobTank.MaxCapacity);
			}

			if(!jobTank.MaxCapacityUnitID.HasValue)
			{
				db.AddInParameter(updateCommand, "maxCapacityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "maxCapacityUnitID", DbType.Int32, jobTank.MaxCapacityUnitID);
			}

			if(null == jobTank.TankID)
			{
				db.AddInParameter(updateCommand, "tankID", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "tankID", DbType.String, jobTank.TankID);
			}

			if(!jobTank.QuantityBunkered.HasValue)
			{
				db.AddInParameter(updateCommand, "quantityBunkered", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(updateCommand, "quantityBunkered", DbType.Decimal, jobTank.QuantityBunkered);
			}

			if(!jobTank.QuantityBunkeredUnitID.HasValue)
			{
				db.AddInParameter(updateCommand, "quantityBunkeredUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "quantityBunkeredUnitID", DbType.Int32, jobTank.QuantityBunkeredUnitID);
			}

			if(!jobTank.FuelInUseFrom.HasValue)
			{
				db.AddInParameter(updateCommand, "fuelInUseFrom", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "fuelInUseFrom", DbType.DateTime, jobTank.FuelInUseFrom);
			}

			if(!jobTank.QuantityLeftInTank.HasValue)
			{
				db.AddInParameter(updateCommand, "quantityLeftInTank", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(updateCommand, "quantityLeftInTank", DbType.Decimal, jobTank.QuantityLeftInTank);
			}

			if(!jobTank.QuantityLeftInTankUnitID.HasValue)
			{
				db.AddInParameter(updateCommand, "quantityLeftInTankUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "quantityLeftInTankUnitID", DbType.Int32, jobTank.QuantityLeftInTankUnitID);
			}

			if(!jobTank.Capacity.HasValue)
			{
				db.AddInParameter(updateCommand, "capacity", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(updateCommand, "capacity", DbType.Decimal, jobTank.Capacity);
			}

			if(!jobTank.CapacityUnitID.HasValue)
			{
				db.AddInParameter(updateCommand, "capacityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "capacityUnitID", DbType.Int32, jobTank.CapacityUnitID);
			}

			if(!jobTank.IxFuelMixed.HasValue)
			{
				db.AddInParameter(updateCommand, "ixFuelMixed", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(updateCommand, "ixFuelMixed", DbType.Boolean, jobTank.IxFuelMixed);
			}

			if(!jobTank.QtyMixed.HasValue)
			{
				db.AddInParameter(updateCommand, "qtyMixed", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(updateCommand, "qtyMixed", DbType.Decimal, jobTank.QtyMixed);
			}

			if(!jobTank.QtyMixedUnitID.HasValue)
			{
				db.AddInParameter(updateCommand, "qtyMixedUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "qtyMixedUnitID", DbType.Int32, jobTank.QtyMixedUnitID);
			}

			if(!jobTank.FromBunkerPortID.HasValue)
			{
				db.AddInParameter(updateCommand, "fromBunkerPortID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "fromBunkerPortID", DbType.Int32, jobTank.FromBunkerPortID);
			}

			// As in the insert factory, these two are passed directly with no null branch, and
			// gradeMixedUnitID is typed String.
			db.AddInParameter(updateCommand, "gradeMixed", DbType.Int32, jobTank.GradeMixed);
			db.AddInParameter(updateCommand, "gradeMixedUnitID", DbType.String, jobTank.GradeMixedUnitID);

			if(null == jobTank.FuelTankUse)
			{
				db.AddInParameter(updateCommand, "fuelTankUse", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "fuelTankUse", DbType.String, jobTank.FuelTankUse);
			}

			if(!jobTank.Flags.HasValue)
			{
				db.AddInParameter(updateCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "flags", DbType.Int32, jobTank.Flags);
			}

			// createdOn and createdBy are sent on update too, taken from whatever the entity
			// holds. The lastUpdated pair is likewise not filled in here, so the caller must set
			// it before Save.
			if(!jobTank.CreatedOn.HasValue)
			{
				db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, jobTank.CreatedOn);
			}

			if(null == jobTank.CreatedBy)
			{
				db.AddInParameter(updateCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "createdBy", DbType.String, jobTank.CreatedBy);
			}

			if(!jobTank.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, jobTank.LastUpdatedOn);
			}

			if(null == jobTank.LastUpdatedBy)
			{
				db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, jobTank.LastUpdatedBy);
			}

			// No output parameter is declared and this class has no SetNewID, because the row's
			// key is already known.
			return updateCommand;
		}

		/// <summary>
		/// Maps the database update procedure parameter name to the corresponding business entity property.
		/// </summary>
		/// <param name="dbParameter">
		/// The stored procedure parameter name.
		/// </param>
		/// <returns>
		/// The corresponding business entity property name.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Used by HandleSqlException when Save fails with a validation error. The message
			// segment before the first ':' is looked up here, so, for example, tankID:text maps to
			// TankID. Matching is case-sensitive.
			switch(dbParameter)
			{
				// jobTankID has a case because the update sends it as an input, and a validation
				// error may name it.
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

				// An unknown name throws ArgumentException carrying that name. That exception then
				// escapes HandleSqlException in place of a RepositoryValidationException.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
