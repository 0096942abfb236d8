/*
 * Builds the command that writes an existing reporting template detail's fields back through the
 * UpdateReportingTemplateDetail stored procedure. It also maps that command's parameter names back
 * to entity properties for the repository's HandleSqlException. It sends the same fields as the
 * insert factory plus the detail ID as an input. It adds no output parameter, because the row
 * already has its ID.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so the fresh instance that Save creates on each call carries no state
    /// between calls.
    /// </summary>
    internal class ReportingTemplateDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.ReportingTemplateDetail>
    {
        /// <summary>
        /// The command that needs executing to update the existing database entity. 
        /// </summary>
        /// <param name="db">The database instance that will be used to execute the command.</param>
        /// <param name="reportingTemplateDetail">The current instance of the datasource</param>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.ReportingTemplateDetail reportingTemplateDetail)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateReportingTemplateDetail");

            // The detail ID selects the row to change, so the entity must already carry the ID
            // assigned at insert. The ID is sent without a null check.
            db.AddInParameter(command, "reportingTemplateDetailID", DbType.Int32, reportingTemplateDetail.ReportingTemplateDetailID);
            db.AddInParameter(command, "reportingTemplateID", DbType.Int32, reportingTemplateDetail.ReportingTemplateID);
            // Optional fields follow the same pattern as on insert. A null reference or an empty
            // nullable adds the parameter without a value.
            if (reportingTemplateDetail.DetailType == null)
                db.AddInParameter(command, "detailType", DbType.String); 
            else 
                db.AddInParameter(command, "detailType", DbType.String, reportingTemplateDetail.DetailType);
            if (!(reportingTemplateDetail.Sequence.HasValue)) 
                db.AddInParameter(command, "sequence", DbType.Int16); 
            else 
                db.AddInParameter(command, "sequence", DbType.Int16, reportingTemplateDetail.Sequence);
            if (reportingTemplateDetail.BelongsTo == null)
                db.AddInParameter(command, "belongsTo", DbType.String); 
            else 
                db.AddInParameter(command, "belongsTo", DbType.String, reportingTemplateDetail.BelongsTo);
            if (reportingTemplateDetail.RecordID == null)
                db.AddInParameter(command, "recordID", DbType.String); 
            else 
                db.AddInParameter(command, "recordID", DbType.String, reportingTemplateDetail.RecordID);
            if (reportingTemplateDetail.Value1 == null)
                db.AddInParameter(command, "value1", DbType.String); 
            else 
                db.AddInParameter(command, "value1", DbType.String, reportingTemplateDetail.Value1);
            if (reportingTemplateDetail.Value2 == null)
                db.AddInParameter(command, "value2", DbType.String); 
            else 
                db.AddInParameter(command, "value2", DbType.String, reportingTemplateDetail.Value2);
            if (!(reportingTemplateDetail.Flags.HasValue)) 
                db.AddInParameter(command, "flags", DbType.Int32); 
            else 
                db.AddInParameter(command, "flags", DbType.Int32, reportingTemplateDetail.Flags);
            // CreatedOn and CreatedBy are sent on every update as well, so the entity's current
            // values for them reach the procedure even when they are unchanged.
            if (!(reportingTemplateDetail.CreatedOn.HasValue)) 
                db.AddInParameter(command, "createdOn", DbType.DateTime); 
            else 
                db.AddInParameter(command, "createdOn", DbType.DateTime, reportingTemplateDetail.CreatedOn);
            if (reportingTemplateDetail.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String); 
            else 
                db.AddInParameter(command, "createdBy", DbType.String, reportingTemplateDetail.CreatedBy);
            // The last-updated values come from the entity. Set them before saving if they should
            // change, since nothing here fills them in.
            if (!(reportingTemplateDetail.LastUpdatedOn.HasValue)) 
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime); 
            else 
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportingTemplateDetail.LastUpdatedOn);
            if (reportingTemplateDetail.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String); 
            else 
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportingTemplateDetail.LastUpdatedBy);

            // The command is returned without being executed. Running it is up to the caller.
            return command;
        }

        /// <summary>
        /// Returns a Property Name of the reportingTemplateDetail Business Entity 
        /// </summary>
        /// <param name="dbParameter">Represents the database parameter</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
           // This is the same mapping as in the insert factory, but here reportingTemplateDetailID
           // is an input parameter and can be named in a validation error.
           switch (dbParameter)
                {
                case ("reportingTemplateDetailID"): return ("ReportingTemplateDetailID");
                case ("reportingTemplateID"): return ("ReportingTemplateID");
                case ("detailType"): return ("DetailType");
                case ("sequence"): return ("Sequence");
                case ("belongsTo"): return ("BelongsTo");
                case ("recordID"): return ("RecordID");
                case ("value1"): return ("Value1");
                case ("value2"): return ("Value2");
                case ("flags"): return ("Flags");
                case ("createdOn"): return ("CreatedOn");
                case ("createdBy"): return ("CreatedBy");
                case ("lastUpdatedOn"): return ("LastUpdatedOn");
                case ("lastUpdatedBy"): return ("LastUpdatedBy");
                // Unknown names raise an ArgumentException, which escapes HandleSqlException in
                // place of the validation exception.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
        }
    }
}
