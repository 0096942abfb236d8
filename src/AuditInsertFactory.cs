/*
 * Builds the InsertAudit stored-procedure command from an Audit, reads the generated key back into
 * the entity, and translates that procedure's parameter names into Audit property names.
 * AuditRepository.Add creates one instance and hands it to the base repository's Add. If a
 * SqlException occurs, the same instance goes to HandleSqlException as the name mapper.
 * ConstructInsertCommand must come before SetNewID, because SetNewID reads the auditID output
 * parameter of that command after it has run. The class keeps no state between calls.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditInsertFactory class is used to Insert the Audit Entity.
    /// </summary>
    internal sealed class AuditInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Audit>
    {
        #region Constructor
        /// <summary>
        /// This is a AuditInsertFactory constructor
        /// </summary>
        public AuditInsertFactory()
        {
        }
        #endregion Constructor

        #region Method to Insert Audit
        /// <summary>
        ///Method to construct the InsertCommand of Audit.
        ///</summary>
        ///<remarks>
        /// This method will Insert a Audit.
        ///</remarks>
        ///<param name="db">Database object representing a metadata database.</param>
        ///<param name="audit">object to store in the database.</param>
        ///<returns>Insert query.</returns>
        public DbCommand ConstructInsertCommand(Database db, Audit audit)
        {
            // InsertAudit receives its values as named parameters. The names added below are also
            // the names MapDbParameterToBusinessEntityProperty understands, so renaming one here
            // needs the matching case changed there.
            DbCommand insertAuditDbCommand = db.GetStoredProcCommand("InsertAudit");
            // Each reference-typed or nullable member follows the same pattern. When it has no
            // value, the parameter is still added, by name and type only, so the procedure gets a
            // parameter under every name whether the entity field is set or not.
            if ((audit.AuditDescription == null))
            {
                db.AddInParameter(insertAuditDbCommand, "auditDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "auditDescription", System.Data.DbType.String, audit.AuditDescription);
            }
            // auditID is an output parameter, not an input: the procedure fills it with the new
            // row's key. Size 8 is the byte width of a DbType.Int64 value. The entity's current
            // AuditID is never sent.
            db.AddOutParameter(insertAuditDbCommand, "auditID", System.Data.DbType.Int64, 8);
            if ((audit.CreatedBy == null))
            {
                db.AddInParameter(insertAuditDbCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "createdBy", System.Data.DbType.String, audit.CreatedBy);
            }
            // CreatedOn, JobID and Flags are nullable value types, so they are tested with
            // HasValue rather than against null.
            if ((audit.CreatedOn.HasValue == false))
            {
                db.AddInParameter(insertAuditDbCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "createdOn", System.Data.DbType.DateTime, audit.CreatedOn);
            }
            if ((audit.JobID.HasValue == false))
            {
                db.AddInParameter(insertAuditDbCommand, "jobID", System.Data.DbType.Int64);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "jobID", System.Data.DbType.Int64, audit.JobID);
            }
            if ((audit.JobXML == null))
            {
                db.AddInParameter(insertAuditDbCommand, "jobXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "jobXML", System.Data.DbType.String, audit.JobXML);
            }
            // LocationID is added with no null check and is sent as Int32 whatever its value.
            db.AddInParameter(insertAuditDbCommand, "locationID", System.Data.DbType.Int32, audit.LocationID);
            if ((audit.ResultXML == null))
            {
                db.AddInParameter(insertAuditDbCommand, "resultXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "resultXML", System.Data.DbType.String, audit.ResultXML);
            }
            if ((audit.SampleXML == null))
            {
                db.AddInParameter(insertAuditDbCommand, "sampleXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "sampleXML", System.Data.DbType.String, audit.SampleXML);
            }
            if ((audit.WorkSheetMessageXML == null))
            {
                db.AddInParameter(insertAuditDbCommand, "workSheetMessageXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "workSheetMessageXML", System.Data.DbType.String, audit.WorkSheetMessageXML);
            }
            if ((audit.JobElementXML == null))
            {
                db.AddInParameter(insertAuditDbCommand, "jobElementXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "jobElementXML", System.Data.DbType.String, audit.JobElementXML);
            }
            if ((audit.JobStandardXML == null))
            {
                db.AddInParameter(insertAuditDbCommand, "jobStandardXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "jobStandardXML", System.Data.DbType.String, audit.JobStandardXML);
            }
            if ((audit.JobSampleConfigurationXML == null))
            {
                db.AddInParameter(insertAuditDbCommand, "jobSampleConfigurationXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "jobSampleConfigurationXML", System.Data.DbType.String, audit.JobSampleConfigurationXML);
            }
            if ((audit.JobLabSectionXML == null))
            {
                db.AddInParameter(insertAuditDbCommand, "jobLabSectionXML", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "jobLabSectionXML", System.Data.DbType.String, audit.JobLabSectionXML);
            }
            if ((audit.Flags.HasValue == false))
            {
                db.AddInParameter(insertAuditDbCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "flags", System.Data.DbType.Int32, audit.Flags);
            }
            if ((audit.BelongsTo == null))
            {
                db.AddInParameter(insertAuditDbCommand, "belongsTo", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditDbCommand, "belongsTo", System.Data.DbType.String, audit.BelongsTo);
            }

            // The command is returned without being executed. Once it has run, SetNewID picks up
            // the generated key from it.
            return insertAuditDbCommand;
        }
        #endregion Method to Insert Audit

        #region Method to Set New IDs from  DbParameterCollection
        /// <summary> 
        /// Method to SetNewID based on  DbParameterCollection
        /// </summary> 
        public void SetNewID(Database db, DbCommand command, Audit audit)
        {
            // GetParameterValue reads the output parameter filled during execution. The unboxing
            // cast to long throws InvalidCastException if the value is DBNull or a boxed value of
            // another type, for example an Int32.
            long new_auditID = ((long)(db.GetParameterValue(command, "auditID")));
            // Writing the key back lets the caller keep using the same Audit instance, for example
            // with AuditUpdateFactory, which sends AuditID, without reloading it.
            audit.AuditID = new_auditID;
        }
        #endregion Method to Set New IDs from  DbParameterCollection

        #region Method to validate and map the externl fields of Audit
        /// <summary>
        /// This Method to MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used when a validation error raised by InsertAudit names a parameter; for example, a
            // message starting "createdBy:" becomes property CreatedBy. Every input parameter
            // added in ConstructInsertCommand has a case. auditID, the output parameter, has none,
            // and any unlisted name throws ArgumentException with that name as its message.
            switch (dbParameter)
            {
                case "auditDescription":
                    return "AuditDescription";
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
                case "flags":
                    return "Flags";
                case "belongsTo":
                    return "BelongsTo";
                case "jobElementXML":
                    return "JobElementXML";
                case "jobStandardXML":
                    return "JobStandardXML";
                case "jobSampleConfigurationXML":
                    return "JobSampleConfigurationXML";
                case "jobLabSectionXML":
                    return "JobLabSectionXML";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
        #endregion Method to validate and map the externl fields of Audit
    }
}
