/*
 * Materializes one ControlLimitSet from the current row of a result set produced by the
 * GetAllFromControlLimitSet procedure. Each of sixteen columns is located by name and checked for
 * database null; when a value is present, it is copied into the matching property with a typed
 * getter. A null column leaves its property as the new object started. The caller owns the reader
 * and must have advanced it to a row before calling Construct, which neither moves nor closes it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Populate ControlLimitSet from the database via the GetAllFromControlLimitSet
    internal class GetAllFromControlLimitSetFactory : IDomainObjectFactory<ControlLimitSet>
    {
        // Build an ControlLimitSet
        public ControlLimitSet Construct(IDataReader reader)
        {
            // A fresh entity is created per call, so each row yields an independent object.
            ControlLimitSet controlLimitSet = new ControlLimitSet();

            // Ordinals are resolved by column name on every call, so column order in the result
            // set does not matter. A missing column makes GetOrdinal throw.
            int ControlLimitSetIDIndex = reader.GetOrdinal("ControlLimitSetID");
            // The null check has to come before the typed read, because typed getters such as
            // GetInt64 fail on a database null.
            if (!reader.IsDBNull(ControlLimitSetIDIndex))
            {
                controlLimitSet.ControlLimitSetID = reader.GetInt64(ControlLimitSetIDIndex);
            }

            int ChartIDIndex = reader.GetOrdinal("ChartID");
            if (!reader.IsDBNull(ChartIDIndex))
            {
                controlLimitSet.ChartID = reader.GetInt64(ChartIDIndex);
            }

            int ChartDataIDIndex = reader.GetOrdinal("ChartDataID");
            if (!reader.IsDBNull(ChartDataIDIndex))
            {
                controlLimitSet.ChartDataID = reader.GetInt64(ChartDataIDIndex);
            }

            int ChartTypeIDIndex = reader.GetOrdinal("ChartTypeID");
            if (!reader.IsDBNull(ChartTypeIDIndex))
            {
                // Typed getters do not convert, so ChartTypeID must arrive as a 32-bit integer
                // even though the three IDs above are read as 64-bit.
                controlLimitSet.ChartTypeID = reader.GetInt32(ChartTypeIDIndex);
            }

            int DescriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(DescriptionIndex))
            {
                controlLimitSet.Description = reader.GetString(DescriptionIndex);
            }

            int StatisticalAnalysisIDIndex = reader.GetOrdinal("StatisticalAnalysisID");
            if (!reader.IsDBNull(StatisticalAnalysisIDIndex))
            {
                controlLimitSet.StatisticalAnalysisID = reader.GetInt64(StatisticalAnalysisIDIndex);
            }

            int SequenceIndex = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(SequenceIndex))
            {
                controlLimitSet.Sequence = reader.GetInt32(SequenceIndex);
            }

            int GroupIDIndex = reader.GetOrdinal("GroupID");
            if (!reader.IsDBNull(GroupIDIndex))
            {
                controlLimitSet.GroupID = reader.GetInt32(GroupIDIndex);
            }

            int DivisionIDIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDIndex))
            {
                // DivisionID is the one 16-bit column; a wider column type here would make
                // GetInt16 throw.
                controlLimitSet.DivisionID = reader.GetInt16(DivisionIDIndex);
            }

            int LocationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDIndex))
            {
                controlLimitSet.LocationID = reader.GetInt32(LocationIDIndex);
            }

            int ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex))
            {
                controlLimitSet.Active = reader.GetBoolean(ActiveIndex);
            }

            int FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex))
            {
                controlLimitSet.Flags = reader.GetInt32(FlagsIndex);
            }

            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
            {
                // Dates are taken exactly as the reader returns them, with no time-zone
                // conversion.
                controlLimitSet.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            }

            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
            {
                controlLimitSet.CreatedBy = reader.GetString(CreatedByIndex);
            }

            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
            {
                controlLimitSet.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            }

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
            {
                controlLimitSet.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            }

            // The object is returned even if every column was null, in which case only its initial
            // values are present.
            return controlLimitSet;
        }
    }
}
