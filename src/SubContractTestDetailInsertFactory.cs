/*
 * Builds the stored-procedure command that inserts one SubContractTestDetail, reads the generated
 * key back into the entity, and maps parameter names to entity property names. The order of calls
 * matters: first ConstructInsertCommand, then the caller executes that command, then SetNewID with
 * the same command and entity. The key exists in the output parameter only after execution. Every
 * entity field except the key is sent as an input, while the key comes back only through the
 * output parameter. The mapping switch covers the same camelCase names, including the output key.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    /// <summary>
    /// Factory class to Insert a SubContractTestDetail into the database. 
    /// This class cannot be inherited.
    /// </summary>
    internal sealed class SubContractTestDetailInsertFactory : IInsertFactory<SubContractTestDetail>
    {
        #region Methods
            
        /// <summary>
        /// Constructs database command for inserting "SubContractTestDetail"
        /// </summary>
        /// <param name="db">The Database object to create database command.</param>
        /// <param name="subContractTestDetail">The subContractTestDetail Business Entity is used to insert data in the database.</param>
        public DbCommand ConstructInsertCommand(Database db, SubContractTestDetail subContractTestDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSubContractTestDetail");
    
            // No input is added for subContractTestDetailID, because the key arrives only through
            // the output parameter declared at the end. Each optional field below is added in both
            // branches, without a value when empty, so the procedure always gets all eleven input
            // parameters.
            if (!subContractTestDetail.SubContractSampleDetailID.HasValue)
            {
                db.AddInParameter(dbCommand, "subContractSampleDetailID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "subContractSampleDetailID", DbType.Int64, subContractTestDetail.SubContractSampleDetailID);
            }

            if (!subContractTestDetail.SubContractID.HasValue)
            {
                db.AddInParameter(dbCommand, "subContractID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "subContractID", DbType.Int64, subContractTestDetail.SubContractID);
            }

            if (!subContractTestDetail.SourceTestID.HasValue)
            {
                db.AddInParameter(dbCommand, "sourceTestID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "sourceTestID", DbType.Int64, subContractTestDetail.SourceTestID);
            }

            if (!subContractTestDetail.SubContractTestID.HasValue)
            {
                db.AddInParameter(dbCommand, "subContractTestID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "subContractTestID", DbType.Int64, subContractTestDetail.SubContractTestID);
            }

            if (!subContractTestDetail.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, subContractTestDetail.Flags);
            }

            // String-valued fields are tested against null instead of HasValue, with the branch
            // that has a value first. Both branches still add the parameter.
            if (subContractTestDetail.CreatedBy != null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, subContractTestDetail.CreatedBy);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
                            
            if (!subContractTestDetail.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, subContractTestDetail.CreatedOn);
            }

            if (subContractTestDetail.LastUpdatedBy != null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, subContractTestDetail.LastUpdatedBy);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
                            
            if (!subContractTestDetail.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, subContractTestDetail.LastUpdatedOn);
            }

            // CostAmount is bound as DbType.String, not as a numeric type, so the text the entity
            // holds reaches the procedure unchanged. For example, "12.50" is passed as that exact
            // string.
            if (subContractTestDetail.CostAmount != null)
            {
                db.AddInParameter(dbCommand, "costAmount", DbType.String, subContractTestDetail.CostAmount);
            }
            else
            {
                db.AddInParameter(dbCommand, "costAmount", DbType.String);
            }
                            
            // CurrencyID is bound as Int32, unlike the Int64 ID fields above it.
            if (!subContractTestDetail.CurrencyID.HasValue)
            {
                db.AddInParameter(dbCommand, "currencyID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "currencyID", DbType.Int32, subContractTestDetail.CurrencyID);
            }
            
            // Declared as an 8-byte Int64 output, the width of a long, so the generated key fits
            // without truncation when SetNewID reads it after execution.
            db.AddOutParameter(dbCommand, "subContractTestDetailID", DbType.Int64, 8);

            return dbCommand;
        }
        
        /// <summary>
        /// Map the output parameters from from the command to the business entitiy
        /// </summary>
        /// <param name="db">The Database object to create database command.</param>
        /// <param name="command">The database command to read the new ID.</param>
        /// <param name="subContractTestDetail">The subContractTestDetail Business Entity for inserting data back into.</param>
        public void SetNewID(Database db, DbCommand command, SubContractTestDetail subContractTestDetail)
        {
            // GetParameterValue returns object, so the value is unboxed to long. If the output
            // holds DBNull instead of a number, the cast throws InvalidCastException before the
            // entity is touched.
            long subContractTestDetailID = (long)db.GetParameterValue(command, "SubContractTestDetailID");
            // Overwrites whatever key the entity held before, so after a successful insert the
            // entity carries the new row's ID.
            subContractTestDetail.SubContractTestDetailID = subContractTestDetailID;
        }
        
        /// <summary>
        /// Map a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>Returns the business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers the output key name as well as the eleven inputs, so all twelve names used by
            // ConstructInsertCommand resolve. Matching is exact and case-sensitive.
            switch (dbParameter)
            {
                case "subContractTestDetailID": 
                    return "SubContractTestDetailID";
                case "subContractSampleDetailID": 
                    return "SubContractSampleDetailID";
                case "subContractID": 
                    return "SubContractID";
                case "sourceTestID": 
                    return "SourceTestID";
                case "subContractTestID": 
                    return "SubContractTestID";
                case "flags": 
                    return "Flags";
                case "createdBy": 
                    return "CreatedBy";
                case "createdOn": 
                    return "CreatedOn";
                case "lastUpdatedBy": 
                    return "LastUpdatedBy";
                case "lastUpdatedOn": 
                    return "LastUpdatedOn";
                case "costAmount": 
                    return "CostAmount";
                case "currencyID": 
                    return "CurrencyID";
                // Any other name throws ArgumentException carrying the unknown name as the
                // parameter name.
                default: 
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);                    
            }
        }
        
        #endregion
     }
}
