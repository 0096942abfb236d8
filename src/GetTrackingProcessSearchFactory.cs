/*
 * Maps one row of the tracking-process search results onto a new TrackingProcess, including RCount
 * alongside ProcessTypeID, TrackingProcessID and TrackingProcessName. Every row of the search must
 * carry all four columns, because GetOrdinal throws for a missing name.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetTrackingProcessSearchFactory : IDomainObjectFactory<TrackingProcess>
    {    
        #region IDomainObjectFactory<TrackingProcess> Members

        public TrackingProcess Construct(IDataReader reader)
        {
            TrackingProcess trackingProcess = new TrackingProcess();
                // RCount is copied onto each entity from its own row; a DBNull here, as in the
                // other columns, leaves the property as constructed.
                int index = reader.GetOrdinal("RCount");
                if (!reader.IsDBNull(index))
                {
                    trackingProcess.RCount = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("TrackingProcessID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcess.TrackingProcessID = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("TrackingProcessName");
                if (!reader.IsDBNull(index))
                {
                    trackingProcess.TrackingProcessName = reader.GetString(index); 
                }
                
                index = reader.GetOrdinal("ProcessTypeID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcess.ProcessTypeID = reader.GetInt32(index); 
                }
                
            return trackingProcess;
        }

        #endregion
    }
}
