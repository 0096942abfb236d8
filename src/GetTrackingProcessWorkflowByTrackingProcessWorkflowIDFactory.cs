/*
 * Builds a TrackingProcessWorkflow from a single row of a by-ID workflow lookup, copying
 * LocationID, ParentTrackingProcessID, Sequence, TrackingProcessID, TrackingProcessWorkflowID and
 * UseTemplate. TrackingProcessWorkflowRepository passes it to FindOne together with the matching
 * by-ID selection factory.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetTrackingProcessWorkflowByTrackingProcessWorkflowIDFactory : IDomainObjectFactory<TrackingProcessWorkflow>
    {    
        #region IDomainObjectFactory<TrackingProcessWorkflow> Members

        public TrackingProcessWorkflow Construct(IDataReader reader)
        {
            // Each property is assigned only when its column is not DBNull, so a null column
            // leaves the value this constructor gave it.
            TrackingProcessWorkflow trackingProcessWorkflow = new TrackingProcessWorkflow();
                // GetOrdinal finds columns by name, so their order in the row is free, but a
                // missing name throws.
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
                
                index = reader.GetOrdinal("UseTemplate");
                if (!reader.IsDBNull(index))
                {
                    // GetBoolean requires a Boolean column, just as the GetInt32 calls above
                    // require Int32 columns; a mismatched type throws InvalidCastException.
                    trackingProcessWorkflow.UseTemplate = reader.GetBoolean(index); 
                }
                
            return trackingProcessWorkflow;
        }

        #endregion
    }
}
