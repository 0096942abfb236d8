/*
 * Fills a new JobTank from the reader's current row, using the same name lookup, NULL skip and
 * typed getter for each column as the other JobTank mappers but never reading JobTankID. Construct
 * does not advance the reader, so the caller must call Read before each call; one call maps one
 * row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines method(s) to map values returned from the database to JobTank's
    /// domain object(s). This class cannot be inherited.
    /// </summary>
    internal sealed class GetJobTankByJobIDFactory : IDomainObjectFactory<BusinessEntities.JobTank>
    {
        #region IDomainObjectFactory Methods

        /// <summary>
        /// Constructs a JobTank using values
        /// retrieved from the specified data reader.
        /// </summary>
        public BusinessEntities.JobTank Construct(IDataReader reader)
        {
            /*
             * We use of respective DataReader's Get methods, which provide better performance by eliminating the need to unbox the value.
             * Refer: http://msdn.microsoft.com/en-us/library/system.data.idatarecord.aspx
             */

            BusinessEntities.JobTank jobTank = new BusinessEntities.JobTank();


            // Mapping begins at JobID: JobTankID is never looked up, so the result set need not
            // carry that column and the returned entity keeps JobTankID at its initial value.
            int colIndex = reader.GetOrdinal("JobID");
            // Typed getters cannot return DBNull, so each column is tested first; a NULL JobID is
            // skipped and the property stays as the new JobTank set it.
            if (!reader.IsDBNull(colIndex))
                jobTank.JobID = reader.GetInt64(colIndex);

            // A column name absent from the result set makes GetOrdinal throw
            // IndexOutOfRangeException, so every name read here, FuelTankID included, must appear
            // in the query output, in any order.
            colIndex = reader.GetOrdinal("FuelTankID");
            if (!reader.IsDBNull(colIndex))
                jobTank.FuelTankID = reader.GetString(colIndex);

            // Quantity and QuantityUnitID are read independently, so a row with Quantity 40 and a
            // NULL unit gives Quantity 40 and leaves QuantityUnitID untouched.
            colIndex = reader.GetOrdinal("Quantity");
            if (!reader.IsDBNull(colIndex))
                jobTank.Quantity = reader.GetDecimal(colIndex);

            colIndex = reader.GetOrdinal("QuantityUnitID");
            if (!reader.IsDBNull(colIndex))
                jobTank.QuantityUnitID = reader.GetInt32(colIndex);

            colIndex = reader.GetOrdinal("Grade");
            if (!reader.IsDBNull(colIndex))
                jobTank.Grade = reader.GetInt32(colIndex);

            colIndex = reader.GetOrdinal("GradeUnitID");
            if (!reader.IsDBNull(colIndex))
                jobTank.GradeUnitID = reader.GetInt32(colIndex);

            colIndex = reader.GetOrdinal("MaxCapacity");
            if (!reader.IsDBNull(colIndex))
                jobTank.MaxCapacity = reader.GetDecimal(colIndex);

            colIndex = reader.GetOrdinal("MaxCapacityUnitID");
            if (!reader.IsDBNull(colIndex))
                jobTank.MaxCapacityUnitID = reader.GetInt32(colIndex);

            colIndex = reader.GetOrdinal("TankID");
            if (!reader.IsDBNull(colIndex))
                jobTank.TankID = reader.GetString(colIndex);

            colIndex = reader.GetOrdinal("QuantityBunkered");
            if (!reader.IsDBNull(colIndex))
                jobTank.QuantityBunkered = reader.GetDecimal(colIndex);

            colIndex = reader.GetOrdinal("QuantityBunkeredUnitID");
            if (!reader.IsDBNull(colIndex))
                jobTank.QuantityBunkeredUnitID = reader.GetInt32(colIndex);

            colIndex = reader.GetOrdinal("FuelInUseFrom");
            if (!reader.IsDBNull(colIndex))
                jobTank.FuelInUseFrom = reader.GetDateTime(colIndex);

            colIndex = reader.GetOrdinal("QuantityLeftInTank");
            if (!reader.IsDBNull(colIndex))
                jobTank.QuantityLeftInTank = reader.GetDecimal(colIndex);

            colIndex = reader.GetOrdinal("QuantityLeftInTankUnitID");
            if (!reader.IsDBNull(colIndex))
                jobTank.QuantityLeftInTankUnitID = reader.GetInt32(colIndex);

            colIndex = reader.GetOrdinal("Capacity");
            if (!reader.IsDBNull(colIndex))
                jobTank.Capacity = reader.GetDecimal(colIndex);

            colIndex = reader.GetOrdinal("CapacityUnitID");
            if (!reader.IsDBNull(colIndex))
                jobTank.CapacityUnitID = reader.GetInt32(colIndex);

            // IxFuelMixed alone uses GetBoolean, so its column must map to a boolean type.
            colIndex = reader.GetOrdinal("IxFuelMixed");
            if (!reader.IsDBNull(colIndex))
                jobTank.IxFuelMixed = reader.GetBoolean(colIndex);

            colIndex = reader.GetOrdinal("QtyMixed");
            if (!reader.IsDBNull(colIndex))
                jobTank.QtyMixed = reader.GetDecimal(colIndex);

            colIndex = reader.GetOrdinal("QtyMixedUnitID");
            if (!reader.IsDBNull(colIndex))
                jobTank.QtyMixedUnitID = reader.GetInt32(colIndex);

            colIndex = reader.GetOrdinal("FromBunkerPortID");
            if (!reader.IsDBNull(colIndex))
                jobTank.FromBunkerPortID = reader.GetInt32(colIndex);

            colIndex = reader.GetOrdinal("GradeMixed");
            if (!reader.IsDBNull(colIndex))
                jobTank.GradeMixed = reader.GetInt32(colIndex);

            // GradeMixedUnitID uses GetString while the other UnitID columns use GetInt32, so the
            // getter must follow any change to this column's or property's type.
            colIndex = reader.GetOrdinal("GradeMixedUnitID");
            if (!reader.IsDBNull(colIndex))
                jobTank.GradeMixedUnitID = reader.GetString(colIndex);

            colIndex = reader.GetOrdinal("FuelTankUse");
            if (!reader.IsDBNull(colIndex))
                jobTank.FuelTankUse = reader.GetString(colIndex);

            // Flags is copied as a plain Int32; no bits are examined here, so whatever combination
            // the column holds reaches the entity unchanged.
            colIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(colIndex))
                jobTank.Flags = reader.GetInt32(colIndex);

            // The four audit columns close the mapping: CreatedOn and LastUpdatedOn are read with
            // GetDateTime, CreatedBy and LastUpdatedBy with GetString.
            colIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(colIndex))
                jobTank.CreatedOn = reader.GetDateTime(colIndex);

            colIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(colIndex))
                jobTank.CreatedBy = reader.GetString(colIndex);

            colIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(colIndex))
                jobTank.LastUpdatedOn = reader.GetDateTime(colIndex);

            colIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(colIndex))
                jobTank.LastUpdatedBy = reader.GetString(colIndex);

            // The entity is returned even if every column was NULL, so callers get an object, not
            // null, for a row of NULLs.
            return jobTank;
        }

        #endregion
    }
}
