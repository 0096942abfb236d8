/*
 * Turns the current row of a data reader into a JobElementFactors entity. Construct looks up each
 * column by name, skips any column that holds database NULL so the entity keeps that property's
 * default, and copies the rest with a typed getter. It reads only the row the reader is already on
 * and never calls Read, so the caller owns the row loop and the reader's lifetime.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This is the row-to-entity half of the find pattern: a selection factory builds the command,
    /// and this class maps each returned row.
    /// </summary>
    internal class GetAllFromJobElementFactorsFactory : IDomainObjectFactory<BusinessEntities.JobElementFactors>
    {
        #region IDomainObjectFactory<JobElementFactors> Members

        public BusinessEntities.JobElementFactors Construct(IDataReader reader)
        {
            // A new entity is created on each call, so rows never share state; NULL columns leave
            // its constructor defaults in place.
            BusinessEntities.JobElementFactors JobElementFactorsItem = new BusinessEntities.JobElementFactors();


            // GetOrdinal throws IndexOutOfRangeException when the result set has no column of that
            // name, so the procedure must return every column read here, even when the value is
            // NULL.
            int _AppliedFactor = reader.GetOrdinal("AppliedFactor");
            if (!reader.IsDBNull(_AppliedFactor))
            {
                // The typed getters do not convert values: GetDecimal needs a decimal column, or
                // the reader throws InvalidCastException.
                JobElementFactorsItem.AppliedFactor = reader.GetDecimal(_AppliedFactor);
            }
            int _FactorA = reader.GetOrdinal("FactorA");
            if (!reader.IsDBNull(_FactorA))
            {
                JobElementFactorsItem.FactorA = reader.GetDecimal(_FactorA);
            }
            int _FactorB = reader.GetOrdinal("FactorB");
            if (!reader.IsDBNull(_FactorB))
            {
                JobElementFactorsItem.FactorB = reader.GetDecimal(_FactorB);
            }
            int _FactorC = reader.GetOrdinal("FactorC");
            if (!reader.IsDBNull(_FactorC))
            {
                JobElementFactorsItem.FactorC = reader.GetDecimal(_FactorC);
            }
            int _CreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_CreatedBy))
            {
                JobElementFactorsItem.CreatedBy = reader.GetString(_CreatedBy);
            }
            int _CreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_CreatedOn))
            {
                JobElementFactorsItem.CreatedOn = reader.GetDateTime(_CreatedOn);
            }
            int _ElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(_ElementSymbol))
            {
                JobElementFactorsItem.ElementSymbol = reader.GetString(_ElementSymbol);
            }
            int _Flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(_Flags))
            {
                // Flags and JobElementFactorsID are read with GetInt32 and JobID with GetInt64, so
                // those columns must be 32-bit and 64-bit integers.
                JobElementFactorsItem.Flags = reader.GetInt32(_Flags);
            }
            int _JobElementFactorsID = reader.GetOrdinal("JobElementFactorsID");
            if (!reader.IsDBNull(_JobElementFactorsID))
            {
                JobElementFactorsItem.JobElementFactorsID = reader.GetInt32(_JobElementFactorsID);
            }
            int _JobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(_JobID))
            {
                JobElementFactorsItem.JobID = reader.GetInt64(_JobID);
            }
            int _LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_LastUpdatedBy))
            {
                JobElementFactorsItem.LastUpdatedBy = reader.GetString(_LastUpdatedBy);
            }
            int _LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_LastUpdatedOn))
            {
                JobElementFactorsItem.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOn);
            }
            int _Type = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(_Type))
            {
                JobElementFactorsItem.Type = reader.GetString(_Type);
            }
            int _ApplyCorrection = reader.GetOrdinal("ApplyCorrection");
            if (!reader.IsDBNull(_ApplyCorrection))
            {
                // GetBoolean expects a bit or boolean column; any other type fails the cast
                // instead of being coerced.
                JobElementFactorsItem.ApplyCorrection = reader.GetBoolean(_ApplyCorrection);
            }
            int _InterElementSource = reader.GetOrdinal("InterElementSource");
            if (!reader.IsDBNull(_InterElementSource))
            {
                JobElementFactorsItem.InterElementSource = reader.GetString(_InterElementSource);
            }

            // The entity is returned even when every column was NULL; in that case every property
            // holds its default.
            return JobElementFactorsItem;
        }
        #endregion
    }
}
