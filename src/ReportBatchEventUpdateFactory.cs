/*
 * Turns a ReportBatchEvent into the command for the UpdateReportBatchEvent stored procedure and
 * maps each procedure parameter name back to the entity property it came from.
 * ConstructUpdateCommand adds seventeen input parameters, one per entity value, in a fixed order.
 * MapDbParameterToBusinessEntityProperty accepts those same seventeen names, so adding a column
 * means adding both a parameter and a matching case. The column set and types mirror what
 * UpdateManyReportBatchEventsFactory reads back, including Int16 for DivisionID and Int64 for
 * RecordID.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Entities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    /// <summary>
    /// Update factory class for ReportBatchEvent.
    /// </summary>
    internal class ReportBatchEventUpdateFactory : IDbToBusinessEntityNameMapper,
          IUpdateFactory<Entities.ReportBatchEvent>
    {
          /// <summary>
          /// Constructs the specified command.
          /// </summary>
          /// <param name="db">The database.</param>
          /// <param name="reportBatchEvent">The ReportBatchEvent entity.</param>
          /// <returns>DbCommand.</returns>
          public DbCommand ConstructUpdateCommand(Database db, Entities.ReportBatchEvent reportBatchEvent)
          {
                // The command only names the procedure; parameters are appended below, and the
                // command is returned to the caller without being executed.
                DbCommand command = db.GetStoredProcCommand("UpdateReportBatchEvent");
                // The identifier is added first and unconditionally, so whatever value the entity
                // holds, zero included, is sent to the procedure as-is.
                db.AddInParameter(command, "reportBatchEventID", DbType.Int32, reportBatchEvent.ReportBatchEventID);
                // Reference-typed text values take the null branch when unset. Both branches add
                // the parameter, so the procedure always receives title, either as null or as the
                // entity's text.
                if (reportBatchEvent.Title == null)
                {
                      db.AddInParameter(command, "title", DbType.String, null);
                }
                else
                {
                      db.AddInParameter(command, "title", DbType.String, reportBatchEvent.Title);
                }
                if (reportBatchEvent.Description == null)
                {
                      db.AddInParameter(command, "description", DbType.String, null);
                }
                else
                {
                      db.AddInParameter(command, "description", DbType.String, reportBatchEvent.Description);
                }
                if (reportBatchEvent.ReportType == null)
                {
                      db.AddInParameter(command, "reportType", DbType.String, null);
                }
                else
                {
                      db.AddInParameter(command, "reportType", DbType.String, reportBatchEvent.ReportType);
                }
                // For nullable value types HasValue chooses the branch. An unset
                // ReportingTemplateID sends null, while a value such as 12 is boxed and sent as 12
                // with type Int32.
                if (!reportBatchEvent.ReportingTemplateID.HasValue)
                {
                      db.AddInParameter(command, "reportingTemplateID", DbType.Int32, null);
                }
                else
                {
                      db.AddInParameter(command, "reportingTemplateID", DbType.Int32, reportBatchEvent.ReportingTemplateID);
                }
                if (!reportBatchEvent.EmailTemplateID.HasValue)
                {
                      db.AddInParameter(command, "emailTemplateID", DbType.Int32, null);
                }
                else
                {
                      db.AddInParameter(command, "emailTemplateID", DbType.Int32, reportBatchEvent.EmailTemplateID);
                }
                // ShowDetail is added with no null branch, unlike its neighbours, so its value is
                // passed straight through with type Boolean; Active below is handled the same way.
                db.AddInParameter(command, "showDetail", DbType.Boolean, reportBatchEvent.ShowDetail);
                if (!reportBatchEvent.LocationID.HasValue)
                {
                      db.AddInParameter(command, "locationID", DbType.Int32, null);
                }
                else
                {
                      db.AddInParameter(command, "locationID", DbType.Int32, reportBatchEvent.LocationID);
                }
                // DivisionID is declared Int16, matching the GetInt16 read in
                // UpdateManyReportBatchEventsFactory, so changing the column width means changing
                // both places together.
                if (!reportBatchEvent.DivisionID.HasValue)
                {
                      db.AddInParameter(command, "divisionID", DbType.Int16, null);
                }
                else
                {
                      db.AddInParameter(command, "divisionID", DbType.Int16, reportBatchEvent.DivisionID);
                }
                db.AddInParameter(command, "active", DbType.Boolean, reportBatchEvent.Active);
                // BelongsTo follows the same text pattern as title, so both a null and a non-null
                // value yield a belongsTo parameter.
                if (reportBatchEvent.BelongsTo == null)
                {
                      db.AddInParameter(command, "belongsTo", DbType.String, null);
                }
                else
                {
                      db.AddInParameter(command, "belongsTo", DbType.String, reportBatchEvent.BelongsTo);
                }
                // RecordID uses Int64, the widest type here, and pairs with GetInt64 on the read
                // side.
                if (!reportBatchEvent.RecordID.HasValue)
                {
                      db.AddInParameter(command, "recordID", DbType.Int64, null);
                }
                else
                {
                      db.AddInParameter(command, "recordID", DbType.Int64, reportBatchEvent.RecordID);
                }
                // Flags is sent as a plain Int32 or null; no bit decoding is done on the value
                // here.
                if (!reportBatchEvent.Flags.HasValue)
                {
                      db.AddInParameter(command, "flags", DbType.Int32, null);
                }
                else
                {
                      db.AddInParameter(command, "flags", DbType.Int32, reportBatchEvent.Flags);
                }
                if (reportBatchEvent.CreatedBy == null)
                {
                      db.AddInParameter(command, "createdBy", DbType.String, null);
                }
                else
                {
                      db.AddInParameter(command, "createdBy", DbType.String, reportBatchEvent.CreatedBy);
                }
                // The audit timestamps are sent as DateTime and may be null, so the entity's
                // CreatedOn and LastUpdatedOn values reach the procedure unchanged rather than
                // being set here.
                if (!reportBatchEvent.CreatedOn.HasValue)
                {
                      db.AddInParameter(command, "createdOn", DbType.DateTime, null);
                }
                else
                {
                      db.AddInParameter(command, "createdOn", DbType.DateTime, reportBatchEvent.CreatedOn);
                }
                if (reportBatchEvent.LastUpdatedBy == null)
                {
                      db.AddInParameter(command, "lastUpdatedBy", DbType.String, null);
                }
                else
                {
                      db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportBatchEvent.LastUpdatedBy);
                }
                if (!reportBatchEvent.LastUpdatedOn.HasValue)
                {
                      db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, null);
                }
                else
                {
                      db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportBatchEvent.LastUpdatedOn);
                }
                // The finished command carries all seventeen parameters in the order they were
                // added.
                return command;
          }       
          /// <summary>
          /// Maps the db parameter to business entity property.
          /// </summary>
          /// <param name="dbParameter">The db parameter.</param>
          /// <returns>System.String.</returns>
          /// <exception cref="ArgumentException"></exception>
         public string MapDbParameterToBusinessEntityProperty(string dbParameter)
         {
             // Each case turns a camel-case procedure parameter into its Pascal-case property, for
             // example "divisionID" to "DivisionID". Matching is case-sensitive, so any other
             // name, "DivisionID" included, throws ArgumentException naming it.
             switch (dbParameter)
             {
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
                 case "showDetail":
                     return "ShowDetail";
                 case "locationID":
                     return "LocationID";
                 case "divisionID":
                     return "DivisionID";
                 case "active":
                     return "Active";
                 case "belongsTo":
                     return "BelongsTo";
                 case "recordID":
                     return "RecordID";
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
                     throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
             }
         }
    }
}
