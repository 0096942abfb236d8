/*
 * Builds a WorkCenterRouting from the reader's current row by looking up each column by name and
 * copying its value into the matching property. A column holding DBNull is skipped, so that
 * property keeps the value the WorkCenterRouting constructor gave it. The reader must already be
 * positioned on a row, and Construct neither advances nor closes it, so the caller drives the row
 * loop.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class constructs an object of type <see cref="WorkCenterRouting"/> from a DataReader. It is used exclusively by the 
    /// WorkCenterRoutingRepository class.
    /// </summary>
    internal class GetAllFromWorkCenterRoutingFactory : IDomainObjectFactory<WorkCenterRouting>
    {
        #region Methods
        /// <summary>
        /// This method constructs an object of type <see cref="WorkCenterRouting"/> from a DataReader.
        /// </summary>
        /// <param name="reader">The reader to construct the serialized data.</param>
        /// <returns>The constructed object from the DataReader.</returns>
        public WorkCenterRouting Construct(IDataReader reader)
        {
            // A fresh object is made on each call, so rows never share state and the caller can
            // keep every returned instance.
            WorkCenterRouting workCenterRouting = new WorkCenterRouting();
            // GetOrdinal throws if the name is not in the result set, so the query must return all
            // fourteen columns read here, including ones that are always null.
            int iWorkCenterRoutingID = reader.GetOrdinal("WorkCenterRoutingID");
            // The typed getters throw on a DBNull column, so each read is guarded and a null
            // leaves the property untouched.
            if (!reader.IsDBNull(iWorkCenterRoutingID))
            {
                // GetInt32 does not convert types, so the column must be a 32-bit integer; a
                // bigint or smallint column makes this read throw.
                workCenterRouting.WorkCenterRoutingID = reader.GetInt32(iWorkCenterRoutingID);
            }
            int iWorkCenterID = reader.GetOrdinal("WorkCenterID");
            if (!reader.IsDBNull(iWorkCenterID))
            {
                workCenterRouting.WorkCenterID = reader.GetInt32(iWorkCenterID);
            }
            int iWorkCenterTypeID = reader.GetOrdinal("WorkCenterTypeID");
            if (!reader.IsDBNull(iWorkCenterTypeID))
            {
                workCenterRouting.WorkCenterTypeID = reader.GetInt32(iWorkCenterTypeID);
            }
            int iRoutingName = reader.GetOrdinal("RoutingName");
            if (!reader.IsDBNull(iRoutingName))
            {
                // GetString needs a character column, and a null RoutingName is skipped rather
                // than stored as an empty string.
                workCenterRouting.RoutingName = reader.GetString(iRoutingName);
            }
            int iRoutingStep = reader.GetOrdinal("RoutingStep");
            if (!reader.IsDBNull(iRoutingStep))
            {
                workCenterRouting.RoutingStep = reader.GetInt32(iRoutingStep);
            }
            int iLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iLocationID))
            {
                workCenterRouting.LocationID = reader.GetInt32(iLocationID);
            }
            int iDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(iDigestCode))
            {
                workCenterRouting.DigestCode = reader.GetString(iDigestCode);
            }
            int iAnalysisCode = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(iAnalysisCode))
            {
                workCenterRouting.AnalysisCode = reader.GetString(iAnalysisCode);
            }
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                workCenterRouting.Flags = reader.GetInt32(iFlags);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                // GetDateTime needs a date-time column.
                workCenterRouting.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                workCenterRouting.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                workCenterRouting.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                workCenterRouting.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iTrackingProcessID = reader.GetOrdinal("TrackingProcessID");
            if (!reader.IsDBNull(iTrackingProcessID))
            {
                workCenterRouting.TrackingProcessID = reader.GetInt32(iTrackingProcessID);
            }
            // The object is returned even when every column was null, in which case all of its
            // properties still hold their constructor values.
            return workCenterRouting;
        }
        #endregion
    }
}
