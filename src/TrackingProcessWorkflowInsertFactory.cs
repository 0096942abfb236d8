/*
 * Builds the InsertTrackingProcessWorkflow stored-procedure command from a TrackingProcessWorkflow
 * and afterwards copies the key returned by the procedure back onto the entity.
 * ConstructInsertCommand must run, and its command must be executed, before SetNewID, because
 * SetNewID reads an output parameter that only the first method adds and only execution fills.
 * TrackingProcessWorkflowRepository.Add hands this factory to the base class's Add.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class TrackingProcessWorkflowInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<TrackingProcessWorkflow>       
    {

        public TrackingProcessWorkflowInsertFactory()
        {
           

        }

        public DbCommand ConstructInsertCommand(Database db, TrackingProcessWorkflow trackingProcessWorkflow)
        {
            DbCommand command = db.GetStoredProcCommand("InsertTrackingProcessWorkflow");
           // The five input values are taken from the entity as they stand; its
           // TrackingProcessWorkflowID is not sent.
           db.AddInParameter (command, "locationID", DbType.Int32, trackingProcessWorkflow.LocationID); 
 db.AddInParameter (command, "parentTrackingProcessID", DbType.Int32, trackingProcessWorkflow.ParentTrackingProcessID); 
 db.AddInParameter (command, "sequence", DbType.Int32, trackingProcessWorkflow.Sequence); 
 db.AddInParameter (command, "trackingProcessID", DbType.Int32, trackingProcessWorkflow.TrackingProcessID); 
 // SetNewID later reads the new key back from this output parameter.
 db.AddOutParameter (command, "trackingProcessWorkflowID", DbType.Int32, 4); 
 db.AddInParameter (command, "useTemplate", DbType.Boolean, trackingProcessWorkflow.UseTemplate); 
 
            return command;
        }
        public void SetNewID(Database db, DbCommand command, TrackingProcessWorkflow trackingProcessWorkflow)
        {
            // The unboxing cast requires an Int32 in the output parameter; if the procedure leaves
            // it as DBNull, the cast throws InvalidCastException.
            int newTrackingProcessWorkflowID = (int)db.GetParameterValue(command, "trackingProcessWorkflowID");
            
            trackingProcessWorkflow.TrackingProcessWorkflowID = newTrackingProcessWorkflowID;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the five input names map; the output name trackingProcessWorkflowID falls to
            // the default and throws ArgumentException.
            switch (dbParameter)
            {
                case "locationID" : return "LocationID";
 case "parentTrackingProcessID" : return "ParentTrackingProcessID";
 case "sequence" : return "Sequence";
 case "trackingProcessID" : return "TrackingProcessID";
 case "useTemplate" : return "UseTemplate";
 
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
