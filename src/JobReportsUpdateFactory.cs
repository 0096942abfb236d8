/*
 * Builds the UpdateJobReports stored procedure command from a JobReports entity and maps stored
 * procedure parameter names back to entity property names. The repository's Save passes this
 * factory to the generic Save with no transaction. On a SQL validation error, it hands the factory
 * to HandleSqlException, which uses the mapper to name the failing property. The parameter list
 * mirrors the insert command, except that jobReportsID is an input naming the row to replace
 * rather than an output filled by the database.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates an update command for Microsoft's Data Access Application Block
    /// </summary>
    internal class JobReportsUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobReports>
    {
        #region Interface IUpdateFactory

        /// <summary>
        /// Creates a command object for updating an existing row in the JobReports table.
        /// </summary>
        /// <param name="db">An Enterprise Library database object.</param>
        /// <param name="jobReports">The JobReports instance that needs to be updated to the database.</param>
        /// <returns>A DbCommand associated with a stored procedure</returns>		
        public DbCommand ConstructUpdateCommand(Database db, JobReports jobReports)
        {
            // Parameters bind to the procedure by name, so the names here must match the procedure
            // and the mapper's keys exactly, including the cOA spelling.
            DbCommand command = db.GetStoredProcCommand("UpdateJobReports");
            // Active, GeneratedOn, JobID, JobReportsID, LocationID, ReportType and
            // TransmissionTypeFlag are passed without a null check; the rest pick the value-less
            // overload when the property is null.
            db.AddInParameter(command, "active", DbType.Boolean, jobReports.Active);
            // A null ClientID adds the parameter without a value. This code sends no old column
            // value, so what an unset parameter does to the row depends on the procedure.
            if (jobReports.ClientID == null)
                db.AddInParameter(command, "clientID", DbType.Int32);
            else
                db.AddInParameter(command, "clientID", DbType.Int32, jobReports.ClientID);
            if (jobReports.COAFileName == null)
                db.AddInParameter(command, "cOAFileName", DbType.String);
            else
                db.AddInParameter(command, "cOAFileName", DbType.String, jobReports.COAFileName);
            if (jobReports.COAOutputPath == null)
                db.AddInParameter(command, "cOAOutputPath", DbType.String);
            else
                db.AddInParameter(command, "cOAOutputPath", DbType.String, jobReports.COAOutputPath);
            if (jobReports.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, jobReports.CreatedBy);
            if (jobReports.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobReports.CreatedOn);
            if (jobReports.EmailFaxRecipient == null)
                db.AddInParameter(command, "emailFaxRecipient", DbType.String);
            else
                db.AddInParameter(command, "emailFaxRecipient", DbType.String, jobReports.EmailFaxRecipient);
            if (jobReports.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, jobReports.Flags);
            if (jobReports.GeneratedBy == null)
                db.AddInParameter(command, "generatedBy", DbType.String);
            else
                db.AddInParameter(command, "generatedBy", DbType.String, jobReports.GeneratedBy);
            // GeneratedOn is always sent with its current value, with no null check.
            db.AddInParameter(command, "generatedOn", DbType.DateTime, jobReports.GeneratedOn);
            if (jobReports.IsSent == null)
                db.AddInParameter(command, "isSent", DbType.Boolean);
            else
                db.AddInParameter(command, "isSent", DbType.Boolean, jobReports.IsSent);
            db.AddInParameter(command, "jobID", DbType.Int64, jobReports.JobID);
            // jobReportsID is an input here, naming the row to replace; this code does not check
            // that such a row exists.
            db.AddInParameter(command, "jobReportsID", DbType.Int32, jobReports.JobReportsID);
            if (jobReports.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobReports.LastUpdatedBy);
            if (jobReports.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobReports.LastUpdatedOn);
            // LocationID, ReportType and TransmissionTypeFlag come straight from the entity with
            // no null branch.
            db.AddInParameter(command, "locationID", DbType.Int32, jobReports.LocationID);
            db.AddInParameter(command, "reportType", DbType.Int32, jobReports.ReportType);
            db.AddInParameter(command, "transmissionTypeFlag", DbType.Int32, jobReports.TransmissionTypeFlag);
            if (jobReports.Attention == null)
                db.AddInParameter(command, "attention", DbType.String);
            else
                db.AddInParameter(command, "attention", DbType.String, jobReports.Attention);
            if (jobReports.StatusID == null)
                db.AddInParameter(command, "statusID", DbType.Int32);
            else
                db.AddInParameter(command, "statusID", DbType.Int32, jobReports.StatusID);
            if (jobReports.EmailSentStatusID == null)
                db.AddInParameter(command, "emailSentStatusID", DbType.Int32);
            else
                db.AddInParameter(command, "emailSentStatusID", DbType.Int32, jobReports.EmailSentStatusID);
            // A non-null ReportFile uses the full AddParameter overload with size -1, the
            // SqlClient size for a MAX-length binary, so the whole file is sent; a null one adds
            // the parameter without a value.
            if (jobReports.ReportFile == null)
                db.AddInParameter(command, "reportFile", DbType.Binary);
            else
                db.AddParameter(command, "reportFile", DbType.Binary, -1, ParameterDirection.Input, true, 0, 0, null, DataRowVersion.Default, jobReports.ReportFile);
            if (jobReports.BelongsTo == null)
                db.AddInParameter(command, "belongsTo", DbType.String);
            else
                db.AddInParameter(command, "belongsTo", DbType.String, jobReports.BelongsTo);
            // RecordID is declared Int64, like JobID.
            if (jobReports.RecordID == null)
                db.AddInParameter(command, "recordID", DbType.Int64);
            else
                db.AddInParameter(command, "recordID", DbType.Int64, jobReports.RecordID);
            // JSONData goes as a plain string; nothing here checks its content.
            if (jobReports.JSONData == null)
                db.AddInParameter(command, "jsonData", DbType.String);
            else
                db.AddInParameter(command, "jsonData", DbType.String, jobReports.JSONData);
            // The command is returned unexecuted; unlike the insert factory there is no follow-up
            // step, since no output parameter is read.
            return command;
        }

        #endregion

        /// <summary>
        /// IDbToBusinessEntityNameMapper implementation
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive translation of the parameter name before the colon in a validation
            // message; for example, jobReportsID gives JobReportsID. The insert mapper lacks that
            // case because the key is an output there.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "clientID":
                    return "ClientID";
                case "cOAFileName":
                    return "COAFileName";
                case "cOAOutputPath":
                    return "COAOutputPath";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "emailFaxRecipient":
                    return "EmailFaxRecipient";
                case "flags":
                    return "Flags";
                case "generatedBy":
                    return "GeneratedBy";
                case "generatedOn":
                    return "GeneratedOn";
                case "isSent":
                    return "IsSent";
                case "jobID":
                    return "JobID";
                case "jobReportsID":
                    return "JobReportsID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "reportType":
                    return "ReportType";
                case "transmissionTypeFlag":
                    return "TransmissionTypeFlag";
                case "attention":
                    return "Attention";
                case "statusID":
                    return "StatusID";
                case "emailSentStatusID":
                    return "EmailSentStatusID";
                case "reportFile":
                    return "ReportFile";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "jsonData":
                    return "JSONData";
                default:
                    // An unknown name throws ArgumentException with that name as the parameter
                    // name, and it leaves HandleSqlException in place of the validation exception
                    // being built.
                    throw new System.ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
