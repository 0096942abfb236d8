/*
 * Builds the command that inserts a reporting template detail, then copies the ID the database
 * generated back onto the entity. ConstructInsertCommand must run, and the command must execute,
 * before SetNewID, which reads the value the stored procedure wrote to the output parameter.
 * MapDbParameterToBusinessEntityProperty lets the repository's HandleSqlException turn a parameter
 * name in a validation message into the entity property it belongs to.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ReportingTemplateDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportingTemplateDetail>
    { 
        /// <summary>
        /// The command that needs executing to insert the new database entity. 
        /// </summary>
        /// <param name="db">The database instance that will be used to execute the command.</param>
        /// <param name="reportingTemplateDetail">The current instance of the reportingTemplateDetail</param>
        public DbCommand ConstructInsertCommand(Database db, ReportingTemplateDetail reportingTemplateDetail)
        {
            // Every entity field except ReportingTemplateDetailID is sent as an input parameter.
            // The ID is left for the database to assign.
            DbCommand command = db.GetStoredProcCommand("InsertReportingTemplateDetail");

            // ReportingTemplateID is passed without a null check, unlike the fields that follow.
            db.AddInParameter(command, "reportingTemplateID", DbType.Int32, reportingTemplateDetail.ReportingTemplateID);
            // Each optional field uses the same branch. A null reference or an empty nullable adds
            // the parameter with no value instead of passing the null itself.
            if (reportingTemplateDetail.DetailType == null)
                db.AddInParameter(command, "detailType", DbType.String); 
            else 
                db.AddInParameter(command, "detailType", DbType.String, reportingTemplateDetail.DetailType);
            // Nullable value types are tested with HasValue, while the strings are compared to
            // null.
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
            // The audit dates and user names are taken from the entity as given. Nothing here
            // stamps the current time or user.
            if (!(reportingTemplateDetail.CreatedOn.HasValue)) 
                db.AddInParameter(command, "createdOn", DbType.DateTime); 
            else 
                db.AddInParameter(command, "createdOn", DbType.DateTime, reportingTemplateDetail.CreatedOn);
            if (reportingTemplateDetail.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String); 
            else 
                db.AddInParameter(command, "createdBy", DbType.String, reportingTemplateDetail.CreatedBy);
            if (!(reportingTemplateDetail.LastUpdatedOn.HasValue)) 
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime); 
            else 
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportingTemplateDetail.LastUpdatedOn);
            if (reportingTemplateDetail.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String); 
            else 
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportingTemplateDetail.LastUpdatedBy);

            // This output parameter is sized at 4 bytes, the width of a 32-bit integer, and
            // receives the new ID after execution.
            db.AddOutParameter(command, "reportingTemplateDetailID", DbType.Int32, 4);
            return command;
        }

        /// <summary>
        /// Sets the new id of the concurrent reportingTemplateDetail.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ReportingTemplateDetail reportingTemplateDetail)
        {
            // The output value is cast straight to int, so a NULL output value would make this
            // cast throw.
            int reportingTemplateDetailID = (int)db.GetParameterValue(command, ("ReportingTemplateDetailID"));
            // The update command identifies its row by this property, so the entity needs the ID
            // written back before it can be saved again.
            reportingTemplateDetail.ReportingTemplateDetailID = reportingTemplateDetailID;
        }

        /// <summary>
        /// Returns a Property Name of the ReportingTemplateDetail Business Entity 
        /// </summary>
        /// <param name="dbParameter">Represents the database parameter</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Example: a validation message split on ':' into "sequence" and its text makes this
            // return "Sequence", which is the property named in the RepositoryValidationException.
            switch (dbParameter)
            {
                // The output parameter is listed too, so an error that names the new ID still maps
                // to a property.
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
                // A name that this command does not send throws an ArgumentException. Inside
                // HandleSqlException, that exception escapes in place of the validation exception
                // being built.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
