/*
 * Builds the UpdateTrackingProcessTemplate stored-procedure command from a TrackingProcessTemplate
 * and maps each of its twelve parameter names back to a property name. The four ID fields and
 * Sequence go in directly, while each of the seven remaining fields is checked for null and, when
 * null, is added through the overload that takes no value. The name mapper lets a caller turn a
 * parameter named in a database error into the matching property.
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
    internal class TrackingProcessTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<TrackingProcessTemplate>       
    {

        public TrackingProcessTemplateUpdateFactory()
        {
           

        }

        /// <summary>
        /// Each parameter name added here must also appear as a case in
        /// MapDbParameterToBusinessEntityProperty, or a database error naming it cannot be mapped.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, TrackingProcessTemplate trackingProcessTemplate)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateTrackingProcessTemplate");
           // These five values are passed as they are, with no null test.
           db.AddInParameter (command, "trackingProcessTemplateAutoID", DbType.Int32, trackingProcessTemplate.TrackingProcessTemplateAutoID); 
 db.AddInParameter (command, "trackingProcessTemplateID", DbType.Int32, trackingProcessTemplate.TrackingProcessTemplateID); 
 db.AddInParameter (command, "trackingProcessID", DbType.Int32, trackingProcessTemplate.TrackingProcessID); 
 db.AddInParameter (command, "trackingChildProcessID", DbType.Int32, trackingProcessTemplate.TrackingChildProcessID); 
 db.AddInParameter (command, "sequence", DbType.Int32, trackingProcessTemplate.Sequence); 
 
            // When Flags is null, the parameter is still added, but through the overload without a
            // value argument, so the command always carries a flags parameter; the same null test
            // repeats for each of the next six fields.
            if (trackingProcessTemplate.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, trackingProcessTemplate.Flags);
            }             
 
            if (trackingProcessTemplate.TrackingProcessTemplateName == null)
            {
                // Only null takes the value-less branch; an empty string is sent as given.
                db.AddInParameter(command, "trackingProcessTemplateName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "trackingProcessTemplateName", DbType.String, trackingProcessTemplate.TrackingProcessTemplateName);
            }             
 
            if (trackingProcessTemplate.LocationID == null)
            {
                db.AddInParameter(command, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "locationID", DbType.Int32, trackingProcessTemplate.LocationID);
            }             
 
            if (trackingProcessTemplate.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, trackingProcessTemplate.CreatedBy);
            }             
 
            if (trackingProcessTemplate.CreatedOn == null)
            {
                // The date fields use DbType.DateTime in both branches, so the parameter's type is
                // fixed whether or not a value is present.
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, trackingProcessTemplate.CreatedOn);
            }             
 
            if (trackingProcessTemplate.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, trackingProcessTemplate.LastUpdatedBy);
            }             
 
            if (trackingProcessTemplate.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, trackingProcessTemplate.LastUpdatedOn);
            }             
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each of the twelve camel-case parameter names to its PascalCase property; for
            // example, "lastUpdatedOn" returns "LastUpdatedOn", and any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "trackingProcessTemplateAutoID" : return "TrackingProcessTemplateAutoID";
 case "trackingProcessTemplateID" : return "TrackingProcessTemplateID";
 case "trackingProcessID" : return "TrackingProcessID";
 case "trackingChildProcessID" : return "TrackingChildProcessID";
 case "sequence" : return "Sequence";
 case "flags" : return "Flags";
 case "trackingProcessTemplateName" : return "TrackingProcessTemplateName";
 case "locationID" : return "LocationID";
 case "createdBy" : return "CreatedBy";
 case "createdOn" : return "CreatedOn";
 case "lastUpdatedBy" : return "LastUpdatedBy";
 case "lastUpdatedOn" : return "LastUpdatedOn";
 
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
