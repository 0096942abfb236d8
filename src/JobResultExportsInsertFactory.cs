/*
 * Builds the stored procedure call that inserts one JobResultExports record, then copies the new
 * key back onto the object. ConstructInsertCommand adds one parameter for each property, sends
 * DBNull.Value for properties that are null, and declares jobResultExportsID as an output
 * parameter. SetNewID reads that output parameter from the same command, so it only gives a result
 * after the command built here has been executed. MapDbParameterToBusinessEntityProperty turns a
 * parameter name reported in a database validation error into the matching property name, which
 * the repository then uses to build a RepositoryValidationException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Insert Command Factory class.
    /// </summary>
    internal sealed class JobResultExportsInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobResultExports>
    {
        #region IInsertCommandFactory<JobResultExports> Members

        /// <summary>
        /// Construct a database command.
        /// </summary>
        /// <param name="db">Instance to be used to create the database command object.</param>
        /// <param name="jobResultExports">Domain object to insert.</param>
        /// <returns>A database command.</returns>
        /// <seealso cref="IInsertFactory{TDomainObject}.ConstructInsertCommand"/>
        public DbCommand ConstructInsertCommand(Database db, JobResultExports jobResultExports)
        {
            // The procedure name and every parameter name below must match the procedure's own
            // definition; a mismatch only shows up when the command is executed.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertJobResultExports"); //SPNAME
            // Active is passed straight in without the null check used for most of the other
            // fields.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, jobResultExports.Active);
            // A null ClientID is sent explicitly as DBNull.Value, so the procedure receives a
            // database NULL for it.
            if (jobResultExports.ClientID == null)
                db.AddInParameter(dbCommand, "clientID", DbType.Int32, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "clientID", DbType.Int32, jobResultExports.ClientID);
            if (jobResultExports.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobResultExports.CreatedBy);
            if (jobResultExports.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobResultExports.CreatedOn);
            if (jobResultExports.Destination == null)
                db.AddInParameter(dbCommand, "destination", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "destination", DbType.String, jobResultExports.Destination);
            if (jobResultExports.ExportedBy == null)
                db.AddInParameter(dbCommand, "exportedBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "exportedBy", DbType.String, jobResultExports.ExportedBy);
            // ExportedOn is passed through without a DBNull branch, as are JobID, LocationID and
            // TransmissionTypeFlag below.
            db.AddInParameter(dbCommand, "exportedOn", DbType.DateTime, jobResultExports.ExportedOn);
            if (jobResultExports.ExportFileType == null)
                db.AddInParameter(dbCommand, "exportFileType", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "exportFileType", DbType.String, jobResultExports.ExportFileType);
            if (jobResultExports.Flags == null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobResultExports.Flags);
            if (jobResultExports.IsSent == null)
                db.AddInParameter(dbCommand, "isSent", DbType.Boolean, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "isSent", DbType.Boolean, jobResultExports.IsSent);
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobResultExports.JobID);
            // jobResultExportsID is declared as an output parameter, so the key comes from the
            // procedure and not from the object; SetNewID reads it back after execution.
            db.AddOutParameter(dbCommand, "jobResultExportsID", DbType.Int32, jobResultExports.JobResultExportsID);
            if (jobResultExports.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobResultExports.LastUpdatedBy);
            if (jobResultExports.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobResultExports.LastUpdatedOn);
            // LocationID is sent as given, with no separate handling for null.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, jobResultExports.LocationID);
            if (jobResultExports.ResultFileName == null)
                db.AddInParameter(dbCommand, "resultFileName", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "resultFileName", DbType.String, jobResultExports.ResultFileName);
            if (jobResultExports.ResultOutputPath == null)
                db.AddInParameter(dbCommand, "resultOutputPath", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "resultOutputPath", DbType.String, jobResultExports.ResultOutputPath);
            db.AddInParameter(dbCommand, "transmissionTypeFlag", DbType.Int32, jobResultExports.TransmissionTypeFlag);
            // ErrorMessage follows the same pattern as the other text fields: null becomes
            // DBNull.Value, and any other value is sent unchanged.
            if (jobResultExports.ErrorMessage == null)
                db.AddInParameter(dbCommand, "errorMessage", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "errorMessage", DbType.String, jobResultExports.ErrorMessage);
            // The command is returned without being executed; the caller runs it, and only after
            // that can SetNewID be called.
            return dbCommand;
        }

        /// <summary>
        /// Sets the new ID on the domain object.
        /// </summary>
        /// <param name="db">Instance to be used to create the DbCommand object.</param>
        /// <param name="command">The DbCommand constructed by this factory class.</param>
        /// <param name="jobResultExports">Domain object that was inserted.</param>
        /// <seealso cref="IInsertFactory{TDomainObject}.SetNewID"/>
        public void SetNewID(Database db, DbCommand command, JobResultExports jobResultExports)
        {
            // This reads the output parameter from the executed command; the cast to int assumes
            // the procedure set a value, and a DBNull value would make the cast throw.
            int jobResultExportsID = (int)db.GetParameterValue(command, "jobResultExportsID");
            // The key is written onto the same instance that was inserted, so the caller's object
            // carries the new ID afterwards.
            jobResultExports.JobResultExportsID = jobResultExportsID;
        }

        /// <summary>
        /// Maps parameter names used in a database calls to properties of business entity class(es).
        /// </summary>
        /// <param name="dbParameter">DB parameter to map to business entity property</param>
        /// <returns>Business entity property that corresponds to the DB parameter.</returns>
        /// <seealso cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This runs when a validation error comes back. For example, the repository splits an
            // error text "clientID:required" at ':', this method maps "clientID" to "ClientID",
            // and "required" becomes the message.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "clientID":
                    return "ClientID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "destination":
                    return "Destination";
                case "exportedBy":
                    return "ExportedBy";
                case "exportedOn":
                    return "ExportedOn";
                case "exportFileType":
                    return "ExportFileType";
                case "flags":
                    return "Flags";
                case "isSent":
                    return "IsSent";
                case "jobID":
                    return "JobID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "resultFileName":
                    return "ResultFileName";
                case "resultOutputPath":
                    return "ResultOutputPath";
                case "transmissionTypeFlag":
                    return "TransmissionTypeFlag";
                case "errorMessage":
                    return "ErrorMessage";
            // Any name without a case, including the output parameter jobResultExportsID, throws
            // ArgumentException with that name as the parameter name, so the caller gets that
            // exception in place of the validation exception.
            default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
