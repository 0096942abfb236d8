/*
 * Builds the stored-procedure command that writes a changed SubContractTestDetail back to the
 * database, and translates the procedure's parameter names back into entity property names.
 * ConstructUpdateCommand binds 12 input parameters, one per field of the entity.
 * SubContractTestDetailRepository's error handler calls MapDbParameterToBusinessEntityProperty
 * when a validation error names a parameter, so the two lists of names here must stay in step.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct SubContractTestDetail(s) from SubContractTestDetail update(s) to database instruction using stored procedure.
    /// </summary>
    internal class SubContractTestDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SubContractTestDetail>
    {
        #region IUpdateFactory implementation
        /// <summary>
        /// Contruct each UpdateCommand by assigning Provide SubContractTestDetail property to store procedure parameter.
        /// </summary>
        /// <param name="db">Provide Database for Update command construction.</param>
        /// <param name="subContractTestDetail">Provide SubContractTestDetailto Construct UpdateCommand object.</param>
        /// <returns>Return constructed UpdateCommand object.</returns>
        public DbCommand ConstructUpdateCommand(Database db, SubContractTestDetail subContractTestDetail)
        {
            // Parameters are added by name, so each name below must match a parameter of the
            // UpdateSubContractTestDetail procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSubContractTestDetail");
            // The ID is bound directly, without the null branch the other fields have; it is the
            // value that picks the row to update.
            db.AddInParameter(dbCommand, "subContractTestDetailID", DbType.Int64, subContractTestDetail.SubContractTestDetailID);

            // When a nullable field has no value, the overload without a value still adds the
            // parameter, so the procedure receives all 12 parameters. For example, a
            // SubContractSampleDetailID of 7 sends 7, while a missing value sends
            // subContractSampleDetailID with no value given.
            if (!subContractTestDetail.SubContractSampleDetailID.HasValue) { db.AddInParameter(dbCommand, "subContractSampleDetailID", DbType.Int64); }
            else { db.AddInParameter(dbCommand, "subContractSampleDetailID", DbType.Int64, subContractTestDetail.SubContractSampleDetailID); }

            if (!subContractTestDetail.SubContractID.HasValue) { db.AddInParameter(dbCommand, "subContractID", DbType.Int64); }
            else { db.AddInParameter(dbCommand, "subContractID", DbType.Int64, subContractTestDetail.SubContractID); }

            if (!subContractTestDetail.SourceTestID.HasValue) { db.AddInParameter(dbCommand, "sourceTestID", DbType.Int64); }
            else { db.AddInParameter(dbCommand, "sourceTestID", DbType.Int64, subContractTestDetail.SourceTestID); }

            if (!subContractTestDetail.SubContractTestID.HasValue) { db.AddInParameter(dbCommand, "subContractTestID", DbType.Int64); }
            else { db.AddInParameter(dbCommand, "subContractTestID", DbType.Int64, subContractTestDetail.SubContractTestID); }

            if (!subContractTestDetail.Flags.HasValue) { db.AddInParameter(dbCommand, "flags", DbType.Int32); }
            else { db.AddInParameter(dbCommand, "flags", DbType.Int32, subContractTestDetail.Flags); }

            // Reference-typed fields are tested against null instead of HasValue but follow the
            // same two-branch pattern.
            if (subContractTestDetail.CreatedBy == null) { db.AddInParameter(dbCommand, "createdBy", DbType.String); }
            else { db.AddInParameter(dbCommand, "createdBy", DbType.String, subContractTestDetail.CreatedBy); }

            if (!subContractTestDetail.CreatedOn.HasValue) { db.AddInParameter(dbCommand, "createdOn", DbType.DateTime); }
            else { db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, subContractTestDetail.CreatedOn); }

            if (subContractTestDetail.LastUpdatedBy == null) { db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); }
            else { db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, subContractTestDetail.LastUpdatedBy); }

            if (!subContractTestDetail.LastUpdatedOn.HasValue) { db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); }
            else { db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, subContractTestDetail.LastUpdatedOn); }

            // CostAmount is tested against null and bound as DbType.String, so its value is sent
            // as text rather than as a numeric type.
            if (subContractTestDetail.CostAmount == null) { db.AddInParameter(dbCommand, "costAmount", DbType.String); }
            else { db.AddInParameter(dbCommand, "costAmount", DbType.String, subContractTestDetail.CostAmount); }

            if (!subContractTestDetail.CurrencyID.HasValue) { db.AddInParameter(dbCommand, "currencyID", DbType.Int32); }
            else { db.AddInParameter(dbCommand, "currencyID", DbType.Int32, subContractTestDetail.CurrencyID); }
            // The command is returned without being executed; this method opens no connection and
            // runs nothing.
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper implementation
        /// <summary>
        /// Mapping database parameter to SubContractTestDetail property.
        /// </summary>
        /// <param name="dbParameter">Provide database name to map with SubContractTestDetail property.</param>
        /// <returns>Return an equivalent SubContractTestDetail property for the input database name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The repository calls this with the text before the first ':' of a validation message
            // from the procedure. For example, "costAmount:..." maps to "CostAmount", which then
            // goes into RepositoryValidationException.
            switch (dbParameter)
            {
                // Each case maps a lower-camel parameter name from ConstructUpdateCommand to the
                // matching property name. Adding a parameter there needs a matching case here.
                case "subContractTestDetailID": return "SubContractTestDetailID";
                case "subContractSampleDetailID": return "SubContractSampleDetailID";
                case "subContractID": return "SubContractID";
                case "sourceTestID": return "SourceTestID";
                case "subContractTestID": return "SubContractTestID";
                case "flags": return "Flags";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "costAmount": return "CostAmount";
                case "currencyID": return "CurrencyID";
                // The match is exact and case-sensitive, so "CostAmount" lands here. The thrown
                // ArgumentException carries the unmatched name as its parameter name and
                // propagates from the error handler in place of the validation exception.
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
