/*
 * Prepares the UpdateJobDigest stored procedure call that sends every field of an existing
 * JobDigest, and maps the procedure's parameter names back to entity properties for validation
 * errors. It mirrors the insert factory with one difference: jobDigestID is sent as an input
 * because the row already has its key, and the mapper accepts it. The repository's Save passes an
 * instance to the base Save, and on a SqlException it hands the same instance to its error
 * handler.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Update Factory JobDigest objects.
    /// </summary>
    internal class JobDigestUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobDigest>
    {
        
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The db to connect to.</param>
        /// <param name="jobDigest">The business entity to update.</param>
        /// <returns>The constructed command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, JobDigest jobDigest)
        {
            DbCommand storedProcCommand_ = db.GetStoredProcCommand("UpdateJobDigest");
            // A nullable field without a value, or a null string, adds the parameter with no
            // value, and otherwise the value is attached, so each of the ten names is present
            // whichever branch runs.
            if ((jobDigest.CatchWeight.HasValue == false))
            {
                db.AddInParameter(storedProcCommand_, "catchWeight", DbType.Currency);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "catchWeight", DbType.Currency, jobDigest.CatchWeight);
            }
            if ((jobDigest.CreatedBy == null))
            {
                db.AddInParameter(storedProcCommand_, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "createdBy", DbType.String, jobDigest.CreatedBy);
            }
            if ((jobDigest.CreatedOn.HasValue == false))
            {
                db.AddInParameter(storedProcCommand_, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "createdOn", DbType.DateTime, jobDigest.CreatedOn);
            }
            if ((jobDigest.DigestCode == null))
            {
                db.AddInParameter(storedProcCommand_, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "digestCode", DbType.String, jobDigest.DigestCode);
            }
            // JobDigestID is a non-nullable int, so it is always sent with its current value and
            // identifies the row as an input, unlike the output used on insert.
            db.AddInParameter(storedProcCommand_, "jobDigestID", DbType.Int32, jobDigest.JobDigestID);
            // JobID is likewise always sent, with no null branch, because it is a plain long.
            db.AddInParameter(storedProcCommand_, "jobID", DbType.Int64, jobDigest.JobID);
            if ((jobDigest.LastUpdatedBy == null))
            {
                db.AddInParameter(storedProcCommand_, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "lastUpdatedBy", DbType.String, jobDigest.LastUpdatedBy);
            }
            if ((jobDigest.LastUpdatedOn.HasValue == false))
            {
                db.AddInParameter(storedProcCommand_, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "lastUpdatedOn", DbType.DateTime, jobDigest.LastUpdatedOn);
            }
            // Stage and LocationId are sent as Int32, matching the nullable ints that the read
            // factories fill from these columns.
            if ((jobDigest.Stage.HasValue == false))
            {
                db.AddInParameter(storedProcCommand_, "stage", DbType.Int32);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "stage", DbType.Int32, jobDigest.Stage);
            }
            if ((jobDigest.LocationId.HasValue == false))
            {
                db.AddInParameter(storedProcCommand_, "locationId", DbType.Int32);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "locationId", DbType.Int32, jobDigest.LocationId);
            }
            // The finished command is returned without being executed, and the caller runs it.
            return storedProcCommand_;
        }
        
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps validation parameter names back to properties.
            if ((dbParameter == "catchWeight"))
            {
                // The mapped names match the JobDigest property names, so a
                // RepositoryValidationException reports the field the caller set.
                return "CatchWeight";
            }
            else
            {
                if ((dbParameter == "createdBy"))
                {
                    return "CreatedBy";
                }
                else
                {
                    if ((dbParameter == "createdOn"))
                    {
                        return "CreatedOn";
                    }
                    else
                    {
                        if ((dbParameter == "digestCode"))
                        {
                            return "DigestCode";
                        }
                        else
                        {
                            // Unlike the insert mapper, this one accepts jobDigestID because the
                            // update sends it as an input.
                            if ((dbParameter == "jobDigestID"))
                            {
                                return "JobDigestID";
                            }
                            else
                            {
                                if ((dbParameter == "jobID"))
                                {
                                    return "JobID";
                                }
                                else
                                {
                                    if ((dbParameter == "lastUpdatedBy"))
                                    {
                                        return "LastUpdatedBy";
                                    }
                                    else
                                    {
                                        // For example, a validation message that begins with
                                        // lastUpdatedOn: is split at the colon by the repository,
                                        // and its first part arrives here and returns
                                        // LastUpdatedOn.
                                        if ((dbParameter == "lastUpdatedOn"))
                                        {
                                            return "LastUpdatedOn";
                                        }
                                        else
                                        {
                                            if ((dbParameter == "stage"))
                                            {
                                                return "Stage";
                                            }
                                            else
                                            {
                                                if ((dbParameter == "locationId"))
                                                {
                                                    return "LocationId";
                                                }
                                                else
                                                {
                                                    // Any name not listed, including one in a different
                                                    // case, raises ArgumentException carrying the name,
                                                    // and that exception then leaves the repository's
                                                    // handler before it reaches its own validation
                                                    // exception.
                                                    throw new ArgumentException(dbParameter);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
