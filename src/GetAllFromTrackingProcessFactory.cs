/*
 * Maps one row of a tracking-process result set onto a new TrackingProcess, reading ProcessTypeID,
 * TrackingProcessID and TrackingProcessName by column name.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromTrackingProcessFactory : IDomainObjectFactory<TrackingProcess>
    {    
        #region IDomainObjectFactory<TrackingProcess> Members

        public TrackingProcess Construct(IDataReader reader)
        {
            TrackingProcess trackingProcess = new TrackingProcess();
                // Columns are found by name, so their order in the row does not matter, but
                // GetOrdinal fails if a column is missing; a DBNull column is skipped and leaves
                // that property as the new object set it.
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
                    trackingProcess.TrackingProcessName = reader.GetString(index); 
                }
                
            return trackingProcess;
        }

        #endregion
    }
}
