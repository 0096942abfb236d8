/*
 * Builds the InsertJobVerifuelSeal command from an entity and, after it has run, copies the
 * database-assigned id back onto that entity. Add in the repository hands this factory to the base
 * Add with an optional transaction. ConstructInsertCommand must come first, since SetNewID reads
 * the output parameter that this command declares. The same object also maps parameter names for
 * HandleSqlException when the insert fails with a validation error.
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
    internal sealed class JobVerifuelSealInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobVerifuelSeal>
    {
        #region IInsertFactory<JobVerifuelSeal> Members

        /// <summary>
        /// The id is not sent as an input; it is declared as an output after all the column values.
        /// Any JobVerifuelSealID already on the entity is therefore not passed to the insert.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobVerifuelSeal jobVerifuelSeal)
        {
            DbCommand command = db.GetStoredProcCommand("InsertJobVerifuelSeal");
            // JobID goes in directly, while every column after it is tested for null first.
            db.AddInParameter(command, "jobID", DbType.Int64, jobVerifuelSeal.JobID);

            // When a property is null the parameter is still declared, through the overload that
            // takes no value. The command thus always carries all twelve input parameters,
            // whatever the entity holds.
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

            // Flags, CreatedOn and LastUpdatedOn are compared with null, so they are nullable
            // value types. A null Flags is declared without a value rather than sent as 0.
            if(jobVerifuelSeal.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, jobVerifuelSeal.Flags);
            }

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

            // The audit dates and names are taken from the entity as they stand; this command does
            // not fill them in.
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

            db.AddOutParameter(command, "jobVerifuelSealID", DbType.Int64, 8);//BigInt is of 8 bytes

            return command;
        }

        /// <summary>
        /// Call this only after the command has executed. The output value is unboxed straight to
        /// long, so a DBNull left in the parameter would make the cast throw InvalidCastException.
        /// On success the new key, say 4711, is written to JobVerifuelSealID, so the same entity
        /// can later be passed to Save or its id to Remove.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobVerifuelSeal jobVerifuelSeal)
        {
            long newID = (long)db.GetParameterValue(command, "JobVerifuelSealID");
            jobVerifuelSeal.JobVerifuelSealID = newID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers the id and all twelve input names, so a validation error naming any of them maps
        /// to its property. For example, "createdBy:..." becomes CreatedBy.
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
