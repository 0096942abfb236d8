/*
 * Builds the UpdateJobVerifuelSeal command that Save in the repository runs, optionally inside a
 * caller's transaction, to write the entity's values over a stored row. The row is identified by
 * JobVerifuelSealID and every other column is sent too, so the whole entity is written, not only
 * the changed fields. The same object maps parameter names for HandleSqlException, which turns a
 * validation error into RepositoryValidationException and a concurrency error into
 * ConcurrencyViolationException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class JobVerifuelSealUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobVerifuelSeal>
    {
        #region IUpdateFactory<JobVerifuelSeal> Members

        /// <summary>
        /// Parameter names and order mirror the insert factory, except that the id moves from an
        /// output at the end to an input at the start.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, JobVerifuelSeal jobVerifuelSeal)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateJobVerifuelSeal");

            // The id goes in as a plain input. Nothing here checks that it is set or that a row
            // with that id exists.
            db.AddInParameter(command, "jobVerifuelSealID", DbType.Int64, jobVerifuelSeal.JobVerifuelSealID);
            db.AddInParameter(command, "jobID", DbType.Int64, jobVerifuelSeal.JobID);

            // A null property is declared with the value-less overload, so a column cleared on the
            // entity is still passed rather than left out of the call.
            if(jobVerifuelSeal.SealNumber == null)
            {
                db.AddInParameter(command, "sealNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sealNumber", DbType.String, jobVerifuelSeal.SealNumber);
            }

            if(jobVerifuelSeal.CounterSealNumber == null)
            {
                db.AddInParameter(command, "counterSealNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "counterSealNumber", DbType.String, jobVerifuelSeal.CounterSealNumber);
            }

            if(jobVerifuelSeal.SampleDescription == null)
            {
                db.AddInParameter(command, "sampleDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sampleDescription", DbType.String, jobVerifuelSeal.SampleDescription);
            }

            if(jobVerifuelSeal.WitnessedBy == null)
            {
                db.AddInParameter(command, "witnessedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "witnessedBy", DbType.String, jobVerifuelSeal.WitnessedBy);
            }

            if(jobVerifuelSeal.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, jobVerifuelSeal.Flags);
            }

            // CreatedOn and CreatedBy are sent on updates as well, taken from the entity as it
            // stands. Nothing here keeps the stored creation values if the entity lacks them.
            if(jobVerifuelSeal.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobVerifuelSeal.CreatedOn);
            }

            if(jobVerifuelSeal.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, jobVerifuelSeal.CreatedBy);
            }

            if(jobVerifuelSeal.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobVerifuelSeal.LastUpdatedOn);
            }

            if(jobVerifuelSeal.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobVerifuelSeal.LastUpdatedBy);
            }

            if(jobVerifuelSeal.SealInfo == null)
            {
                db.AddInParameter(command, "sealInfo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sealInfo", DbType.String, jobVerifuelSeal.SealInfo);
            }

            if(jobVerifuelSeal.CounterSealInfo == null)
            {
                db.AddInParameter(command, "counterSealInfo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "counterSealInfo", DbType.String, jobVerifuelSeal.CounterSealInfo);
            }

            // Nothing is read back from this command, unlike the insert factory, whose SetNewID
            // collects the new id.
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Same names as the insert mapping. For example, a ValidationError message
        /// "witnessedBy:required" is split by HandleSqlException into "witnessedBy" and "required".
        /// "witnessedBy" maps here to WitnessedBy, and "required" becomes the exception's message
        /// part.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "jobVerifuelSealID":
                    return "JobVerifuelSealID";
                case "jobID":
                    return "JobID";
                case "sealNumber":
                    return "SealNumber";
                case "counterSealNumber":
                    return "CounterSealNumber";
                case "sampleDescription":
                    return "SampleDescription";
                case "witnessedBy":
                    return "WitnessedBy";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "sealInfo":
                    return "SealInfo";
                case "counterSealInfo":
                    return "CounterSealInfo";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
