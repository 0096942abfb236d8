/*
 * Maps one row of a tracking-process-workflow result set onto a new TrackingProcessWorkflow,
 * reading five Int32 columns and the UseTemplate Boolean by name.
 * TrackingProcessWorkflowRepository passes this factory to Find for both the get-all query and the
 * workflow search, so both result sets must carry all six columns.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromTrackingProcessWorkflowFactory : IDomainObjectFactory<TrackingProcessWorkflow>
    {    
        #region IDomainObjectFactory<TrackingProcessWorkflow> Members

        public TrackingProcessWorkflow Construct(IDataReader reader)
        {
            // Properties whose column holds DBNull are left as this constructor set them.
            TrackingProcessWorkflow trackingProcessWorkflow = new TrackingProcessWorkflow();
                // GetOrdinal looks columns up by name, so column order is free, but a missing
                // column throws.
                int index = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.LocationID = reader.GetInt32(index); 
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
                
                index = reader.GetOrdinal("TrackingProcessID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.TrackingProcessID = reader.GetInt32(index); 
                }
                
                index = reader.GetOrdinal("TrackingProcessWorkflowID");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.TrackingProcessWorkflowID = reader.GetInt32(index); 
                }
                
                // UseTemplate is read with GetBoolean, so the column must hold a Boolean value or
                // the reader throws.
                index = reader.GetOrdinal("UseTemplate");
                if (!reader.IsDBNull(index))
                {
                    trackingProcessWorkflow.UseTemplate = reader.GetBoolean(index); 
                }
                
            return trackingProcessWorkflow;
        }

        #endregion
    }
}
