/*
 * Builds the UpdateReportEvent stored procedure command from a ReportEvent by adding sixteen input
 * parameters. It also maps the procedure's camel-case parameter names back to the entity's
 * Pascal-case property names. ReportEventRepository.Save passes this factory to the base Save and,
 * when a SqlException occurs, to HandleSqlException, which uses the mapping to name the property
 * behind a validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ReportEventUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ReportEvent>
    {
        public ReportEventUpdateFactory(){}
        /// <summary>
        /// reportEventID, reportBatchEventID and useGlobal are added directly with their values.
        /// Every other parameter goes through a null check that picks between the overload with no
        /// value and the one carrying the property value.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ReportEvent reportEvent)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateReportEvent");
            // reportEventID is taken from the entity as it stands; nothing here checks that it has
            // been set before the update is sent.
            db.AddInParameter(dbCommand, "reportEventID", DbType.Int32, reportEvent.ReportEventID);
            db.AddInParameter(dbCommand, "reportBatchEventID", DbType.Int32, reportEvent.ReportBatchEventID);
                 // For a null Title the parameter is still added, by name and type only, so the
                 // procedure receives the same sixteen parameter names whether or not values are
                 // present.
                 if (reportEvent.Title == null)
                 {
                     db.AddInParameter(dbCommand, "title", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "title", DbType.String, reportEvent.Title);
                 }  
              if (reportEvent.Description == null)
                 {
                     db.AddInParameter(dbCommand, "description", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "description", DbType.String, reportEvent.Description);
                 }  
              if (reportEvent.ReportType == null)
                 {
                     db.AddInParameter(dbCommand, "reportType", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "reportType", DbType.String, reportEvent.ReportType);
                 }  
              // The Int32 template IDs use the same null split as the strings, so a missing ID is
              // sent as a parameter without a value rather than as zero.
              if (reportEvent.ReportingTemplateID == null)
                 {
                     db.AddInParameter(dbCommand, "reportingTemplateID", DbType.Int32);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "reportingTemplateID", DbType.Int32, reportEvent.ReportingTemplateID);
                 }  
              if (reportEvent.EmailTemplateID == null)
                 {
                     db.AddInParameter(dbCommand, "emailTemplateID", DbType.Int32);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "emailTemplateID", DbType.Int32, reportEvent.EmailTemplateID);
                 }  
              // useGlobal is added without a null check, so its property value goes to the
              // procedure as it stands.
              db.AddInParameter(dbCommand, "useGlobal", DbType.Boolean, reportEvent.UseGlobal);
            
              if (reportEvent.BelongsTo == null)
                 {
                     db.AddInParameter(dbCommand, "belongsTo", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "belongsTo", DbType.String, reportEvent.BelongsTo);
                 }  
              // recordID is declared Int64, the only 64-bit parameter here, so values beyond the
              // Int32 range pass through unchanged.
              if (reportEvent.RecordID == null)
                 {
                     db.AddInParameter(dbCommand, "recordID", DbType.Int64);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "recordID", DbType.Int64, reportEvent.RecordID);
                 }  
              if (reportEvent.JobReportsID == null)
                 {
                     db.AddInParameter(dbCommand, "jobReportsID", DbType.Int32);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "jobReportsID", DbType.Int32, reportEvent.JobReportsID);
                 }  
              if (reportEvent.Flags == null)
                 {
                     db.AddInParameter(dbCommand, "flags", DbType.Int32);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "flags", DbType.Int32, reportEvent.Flags);
                 }  
              if (reportEvent.CreatedBy == null)
                 {
                     db.AddInParameter(dbCommand, "createdBy", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "createdBy", DbType.String, reportEvent.CreatedBy);
                 }  
              // The creation fields are part of the update command too, using the same null split,
              // so the entity's current CreatedBy and CreatedOn reach the procedure along with the
              // changed fields.
              if (reportEvent.CreatedOn == null)
                 {
                     db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, reportEvent.CreatedOn);
                 }  
              if (reportEvent.LastUpdatedBy == null)
                 {
                     db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, reportEvent.LastUpdatedBy);
                 }  
              if (reportEvent.LastUpdatedOn == null)
                 {
                     db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
                 }
                 else
                 {
                     db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, reportEvent.LastUpdatedOn);
                 }
            return dbCommand;
        }       
        
        /// <summary>
        /// Translates a procedure parameter name, as it appears in a validation error message, into
        /// the ReportEvent property name, so "emailTemplateID" becomes "EmailTemplateID". Only the
        /// sixteen names added by ConstructUpdateCommand are known, and any other name throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			{
				switch(dbParameter)
				{ 
					case "reportEventID":
						return "ReportEventID";
					case "reportBatchEventID":
						return "ReportBatchEventID";
					case "title":
						return "Title";
					case "description":
						return "Description";
					case "reportType":
						return "ReportType";
					case "reportingTemplateID":
						return "ReportingTemplateID";
					case "emailTemplateID":
						return "EmailTemplateID";
					case "useGlobal":
						return "UseGlobal";
					case "belongsTo":
						return "BelongsTo";
					case "recordID":
						return "RecordID";
					case "jobReportsID":
						return "JobReportsID";
					case "flags":
						return "Flags";
					case "createdBy":
						return "CreatedBy";
					case "createdOn":
						return "CreatedOn";
					case "lastUpdatedBy":
						return "LastUpdatedBy";
					case "lastUpdatedOn":
						return "LastUpdatedOn";
						default:
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
				}
			}
		}
	}
}
