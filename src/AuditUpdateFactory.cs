/*
 * Builds the UpdateAudit stored-procedure command from an Audit and maps that procedure's
 * parameter names back to Audit property names for error reporting. AuditRepository.Save creates
 * an instance and hands it to the base Save. On a SqlException it passes the same instance to
 * HandleSqlException. The parameters match AuditInsertFactory's, except that auditID is an input
 * carrying the entity's key instead of an output, so there is no SetNewID step.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditUpdateFactory class is used to represent the Update Factory for Audit
    /// </summary>
    internal class AuditUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Audit>
    {
        #region Constructor
        /// <summary>
        /// This is a AuditUpdateFactory constructor
        /// </summary>
        public AuditUpdateFactory()
        {
        }
        #endregion Constructor

        #region Method to Update Audit
        /// <summary>
        ///Method to construct the UpdateCommand of Audit.
        ///</summary>
        ///<remarks>
        /// This method will update a Audit based on its unique identifier ID.
        ///</remarks>
        ///<param name="db">Database object representing a metadata database.</param>
        ///<param name="audit">Updated audit object to store in the database.</param>
        ///<returns>Update command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, Audit audit)
        {
            // Parameter names here must match both the UpdateAudit procedure and the cases in
            // MapDbParameterToBusinessEntityProperty, since the mapper is consulted with names
            // taken from the procedure's error messages.
            DbCommand updateAuditDbCommand = db.GetStoredProcCommand("UpdateAudit");
            // Each reference-typed or nullable member is handled the same way: with no value, the
            // parameter is still declared by name and type only. UpdateAudit therefore receives
            // all sixteen parameter names on every call.
            if ((audit.AuditDescription == null))
            {
                db.AddInParameter(updateAuditDbCommand, "auditDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "auditDescription", System.Data.DbType.String, audit.AuditDescription);
            }
            // auditID is an Int64 input holding the key of the entity to update. For an Audit that
            // went through AuditInsertFactory.SetNewID, it is the key the database generated. It
            // has no null check.
            db.AddInParameter(updateAuditDbCommand, "auditID", System.Data.DbType.Int64, audit.AuditID);
            if ((audit.CreatedBy == null))
            {
                db.AddInParameter(updateAuditDbCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "createdBy", System.Data.DbType.String, audit.CreatedBy);
            }
            // CreatedOn, JobID and Flags are nullable value types and are tested with HasValue;
            // the other optional members are references tested against null.
            if ((audit.CreatedOn.HasValue == false))
            {
                db.AddInParameter(updateAuditDbCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "createdOn", System.Data.DbType.DateTime, audit.CreatedOn);
            }
            if ((audit.JobID.HasValue == false))
            {
                db.AddInParameter(updateAuditDbCommand, "jobID", System.Data.DbType.Int64);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "jobID", System.Data.DbType.Int64, audit.JobID);
            }
            if ((audit.JobXML == null))
            {
                db.AddInParameter(updateAuditDbCommand, "jobXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "jobXML", System.Data.DbType.String, audit.JobXML);
            }
            // LocationID is sent as Int32 with no null check.
            db.AddInParameter(updateAuditDbCommand, "locationID", System.Data.DbType.Int32, audit.LocationID);
            if ((audit.ResultXML == null))
            {
                db.AddInParameter(updateAuditDbCommand, "resultXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "resultXML", System.Data.DbType.String, audit.ResultXML);
            }
            if ((audit.SampleXML == null))
            {
                db.AddInParameter(updateAuditDbCommand, "sampleXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "sampleXML", System.Data.DbType.String, audit.SampleXML);
            }
            // Every XML member is sent as DbType.String, so the document text travels as a plain
            // string parameter.
            if ((audit.WorkSheetMessageXML == null))
            {
                db.AddInParameter(updateAuditDbCommand, "workSheetMessageXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "workSheetMessageXML", System.Data.DbType.String, audit.WorkSheetMessageXML);
            }
            if ((audit.JobElementXML == null))
            {
                db.AddInParameter(updateAuditDbCommand, "jobElementXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "jobElementXML", System.Data.DbType.String, audit.JobElementXML);
            }
            if ((audit.JobStandardXML == null))
            {
                db.AddInParameter(updateAuditDbCommand, "jobStandardXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "jobStandardXML", System.Data.DbType.String, audit.JobStandardXML);
            }
            if ((audit.JobSampleConfigurationXML == null))
            {
                db.AddInParameter(updateAuditDbCommand, "jobSampleConfigurationXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "jobSampleConfigurationXML", System.Data.DbType.String, audit.JobSampleConfigurationXML);
            }
            if ((audit.JobLabSectionXML == null))
            {
                db.AddInParameter(updateAuditDbCommand, "jobLabSectionXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "jobLabSectionXML", System.Data.DbType.String, audit.JobLabSectionXML);
            }
            if ((audit.Flags.HasValue == false))
            {
                db.AddInParameter(updateAuditDbCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "flags", System.Data.DbType.Int32, audit.Flags);
            }
            if ((audit.BelongsTo == null))
            {
                db.AddInParameter(updateAuditDbCommand, "belongsTo", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditDbCommand, "belongsTo", System.Data.DbType.String, audit.BelongsTo);
            }

            // Returned without being executed; the caller decides when to run it.
            return updateAuditDbCommand;
        }
        #endregion Method to Update Audit

        #region Method to validate and map the externl fields of Audit
        /// <summary>
        /// This Method to MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers all sixteen parameters added above, including auditID, which the insert
            // mapper lacks; for example, "belongsTo" maps to BelongsTo. Any other name throws
            // ArgumentException carrying that name.
            switch (dbParameter)
            {
                case "auditDescription":
                    return "AuditDescription";
                case "auditID":
                    return "AuditID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "jobID":
                    return "JobID";
                case "jobXML":
                    return "JobXML";
                case "locationID":
                    return "LocationID";
                case "resultXML":
                    return "ResultXML";
                case "sampleXML":
                    return "SampleXML";
                case "workSheetMessageXML":
                    return "WorkSheetMessageXML";
                case "jobElementXML":
                    return "JobElementXML";
                case "jobStandardXML":
                    return "JobStandardXML";
                case "jobSampleConfigurationXML":
                    return "jobSampleConfigurationXML";
                case "jobLabSectionXML":
                    return "jobLabSectionXML";
                case "flags":
                    return "Flags";
                case "belongsTo":
                    return "BelongsTo";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
        #endregion Method to validate and map the externl fields of Audit
    }
}
