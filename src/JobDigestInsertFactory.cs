/*
 * Prepares the InsertJobDigest stored procedure call for a JobDigest, then copies the key the
 * database generates back onto that entity. ConstructInsertCommand adds one parameter per column
 * and declares jobDigestID as an output. SetNewID reads that output afterwards, so it has to run
 * on the same DbCommand after the command executes. The name mapper turns a parameter name from a
 * database validation message into the property name that the repository puts into a
 * RepositoryValidationException.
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
    /// Insert Factory JobDigest objects.
    /// </summary>
    internal sealed class JobDigestInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobDigest>
    {
        
        /// <summary>
        /// Constructs the insert command, specifying the out parameter for primary key.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="jobDigest">The instance of the JobDigest.</param>
        /// <returns>The constructed command.</returns>
        public DbCommand ConstructInsertCommand(Database db, JobDigest jobDigest)
        {
            DbCommand storedProcCommand_ = db.GetStoredProcCommand("InsertJobDigest");
            // For each nullable value or string, a null adds the parameter with no value and a
            // non-null adds it with the value, so the parameter name is present on the command in
            // both branches.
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
            // jobDigestID is declared as an output because the database assigns the new key, and
            // SetNewID reads it back later instead of it being sent in.
            db.AddOutParameter(storedProcCommand_, "jobDigestID", DbType.Int32, jobDigest.JobDigestID);
            // JobID is a non-nullable long, so it is always sent with its value and needs no null
            // branch, which means a zero job ID is sent as zero.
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
            if ((jobDigest.Stage.HasValue == false))
            {
                db.AddInParameter(storedProcCommand_, "stage", DbType.Int32);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "stage", DbType.Int32, jobDigest.Stage);
            }
            // LocationId follows the same null pattern as Stage, and the command ends with ten
            // parameters: nine inputs and one output.
            if ((jobDigest.LocationId.HasValue == false))
            {
                db.AddInParameter(storedProcCommand_, "locationId", DbType.Int32);
            }
            else
            {
                db.AddInParameter(storedProcCommand_, "locationId", DbType.Int32, jobDigest.LocationId);
            }
            return storedProcCommand_;
        }
        
        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="command">The command.</param>
        /// <param name="jobDigest">The business entity.</param>
        public void SetNewID(Database db, DbCommand command, JobDigest jobDigest)
        {
            // The output value is only filled in after the command has executed, so this call must
            // follow execution, and the direct cast to int throws if the value is NULL or not an
            // int.
            int int32_ = ((int)(db.GetParameterValue(command, "jobDigestID")));
            // Writing the key onto the passed-in entity lets the caller see the new JobDigestID on
            // the same object it added.
            jobDigest.JobDigestID = int32_;
        }
        
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The repository's SQL error handling calls this when a validation error arrives as
            // parameter:message, looking up the text before the colon here. For example, a message
            // that begins with createdOn maps to CreatedOn.
            if ((dbParameter == "catchWeight"))
            {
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
                            // jobDigestID has no entry because it is an output rather than a value
                            // the caller supplies, so a validation message naming it ends in
                            // ArgumentException.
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
                                                // Matching is exact and case-sensitive, so an
                                                // unknown name, or a different casing such as JobID,
                                                // raises ArgumentException with the name as its
                                                // message.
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
