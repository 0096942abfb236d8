/*
 * Maps a row returned by GetControlLimitSetByControlLimitSetID onto a new ControlLimitSet. It
 * reads the same sixteen columns, with the same getter types, as the GetAllFromControlLimitSet
 * factory. Construct never calls Read, so the caller must position the reader on a row first and
 * stays responsible for it afterwards.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Populate ControlLimitSet from the database via the GetControlLimitSetByControlLimitSetID
    internal sealed class GetControlLimitSetByControlLimitSetIDFactory : IDomainObjectFactory<ControlLimitSet>
    {
        // Build an ControlLimitSet
        public ControlLimitSet Construct(IDataReader reader)
        {
            // Properties whose columns are null in the row keep the initial values of this new
            // object.
            ControlLimitSet controlLimitSet = new ControlLimitSet();

            // Looking the ordinal up by name ties this code to column names, not positions.
            // Renaming a column in the procedure's output breaks it at GetOrdinal.
            int ControlLimitSetIDIndex = reader.GetOrdinal("ControlLimitSetID");
            if (!reader.IsDBNull(ControlLimitSetIDIndex))
            {
                // ControlLimitSetID, ChartID and ChartDataID are read as Int64, matching the Int64
                // key parameter used by the selection factory.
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
                controlLimitSet.ChartTypeID = reader.GetInt32(ChartTypeIDIndex);
            }

            int DescriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(DescriptionIndex))
            {
                // Description is read as a string; a database null leaves the property unassigned
                // rather than setting it to anything.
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
                // Sequence and GroupID are 32-bit integers, and GetInt32 does not accept a column
                // of another numeric type.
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
                // Active is read with GetBoolean, so the column must be one the provider returns
                // as bool.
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
                // LastUpdatedBy is the final column read. Any further column would need another
                // block of this same shape: ordinal, null test, typed read.
                controlLimitSet.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            }

            return controlLimitSet;
        }
    }
}
