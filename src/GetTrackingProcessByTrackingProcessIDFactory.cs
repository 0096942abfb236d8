/*
 * Builds a TrackingProcess from one row returned by a by-ID lookup, copying ProcessTypeID,
 * TrackingProcessID and TrackingProcessName when their columns are not DBNull.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetTrackingProcessByTrackingProcessIDFactory : IDomainObjectFactory<TrackingProcess>
    {    
        #region IDomainObjectFactory<TrackingProcess> Members

        public TrackingProcess Construct(IDataReader reader)
        {
            TrackingProcess trackingProcess = new TrackingProcess();
                // Each column is found by name with GetOrdinal, which throws if the row lacks it,
                // and a DBNull column leaves its property untouched on the new object.
                int index = reader.GetOrdinal("ProcessTypeID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcess.ProcessTypeID = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("TrackingProcessID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcess.TrackingProcessID = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("TrackingProcessName");
                if (!reader.IsDBNull(index))
                {
                    // TrackingProcessName is read with GetString, so the column must hold text.
                    trackingProcess.TrackingProcessName = reader.GetString(index); 
                }
                
            return trackingProcess;
        }

        #endregion
    }
}
