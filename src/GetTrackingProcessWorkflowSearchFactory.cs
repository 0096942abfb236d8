/*
 * Maps a row of the tracking-process-workflow search results onto a new TrackingProcessWorkflow,
 * reading RCount and the six workflow columns by name. Each column is copied only when it is not
 * DBNull, so a null leaves the constructor's value in place.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetTrackingProcessWorkflowSearchFactory : IDomainObjectFactory<TrackingProcessWorkflow>
    {    
        #region IDomainObjectFactory<TrackingProcessWorkflow> Members

        public TrackingProcessWorkflow Construct(IDataReader reader)
        {
            TrackingProcessWorkflow trackingProcessWorkflow = new TrackingProcessWorkflow();
                // RCount is read first here, but since lookups go by name, the order of these
                // blocks and of the columns in the row is free.
                int index = reader.GetOrdinal("RCount");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.RCount = reader.GetInt32(index); 
                }
                
                // All seven names must be present in the result set, because GetOrdinal throws for
                // a name it cannot find.
                index = reader.GetOrdinal("TrackingProcessWorkflowID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.TrackingProcessWorkflowID = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.LocationID = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("TrackingProcessID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.TrackingProcessID = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("ParentTrackingProcessID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.ParentTrackingProcessID = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("Sequence");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.Sequence = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("UseTemplate");
                if (!reader.IsDBNull(index))
                {
                    // UseTemplate is the one Boolean column; the others are read with GetInt32 and
                    // must hold Int32 values.
                    trackingProcessWorkflow.UseTemplate = reader.GetBoolean(index); 
                }
                
            return trackingProcessWorkflow;
        }

        #endregion
    }
}
