/*
 * Builds the UpdateJobStorage stored-procedure command for a JobStorage entity and maps the
 * procedure's parameter names back to JobStorage property names. JobStorageRepository.Save creates
 * one per call and passes it to the base Save, and the same instance goes to HandleSqlException if
 * the procedure raises an error, where its mapping names the property behind a validation failure.
 * The storage settings come in three parallel groups, coarse, pulp and residue, each with free
 * days, hold days and a storage action ID.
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
    /// Has no fields, so a fresh instance per save holds nothing between calls.
    /// </summary>
    internal class JobStorageUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobStorage>
    {
        /// <summary>
        /// Construct an <see cref="DbCommand"/> used to make an update.
        /// </summary>
        /// <param name="db">The database to be used.</param>
        /// <param name="jobStorage">The <see cref="JobStorage"/> to be updated.</param>
        /// <returns>The <see cref="DbCommand"/> used to make an update.</returns>
        public DbCommand ConstructUpdateCommand(Database db, JobStorage jobStorage)
        {
            // Only the procedure name is set here; every parameter below is added by name and must
            // match one the procedure declares.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobStorage");

            
            // ClientStorageConfigurationID, JobID, JobStorageID and SampleID are passed as they
            // stand; only the other properties get the null check.
            db.AddInParameter(dbCommand, "clientStorageConfigurationID", DbType.Int32, jobStorage.ClientStorageConfigurationID);
            // Each nullable property is tested for null and sent as DBNull.Value, the ADO.NET
            // marker for a database NULL, when absent. For example a CoarseFreeDays of 14 goes out
            // as Int32 14, while an unset CoarseFreeDays goes out as NULL.
            if (jobStorage.CoarseFreeDays == null)
            {
                db.AddInParameter(dbCommand, "coarseFreeDays", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "coarseFreeDays", DbType.Int32, jobStorage.CoarseFreeDays);
            }
            if (jobStorage.CoarseHoldDays == null)
            {
                db.AddInParameter(dbCommand, "coarseHoldDays", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "coarseHoldDays", DbType.Int32, jobStorage.CoarseHoldDays);
            }
            if (jobStorage.CoarseStorageActionID == null)
            {
                db.AddInParameter(dbCommand, "coarseStorageActionID", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "coarseStorageActionID", DbType.Int32, jobStorage.CoarseStorageActionID);
            }
            // For strings only null becomes NULL; an empty string is sent as an empty string.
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
            // JobID is declared Int64 and JobStorageID Int32, matching the sizes the repository
            // uses for its search parameter and for GetJobStorageByJobStorageID.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobStorage.JobID);
            db.AddInParameter(dbCommand, "jobStorageID", DbType.Int32, jobStorage.JobStorageID);
            if (jobStorage.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobStorage.LastUpdatedBy);
            }
            // The last-updated stamp is sent as the entity holds it; nothing here fills in the
            // current time or user.
            if (jobStorage.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobStorage.LastUpdatedOn);
            }
            // The pulp group repeats the coarse pattern with its own three parameters, and the
            // residue group below does the same.
            if (jobStorage.PulpFreeDays == null)
            {
                db.AddInParameter(dbCommand, "pulpFreeDays", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "pulpFreeDays", DbType.Int32, jobStorage.PulpFreeDays);
            }
            if (jobStorage.PulpHoldDays == null)
            {
                db.AddInParameter(dbCommand, "pulpHoldDays", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "pulpHoldDays", DbType.Int32, jobStorage.PulpHoldDays);
            }
            if (jobStorage.PulpStorageActionID == null)
            {
                db.AddInParameter(dbCommand, "pulpStorageActionID", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "pulpStorageActionID", DbType.Int32, jobStorage.PulpStorageActionID);
            }
            if (jobStorage.ResidueFreeDays == null)
            {
                db.AddInParameter(dbCommand, "residueFreeDays", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "residueFreeDays", DbType.Int32, jobStorage.ResidueFreeDays);
            }
            if (jobStorage.ResidueHoldDays == null)
            {
                db.AddInParameter(dbCommand, "residueHoldDays", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "residueHoldDays", DbType.Int32, jobStorage.ResidueHoldDays);
            }
            if (jobStorage.ResidueStorageActionID == null)
            {
                db.AddInParameter(dbCommand, "residueStorageActionID", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "residueStorageActionID", DbType.Int32, jobStorage.ResidueStorageActionID);
            }
            if (jobStorage.SampleTypeID == null)
            {
                db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, jobStorage.SampleTypeID);
            }
            // SampleID is added last but sits next to jobID among the mapping cases; the two lists
            // need the same names, not the same order.
            db.AddInParameter(dbCommand, "sampleID", DbType.Int64, jobStorage.SampleID);
            // The command is returned unexecuted; the caller runs and disposes of it.
            return dbCommand;
        }

        /// <summary>
        /// Maps database parameter name to a property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A case-sensitive lookup covering each of the 20 parameters the command adds:
            // residueHoldDays maps to ResidueHoldDays, but ResidueHoldDays itself is not a case
            // and throws.
            switch (dbParameter)
            {
                case "clientStorageConfigurationID":
                    return "ClientStorageConfigurationID";
                case "coarseFreeDays":
                    return "CoarseFreeDays";
                case "coarseHoldDays":
                    return "CoarseHoldDays";
                case "coarseStorageActionID":
                    return "CoarseStorageActionID";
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
                case "jobStorageID":
                    return "JobStorageID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "pulpFreeDays":
                    return "PulpFreeDays";
                case "pulpHoldDays":
                    return "PulpHoldDays";
                case "pulpStorageActionID":
                    return "PulpStorageActionID";
                case "residueFreeDays":
                    return "ResidueFreeDays";
                case "residueHoldDays":
                    return "ResidueHoldDays";
                case "residueStorageActionID":
                    return "ResidueStorageActionID";
                case "sampleTypeID":
                    return "SampleTypeID";
                // Any name outside the list throws ArgumentException carrying the resource text
                // and the unmatched name; since string.Format gets no arguments, that text must
                // not contain format placeholders.
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
