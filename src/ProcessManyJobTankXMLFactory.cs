/*
 * Turns rows returned by the procedure behind JobTankRepository.ProcessManyJobTankXML into JobTank
 * entities. Construct reads only the reader's current row and never calls Read, so the caller is
 * the one that advances through the result set. Each column is found by name, and a DBNull leaves
 * the matching property at its default. The result set carries one column, ActionRequired, that
 * the insert and update commands never send.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, so one instance can build any number of rows.
    /// </summary>
    internal class ProcessManyJobTankXMLFactory : IDomainObjectFactory<JobTank>
    {
        /// <summary>
		/// Constructs a JobTank business entity from the current row
		/// in an IDataReader.
		/// </summary>
		/// <param name="reader">
		/// The IDataReader instance from which to construct the business entity.
		/// </param>
		/// <returns>
		/// A new JobTank instance.
		/// </returns>
		public JobTank Construct(IDataReader reader)
		{
			// A new entity for each row, so entities returned for different rows never share an
			// instance.
			JobTank jobTank = new JobTank();

			// Ordinals are resolved by name on every call, so column order in the result set does
			// not matter. Every named column must exist, though, or GetOrdinal throws
			// IndexOutOfRangeException.
			int i_JobTankID = reader.GetOrdinal("JobTankID");
			
			// The DBNull check comes first because the typed getters do not accept nulls. The
			// getter must also match the column's stored type; for example, GetInt64 needs a
			// bigint column, or it throws InvalidCastException.
			if(!reader.IsDBNull(i_JobTankID))
			{
				jobTank.JobTankID = reader.GetInt64(i_JobTankID);
			}
			
			int i_JobID = reader.GetOrdinal("JobID");
			
			if(!reader.IsDBNull(i_JobID))
			{
				jobTank.JobID = reader.GetInt64(i_JobID);
			}
			
			int i_FuelTankID = reader.GetOrdinal("FuelTankID");
			
			if(!reader.IsDBNull(i_FuelTankID))
			{
				jobTank.FuelTankID = reader.GetString(i_FuelTankID);
			}
			
			int i_Quantity = reader.GetOrdinal("Quantity");
			
			if(!reader.IsDBNull(i_Quantity))
			{
				jobTank.Quantity = reader.GetDecimal(i_Quantity);
			}
			
			int i_QuantityUnitID = reader.GetOrdinal("QuantityUnitID");
			
			if(!reader.IsDBNull(i_QuantityUnitID))
			{
				jobTank.QuantityUnitID = reader.GetInt32(i_QuantityUnitID);
			}
			
			int i_Grade = reader.GetOrdinal("Grade");
			
			if(!reader.IsDBNull(i_Grade))
			{
				// Grade is read with GetInt32, matching the Int32 type the commands send for it.
				jobTank.Grade = reader.GetInt32(i_Grade);
			}
			
			int i_GradeUnitID = reader.GetOrdinal("GradeUnitID");
			
			if(!reader.IsDBNull(i_GradeUnitID))
			{
				jobTank.GradeUnitID = reader.GetInt32(i_GradeUnitID);
			}
			
			int i_MaxCapacity = reader.GetOrdinal("MaxCapacity");
			
			if(!reader.IsDBNull(i_MaxCapacity))
			{
				jobTank.MaxCapacity = reader.GetDecimal(i_MaxCapacity);
			}
			
			int i_MaxCapacityUnitID = reader.GetOrdinal("MaxCapacityUnitID");
			
			if(!reader.IsDBNull(i_MaxCapacityUnitID))
			{
				jobTank.MaxCapacityUnitID = reader.GetInt32(i_MaxCapacityUnitID);
			}
			
			int i_TankID = reader.GetOrdinal("TankID");
			
			if(!reader.IsDBNull(i_TankID))
			{
				jobTank.TankID = reader.GetString(i_TankID);
			}
			
			int i_QuantityBunkered = reader.GetOrdinal("QuantityBunkered");
			
			if(!reader.IsDBNull(i_QuantityBunkered))
			{
				jobTank.QuantityBunkered = reader.GetDecimal(i_QuantityBunkered);
			}
			
			int i_QuantityBunkeredUnitID = reader.GetOrdinal("QuantityBunkeredUnitID");
			
			if(!reader.IsDBNull(i_QuantityBunkeredUnitID))
			{
				jobTank.QuantityBunkeredUnitID = reader.GetInt32(i_QuantityBunkeredUnitID);
			}
			
			int i_FuelInUseFrom = reader.GetOrdinal("FuelInUseFrom");
			
			if(!reader.IsDBNull(i_FuelInUseFrom))
			{
				jobTank.FuelInUseFrom = reader.GetDateTime(i_FuelInUseFrom);
			}
			
			int i_QuantityLeftInTank = reader.GetOrdinal("QuantityLeftInTank");
			
			if(!reader.IsDBNull(i_QuantityLeftInTank))
			{
				jobTank.QuantityLeftInTank = reader.GetDecimal(i_QuantityLeftInTank);
			}
			
			int i_QuantityLeftInTankUnitID = reader.GetOrdinal("QuantityLeftInTankUnitID");
			
			if(!reader.IsDBNull(i_QuantityLeftInTankUnitID))
			{
				jobTank.QuantityLeftInTankUnitID = reader.GetInt32(i_QuantityLeftInTankUnitID);
			}
			
			int i_Capacity = reader.GetOrdinal("Capacity");
			
			if(!reader.IsDBNull(i_Capacity))
			{
				jobTank.Capacity = reader.GetDecimal(i_Capacity);
			}
			
			int i_CapacityUnitID = reader.GetOrdinal("CapacityUnitID");
			
			if(!reader.IsDBNull(i_CapacityUnitID))
			{
				jobTank.CapacityUnitID = reader.GetInt32(i_CapacityUnitID);
			}
			
			int i_IxFuelMixed = reader.GetOrdinal("IxFuelMixed");
			
			if(!reader.IsDBNull(i_IxFuelMixed))
			{
				// IxFuelMixed needs a bit column for GetBoolean; when the column is null the
				// property keeps its default.
				jobTank.IxFuelMixed = reader.GetBoolean(i_IxFuelMixed);
			}
			
			int i_QtyMixed = reader.GetOrdinal("QtyMixed");
			
			if(!reader.IsDBNull(i_QtyMixed))
			{
				jobTank.QtyMixed = reader.GetDecimal(i_QtyMixed);
			}
			
			int i_QtyMixedUnitID = reader.GetOrdinal("QtyMixedUnitID");
			
			if(!reader.IsDBNull(i_QtyMixedUnitID))
			{
				jobTank.QtyMixedUnitID = reader.GetInt32(i_QtyMixedUnitID);
			}
			
			int i_FromBunkerPortID = reader.GetOrdinal("FromBunkerPortID");
			
			if(!reader.IsDBNull(i_FromBunkerPortID))
			{
				jobTank.FromBunkerPortID = reader.GetInt32(i_FromBunkerPortID);
			}
			
			int i_GradeMixed = reader.GetOrdinal("GradeMixed");
			
			if(!reader.IsDBNull(i_GradeMixed))
			{
				jobTank.GradeMixed = reader.GetInt32(i_GradeMixed);
			}
			
			int i_GradeMixedUnitID = reader.GetOrdinal("GradeMixedUnitID");
			
			if(!reader.IsDBNull(i_GradeMixedUnitID))
			{
				// GradeMixedUnitID is read as a string, unlike the other unit IDs, which are read
				// with GetInt32.
				jobTank.GradeMixedUnitID = reader.GetString(i_GradeMixedUnitID);
			}
			
			int i_FuelTankUse = reader.GetOrdinal("FuelTankUse");
			
			if(!reader.IsDBNull(i_FuelTankUse))
			{
				jobTank.FuelTankUse = reader.GetString(i_FuelTankUse);
			}
			
			int i_Flags = reader.GetOrdinal("Flags");
			
			if(!reader.IsDBNull(i_Flags))
			{
				jobTank.Flags = reader.GetInt32(i_Flags);
			}
			
			int i_CreatedOn = reader.GetOrdinal("CreatedOn");
			
			if(!reader.IsDBNull(i_CreatedOn))
			{
				jobTank.CreatedOn = reader.GetDateTime(i_CreatedOn);
			}
			
			int i_CreatedBy = reader.GetOrdinal("CreatedBy");
			
			if(!reader.IsDBNull(i_CreatedBy))
			{
				jobTank.CreatedBy = reader.GetString(i_CreatedBy);
			}
			
			int i_LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			
			if(!reader.IsDBNull(i_LastUpdatedOn))
			{
				jobTank.LastUpdatedOn = reader.GetDateTime(i_LastUpdatedOn);
			}
			
			int i_LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			
			if(!reader.IsDBNull(i_LastUpdatedBy))
			{
				jobTank.LastUpdatedBy = reader.GetString(i_LastUpdatedBy);
			}
			
			// ActionRequired comes only from this result set; neither the insert nor the update
			// command has a parameter for it.
			int i_ActionRequired = reader.GetOrdinal("ActionRequired");
			
			if(!reader.IsDBNull(i_ActionRequired))
			{
				jobTank.ActionRequired = reader.GetString(i_ActionRequired);
			}
			
            // Properties whose columns were null keep their defaults, so an all-null row still
            // yields a non-null entity.
            return jobTank;
        }
    }
}
