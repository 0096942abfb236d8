/*
 * Builds the stored-procedure command that writes a JobStorageRegime back to the database, and
 * translates the procedure's parameter names back into entity property names.
 * ConstructUpdateCommand asks the Database for a command bound to the UpdateJobStorageRegime
 * procedure and adds one input parameter per entity property, swapping null properties for
 * DBNull.Value. MapDbParameterToBusinessEntityProperty is the reverse lookup, the same kind the
 * JobStorage repository uses to turn a validation error into a property name; its cases have to
 * stay in step with the parameters added to the command.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields; everything it needs arrives as method arguments.
    /// </summary>
    internal class JobStorageRegimeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobStorageRegime>
    {
        /// <summary>
        /// Construct an <see cref="DbCommand"/> used to make an update.
        /// </summary>
        /// <param name="db">The database to be used.</param>
        /// <param name="jobStorage">The <see cref="JobStorageRegime"/> to be updated.</param>
        /// <returns>The <see cref="DbCommand"/> used to make an update.</returns>
        public DbCommand ConstructUpdateCommand(Database db, JobStorageRegime jobStorage)
        {
            // The command only names the procedure; parameters are attached below by name, and
            // each name must match a parameter the procedure declares.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobStorageRegime");

            
            // ClientStorageConfigurationID, like JobID, SampleID and JobStorageRegimeID further
            // down, is passed as it stands with no DBNull substitution.
            db.AddInParameter(dbCommand, "clientStorageConfigurationID", DbType.Int32, jobStorage.ClientStorageConfigurationID);
            // Nullable properties follow one pattern: a null becomes DBNull.Value, the ADO.NET
            // marker for a database NULL, and a present value is passed through boxed as its
            // underlying type. For example a FreeDays of 30 is sent as Int32 30, while an unset
            // FreeDays is sent as NULL.
            if (jobStorage.FreeDays == null)
            {
                db.AddInParameter(dbCommand, "freeDays", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "freeDays", DbType.Int32, jobStorage.FreeDays);
            }
            if (jobStorage.HoldDays == null)
            {
                db.AddInParameter(dbCommand, "holdDays", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "holdDays", DbType.Int32, jobStorage.HoldDays);
            }
            if (jobStorage.StorageActionID == null)
            {
                db.AddInParameter(dbCommand, "storageActionID", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "storageActionID", DbType.Int32, jobStorage.StorageActionID);
            }
            if (jobStorage.StorageMaterialTypeID == null)
            {
                db.AddInParameter(dbCommand, "storageMaterialTypeID", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "storageMaterialTypeID", DbType.Int32, jobStorage.StorageMaterialTypeID);
            }
            // String properties use the same test; an empty string is not null, so it is sent as
            // an empty string, not as NULL.
            if (jobStorage.Comments == null)
            {
                db.AddInParameter(dbCommand, "comments", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "comments", DbType.String, jobStorage.Comments);
            }
            if (jobStorage.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobStorage.CreatedBy);
            }
            // Dates are declared as DbType.DateTime and passed through unchanged.
            if (jobStorage.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobStorage.CreatedOn);
            }
            if (jobStorage.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobStorage.Flags);
            }
            // JobID and SampleID are declared as Int64, matching the 64-bit reads used when the
            // entity is built from a reader.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobStorage.JobID);
            db.AddInParameter(dbCommand, "sampleID", DbType.Int64, jobStorage.SampleID);
            // JobStorageRegimeID is sent like any other field; nothing here treats it differently
            // from the values being written.
            db.AddInParameter(dbCommand, "jobStorageRegimeID", DbType.Int32, jobStorage.JobStorageRegimeID);
            if (jobStorage.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobStorage.LastUpdatedBy);
            }
            // LastUpdatedOn is sent as given; nothing here stamps the current time, so the caller
            // must set it before saving if it should change.
            if (jobStorage.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobStorage.LastUpdatedOn);
            }
            if (jobStorage.SampleTypeID == null)
            {
                db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, jobStorage.SampleTypeID);
            }
            if (jobStorage.IntoStoreBy == null)
            {
                db.AddInParameter(dbCommand, "intoStoreBy", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "intoStoreBy", DbType.String, jobStorage.IntoStoreBy);
            }
            if (jobStorage.IntoStoreOn == null)
            {
                db.AddInParameter(dbCommand, "intoStoreOn", DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "intoStoreOn", DbType.DateTime, jobStorage.IntoStoreOn);
            }
            if (jobStorage.OutOfStoreBy == null)
            {
                db.AddInParameter(dbCommand, "outOfStoreBy", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "outOfStoreBy", DbType.String, jobStorage.OutOfStoreBy);
            }
            if (jobStorage.OutOfStoreOn == null)
            {
                db.AddInParameter(dbCommand, "outOfStoreOn", DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "outOfStoreOn", DbType.DateTime, jobStorage.OutOfStoreOn);
            }
            if (jobStorage.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, jobStorage.BelongsTo);
            }
            if (jobStorage.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, jobStorage.RecordID);
            }
            // The command is returned without being executed; running and disposing of it is left
            // to the caller.
            return dbCommand;
        }

        /// <summary>
        /// Maps database parameter name to a property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // An exact, case-sensitive match on the parameter names used above: freeDays maps to
            // FreeDays, while FreeDays or an unknown name falls to the default. Each of the 21
            // parameters the command adds has a case here, so any parameter added above needs a
            // case too.
            switch (dbParameter)
            {
                case "clientStorageConfigurationID":
                    return "ClientStorageConfigurationID";
                case "freeDays":
                    return "FreeDays";
                case "holdDays":
                    return "HoldDays";
                case "storageActionID":
                    return "StorageActionID";
                case "storageMaterialTypeID":
                    return "StorageMaterialTypeID";
                case "comments":
                    return "Comments";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "jobID":
                    return "JobID";
                case "sampleID":
                    return "SampleID";
                case "jobStorageRegimeID":
                    return "JobStorageRegimeID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "sampleTypeID":
                    return "SampleTypeID";
                    case "intoStoreBy":
                    return "IntoStoreBy";
                case "intoStoreOn":
                    return "IntoStoreOn";
                case "outOfStoreBy":
                    return "OutOfStoreBy";
                case "outOfStoreOn":
                    return "OutOfStoreOn";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                // Unknown names throw ArgumentException with the resource text as the message and
                // the unmatched name as the parameter name; string.Format is given no arguments,
                // so the resource text must not contain format placeholders.
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
