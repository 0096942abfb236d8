/*
 * Turns the current row of a data reader into a new PrepLog, and is the row factory the PrepLog
 * repository passes to its single-row, list and search queries. Each column is looked up by name,
 * checked for database null, and read with the typed getter matching the property. A null column
 * leaves the property at whatever a fresh PrepLog holds. The caller must already have positioned
 * the reader on a row.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetPrepLogFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.PrepLog>
    {
        #region IDomainObjectFactory<PrepLog> Members

        public BraveNor.LIMS.DAL.BusinessEntities.PrepLog Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.PrepLog prepLog = new BraveNor.LIMS.DAL.BusinessEntities.PrepLog();

            // Reused for every column. GetOrdinal throws IndexOutOfRangeException when the result
            // set lacks a column, so all thirteen listed columns must be returned even when their
            // values are null.
            int ordinalPosition;

            ordinalPosition = reader.GetOrdinal("MillsID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.MillsID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                // JobID and SubJobID are read as 64-bit integers, so the procedures must return
                // them with that type; SqlDataReader's typed getters do not convert between
                // numeric types.
                prepLog.JobID = reader.GetInt64(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("SubJobID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.SubJobID = reader.GetInt64(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("PrepLogID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.PrepLogID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("PrepLogDate");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.PrepLogDate = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.LastUpdatedOn = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.LastUpdatedBy = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.CreatedOn = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.CreatedBy = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.LocationID = reader.GetInt32(ordinalPosition);
            }
            // The column name is lower case here. SqlDataReader's GetOrdinal tries a
            // case-sensitive match first and then a case-insensitive one.
            ordinalPosition = reader.GetOrdinal("value");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.Value = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.CostCode = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalPosition))
            {
                prepLog.Flags = reader.GetInt32(ordinalPosition);
            }

            // Only columns that held a value have been copied, so a row with nulls yields a partly
            // filled PrepLog.
            return prepLog;
        }

        #endregion
    }
}
