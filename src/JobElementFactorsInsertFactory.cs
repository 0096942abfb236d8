/*
 * Builds the InsertJobElementFactors stored procedure command from a JobElementFactors entity,
 * reads the new row's ID back afterwards, and translates procedure parameter names into entity
 * property names. The repository's Add hands this factory to the inherited Add;
 * ConstructInsertCommand comes first, and the command must have executed before SetNewID, because
 * the ID only exists in the output parameter the procedure fills. The name mapper serves the
 * repository's SQL error handling, which splits a validation message at the colon and maps the
 * first part to a property name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Constructs DbCommands for use in database inserts using JobElementFactors information.
    /// </summary>
    internal sealed class JobElementFactorsInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobElementFactors> {

        /// <summary> 
        /// Builds a database command object for the InsertJobElementFactors stored procedure based on a JobElementFactors.
        /// </summary>
        /// <param name="db">database object on which to base the database command.</param>
        /// <param name="jobElementFactors">JobElementFactors object from which to retreive parameter values</param>
        /// <returns>the database command based upon the InsertJobElementFactors stored procedure and supplied JobElementFactors object.</returns>
        public DbCommand ConstructInsertCommand(Database db, JobElementFactors jobElementFactors) {
            // Every parameter is added whether or not its property has a value, so the command
            // always carries fourteen inputs plus one output.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertJobElementFactors");

            // An unset nullable value takes the overload without a value argument, so the
            // parameter is still declared instead of being skipped.
            if (!jobElementFactors.AppliedFactor.HasValue) {
                db.AddInParameter(dbCommand, "appliedFactor", DbType.Currency);
            } else {
                // Decimal factors go out as DbType.Currency, which SqlClient maps to the money
                // type with its four decimal places.
                db.AddInParameter(dbCommand, "appliedFactor", DbType.Currency, jobElementFactors.AppliedFactor);
            }
            if (!jobElementFactors.FactorA.HasValue) {
                db.AddInParameter(dbCommand, "factorA", DbType.Currency);
            } else {
                db.AddInParameter(dbCommand, "factorA", DbType.Currency, jobElementFactors.FactorA);
            }
            if (!jobElementFactors.FactorB.HasValue) {
                db.AddInParameter(dbCommand, "factorB", DbType.Currency);
            } else {
                db.AddInParameter(dbCommand, "factorB", DbType.Currency, jobElementFactors.FactorB);
            }
            if (!jobElementFactors.FactorC.HasValue) {
                db.AddInParameter(dbCommand, "factorC", DbType.Currency);
            } else {
                db.AddInParameter(dbCommand, "factorC", DbType.Currency, jobElementFactors.FactorC);
            }
            // Strings are tested only against null; an empty string is not null and is sent as an
            // empty value.
            if (jobElementFactors.CreatedBy == null) {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobElementFactors.CreatedBy);
            }
            if (!jobElementFactors.CreatedOn.HasValue) {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobElementFactors.CreatedOn);
            }
            if (jobElementFactors.ElementSymbol == null) {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String, jobElementFactors.ElementSymbol);
            }
            if (!jobElementFactors.Flags.HasValue) {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobElementFactors.Flags);
            }
            // jobElementFactorsID is an output parameter: the procedure sets the new row's ID in
            // it, and SetNewID reads it back once the command has run.
            db.AddOutParameter(dbCommand, "jobElementFactorsID", DbType.Int32, jobElementFactors.JobElementFactorsID);
            // JobID has no null branch and is always sent with its value as a 64-bit integer.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobElementFactors.JobID);
            if (jobElementFactors.LastUpdatedBy == null) {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobElementFactors.LastUpdatedBy);
            }
            if (!jobElementFactors.LastUpdatedOn.HasValue) {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobElementFactors.LastUpdatedOn);
            }
            if (jobElementFactors.Type == null) {
                db.AddInParameter(dbCommand, "type", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "type", DbType.String, jobElementFactors.Type);
            }
            if (!jobElementFactors.ApplyCorrection.HasValue) {
                // ApplyCorrection and InterElementSource use capitalized parameter names, unlike
                // the rest, and the mapper below matches those exact spellings.
                db.AddInParameter(dbCommand, "ApplyCorrection", DbType.Boolean);
            } else {
                db.AddInParameter(dbCommand, "ApplyCorrection", DbType.Boolean, jobElementFactors.ApplyCorrection);
            }
            if (jobElementFactors.InterElementSource== null) {
                db.AddInParameter(dbCommand, "InterElementSource", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "InterElementSource", DbType.String, jobElementFactors.InterElementSource);
            }
            return dbCommand;
        }

        /// <summary>
        /// Sets the new ID after completion of database command
        /// </summary>
        /// <param name="db">database hosting the JobElementFactors table</param>
        /// <param name="command">command used to insert record into the database</param>
        /// <param name="jobElementFactors">object that receives the new ID</param>
        public void SetNewID(Database db, DbCommand command, JobElementFactors jobElementFactors) {
            // GetParameterValue returns an object that is unboxed straight to int, so if the
            // output comes back as DBNull the cast throws InvalidCastException.
            int returnValue = (int)db.GetParameterValue(command, "jobElementFactorsID");
            // Writes the ID onto the same entity the caller passed in, so the caller sees the new
            // ID without any return value.
            jobElementFactors.JobElementFactorsID = returnValue;
        }

        /// <summary>
        /// Maps Db paramters names to JobElementFactors name
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns>JobElementFactors property names</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Matching is exact and case-sensitive: each input parameter maps to the property it
            // was filled from, and any other name, the output jobElementFactorsID included, throws
            // ArgumentException carrying the InvalidParameterName resource message and the
            // unmatched name. For example, a validation message beginning flags: yields Flags.
            switch (dbParameter) {
                case "appliedFactor":
                    return "AppliedFactor";
                case "factorA":
                    return "FactorA";
                case "factorB":
                    return "FactorB";
                case "factorC":
                    return "FactorC";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "elementSymbol":
                    return "ElementSymbol";
                case "flags":
                    return "Flags";
                case "jobID":
                    return "JobID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "type":
                    return "Type";
                case "ApplyCorrection":
                    return "ApplyCorrection";
                case "InterElementSource":
                    return "InterElementSource";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
