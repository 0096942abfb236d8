/*
 * Builds the UpdateJobElementFactors stored procedure command from a JobElementFactors entity and
 * maps procedure parameter names back to entity property names for the repository's error
 * handling. It sends the same fields as JobElementFactorsInsertFactory, except that
 * jobElementFactorsID is an input naming the row to change rather than an output, so there is no
 * step that reads an ID back. The repository's Save hands this factory and the entity to the
 * inherited Save.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

    internal class JobElementFactorsUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobElementFactors>
    {

        public DbCommand ConstructUpdateCommand(Database db, JobElementFactors jobElementFactors)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobElementFactors");

            // Comparing a nullable value with null is the same test as !HasValue in the insert
            // factory; an unset value adds the parameter without a value, so every parameter is
            // present either way.
            if (jobElementFactors.AppliedFactor == null)
            {
                db.AddInParameter(dbCommand, "appliedFactor", DbType.Currency);
            }
            else
            {
                // Decimal factors use DbType.Currency, which SqlClient maps to the money type.
                db.AddInParameter(dbCommand, "appliedFactor", DbType.Currency, jobElementFactors.AppliedFactor);
            }
            if (jobElementFactors.FactorA == null)
            {
                db.AddInParameter(dbCommand, "factorA", DbType.Currency);
            }
            else
            {
                db.AddInParameter(dbCommand, "factorA", DbType.Currency, jobElementFactors.FactorA);
            }
            if (jobElementFactors.FactorB == null)
            {
                db.AddInParameter(dbCommand, "factorB", DbType.Currency);
            }
            else
            {
                db.AddInParameter(dbCommand, "factorB", DbType.Currency, jobElementFactors.FactorB);
            }
            if (jobElementFactors.FactorC == null)
            {
                db.AddInParameter(dbCommand, "factorC", DbType.Currency);
            }
            else
            {
                db.AddInParameter(dbCommand, "factorC", DbType.Currency, jobElementFactors.FactorC);
            }
            // Strings take the no-value branch only when null; an empty string is sent as an empty
            // value.
            if (jobElementFactors.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobElementFactors.CreatedBy);
            }
            if (jobElementFactors.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobElementFactors.CreatedOn);
            }
            if (jobElementFactors.ElementSymbol == null)
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String, jobElementFactors.ElementSymbol);
            }
            if (jobElementFactors.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobElementFactors.Flags);
            }
            // The ID is an ordinary input here and picks the row to update; it is sent as-is, so a
            // default of zero reaches the procedure unchanged.
            db.AddInParameter(dbCommand, "jobElementFactorsID", DbType.Int32, jobElementFactors.JobElementFactorsID);
            // JobID, like the ID, has no null branch and is sent as a 64-bit integer.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobElementFactors.JobID);
            if (jobElementFactors.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobElementFactors.LastUpdatedBy);
            }
            if (jobElementFactors.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobElementFactors.LastUpdatedOn);
            }
            if (jobElementFactors.Type == null)
            {
                db.AddInParameter(dbCommand, "type", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "type", DbType.String, jobElementFactors.Type);
            }
            if (jobElementFactors.ApplyCorrection == null)
            {
                // The capitalized names ApplyCorrection and InterElementSource must match the
                // procedure and the cases in the mapper below exactly.
                db.AddInParameter(dbCommand, "ApplyCorrection", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "ApplyCorrection", DbType.Boolean, jobElementFactors.ApplyCorrection);
            }
            if (jobElementFactors.InterElementSource == null) {
                db.AddInParameter(dbCommand, "InterElementSource", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "InterElementSource", DbType.String, jobElementFactors.InterElementSource);
            }
            // The command is returned without being run; executing it and handling any
            // SqlException are left to the caller.
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the insert mapper, jobElementFactorsID has a case here, since it is an input
            // to this procedure. Matching is case-sensitive, so appliedFactor maps to
            // AppliedFactor while AppliedFactor itself would fall to the default.
            switch (dbParameter)
            {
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
                case "jobElementFactorsID":
                    return "JobElementFactorsID";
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
                // The default throws ArgumentException with the InvalidParameterName resource as
                // message and the unmatched name as the exception's parameter name, so the name
                // can be read from the exception.
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
