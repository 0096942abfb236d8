/*
 * Builds the UpdateTrackingProcessWorkflow stored-procedure command from a
 * TrackingProcessWorkflow, sending all six of its fields as inputs, and maps each parameter name
 * back to its property. TrackingProcessWorkflowRepository.Save hands it to the base Save and, on
 * SqlException, uses it as the mapper.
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
    internal class TrackingProcessWorkflowUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<TrackingProcessWorkflow>       
    {

        public TrackingProcessWorkflowUpdateFactory()
        {
           

        }

        public DbCommand ConstructUpdateCommand(Database db, TrackingProcessWorkflow trackingProcessWorkflow)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateTrackingProcessWorkflow");
           // Unlike in the insert command, trackingProcessWorkflowID is passed in as an input
           // rather than read back; no field is null-tested, so values go in as the entity holds
           // them.
           db.AddInParameter (command, "locationID", DbType.Int32, trackingProcessWorkflow.LocationID); 
 db.AddInParameter (command, "parentTrackingProcessID", DbType.Int32, trackingProcessWorkflow.ParentTrackingProcessID); 
 db.AddInParameter (command, "sequence", DbType.Int32, trackingProcessWorkflow.Sequence); 
 db.AddInParameter (command, "trackingProcessID", DbType.Int32, trackingProcessWorkflow.TrackingProcessID); 
 db.AddInParameter (command, "trackingProcessWorkflowID", DbType.Int32, trackingProcessWorkflow.TrackingProcessWorkflowID); 
 db.AddInParameter (command, "useTemplate", DbType.Boolean, trackingProcessWorkflow.UseTemplate); 
 
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // All six parameter names map, the key included; for example, "useTemplate"
                // returns "UseTemplate", and an unknown name throws ArgumentException.
                case "locationID" : return "LocationID";
 case "parentTrackingProcessID" : return "ParentTrackingProcessID";
 case "sequence" : return "Sequence";
 case "trackingProcessID" : return "TrackingProcessID";
 case "trackingProcessWorkflowID" : return "TrackingProcessWorkflowID";
 case "useTemplate" : return "UseTemplate";
 
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
