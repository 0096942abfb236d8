/*
 * Builds the command that inserts one SQCRunConditionStaging row through the
 * InsertSQCRunConditionStaging procedure, reads the new row's key back into the entity, and maps
 * the procedure's parameter names to entity property names. The repository's Add passes this
 * factory and the entity to the base Add. ConstructInsertCommand must run first and the command
 * must then be executed; only after that can SetNewID read the output parameter. The key is never
 * sent as an input: every other field goes in as an input parameter, and the key comes back as an
 * output. When the procedure raises a validation error, HandleSqlException uses
 * MapDbParameterToBusinessEntityProperty to name the failing property.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory class for constructing SQCRunConditionStaging insert commands.
    /// </summary>
    internal sealed class SQCRunConditionStagingInsertFactory : IDbToBusinessEntityNameMapper, 
        IInsertFactory<SQCRunConditionStaging>
    {
        /// <summary>
        /// Constructs an instance of the SQCRunConditionStagingInsertFactory class.
        /// </summary>
        public SQCRunConditionStagingInsertFactory()
        {
        }

        /// <summary>
        /// Constructs a insert command.
        /// </summary>
        /// <param name="db">A database object.</param>
        /// <param name="domainObject">A domain object that contains the parameters needed to execute a insert command.</param>
        /// <returns>A insert command.</returns>
        public DbCommand ConstructInsertCommand(Database db, SQCRunConditionStaging sQCRunConditionStaging)
        {
            // Only the command is created here; executing it is left to the caller.
            DbCommand cmdIPDSQCRunConditionStagingInsert = db.GetStoredProcCommand("InsertSQCRunConditionStaging");

            // For a null field the overload without a value is used, so the parameter is declared
            // with its type but this code gives it no value. Otherwise the field's value is
            // attached. The same pattern repeats for every field below.
            if (sQCRunConditionStaging.TestID == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "testID", DbType.Int64);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "testID", DbType.Int64, sQCRunConditionStaging.TestID);
            if (sQCRunConditionStaging.Status == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "status", DbType.String);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "status", DbType.String, sQCRunConditionStaging.Status);
            // DivisionID is sent as a 16-bit integer, matching the GetInt16 read in the row
            // factories.
            if (sQCRunConditionStaging.DivisionID == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "divisionID", DbType.Int16);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "divisionID", DbType.Int16, sQCRunConditionStaging.DivisionID);
            if (sQCRunConditionStaging.LocationID == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "locationID", DbType.Int32);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "locationID", DbType.Int32, sQCRunConditionStaging.LocationID);
            if (sQCRunConditionStaging.DigestCode == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "digestCode", DbType.String);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "digestCode", DbType.String, sQCRunConditionStaging.DigestCode);
            if (sQCRunConditionStaging.InstrumentID == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "instrumentID", DbType.Int32);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "instrumentID", DbType.Int32, sQCRunConditionStaging.InstrumentID);
            if (sQCRunConditionStaging.ProcessedBy == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "processedBy", DbType.String);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "processedBy", DbType.String, sQCRunConditionStaging.ProcessedBy);
            // ProcessedOn is sent as DbType.DateTime, the type the row factories read it back
            // with.
            if (sQCRunConditionStaging.ProcessedOn == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "processedOn", DbType.DateTime);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "processedOn", DbType.DateTime, sQCRunConditionStaging.ProcessedOn);
            if (sQCRunConditionStaging.Flags == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "flags", DbType.Int32);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "flags", DbType.Int32, sQCRunConditionStaging.Flags);
            // The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are taken
            // from the entity as they stand. Nothing here fills them in, so a caller that leaves
            // them null sends them with no value.
            if (sQCRunConditionStaging.CreatedOn == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "createdOn", DbType.DateTime);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "createdOn", DbType.DateTime, sQCRunConditionStaging.CreatedOn);
            if (sQCRunConditionStaging.CreatedBy == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "createdBy", DbType.String);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "createdBy", DbType.String, sQCRunConditionStaging.CreatedBy);
            if (sQCRunConditionStaging.LastUpdatedOn == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "lastUpdatedOn", DbType.DateTime);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "lastUpdatedOn", DbType.DateTime, sQCRunConditionStaging.LastUpdatedOn);
            if (sQCRunConditionStaging.LastUpdatedBy == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "lastUpdatedBy", DbType.String);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "lastUpdatedBy", DbType.String, sQCRunConditionStaging.LastUpdatedBy);
            // SchemeID is sent as a 32-bit integer, the same type GetDataValue<int> reads it back
            // as in the row factories.
            if (sQCRunConditionStaging.SchemeID == null) 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "schemeID", DbType.Int32);
                else 
                db.AddInParameter(cmdIPDSQCRunConditionStagingInsert, "schemeID", DbType.Int32, sQCRunConditionStaging.SchemeID);
    
            // The key is declared as an 8-byte output parameter, the size of a 64-bit integer, so
            // the procedure can return the new row's identity. SetNewID later reads this
            // parameter.
            db.AddOutParameter
            (
                cmdIPDSQCRunConditionStagingInsert,
                "sQCRunConditionStagingID",
                DbType.Int64,
                8
            );
            
            return cmdIPDSQCRunConditionStagingInsert;
        }

        /// <summary>
        /// Uses an insert command that was returned by the Database class and the new identity key to 
        /// match a business entity with its corresponding row in a database table.
        /// </summary>
        /// <param name="db">A database object.</param>
        /// <param name="command">An insert command.</param>
        /// <param name="connection">A domain object</param>
        /// <returns>Caller must decide how to treat exceptions.</returns>
        public void SetNewID(Database db, DbCommand command, SQCRunConditionStaging sQCRunConditionStaging)
        {
            // The value is unboxed straight to long, so this works only if the output parameter
            // holds a boxed 64-bit integer. Called before the command has run, the parameter holds
            // no value from the procedure.
            long sQCRunConditionStagingID = (long)db.GetParameterValue(command, "SQCRunConditionStagingID");
            // The key is written into the same entity object the caller passed to Add, so the
            // caller sees the new ID without a further fetch.
            sQCRunConditionStaging.SQCRunConditionStagingID = sQCRunConditionStagingID;
        }

        /// <summary>
        /// A method that maps a passed in via parameter to the parameter's corresponding SQCRunConditionStaging
        /// business entity property name.
        /// </summary>
        /// <param name="dbParameter">A parameter that is part of a stored procedure.</param>
        /// <returns>A SQCRunConditionStaging object property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;

            // The cases cover the output key and each input parameter, spelled exactly as in
            // ConstructInsertCommand. Comparison is case-sensitive, so a renamed or recased
            // parameter must be changed in both places. For example, an error message
            // "digestCode:..." yields "DigestCode".
            switch (dbParameter)
            {
                case "sQCRunConditionStagingID":
                    mappedParameter = "SQCRunConditionStagingID";
                    break;
                case "testID":
                    mappedParameter = "TestID";
                    break;
                case "status":
                    mappedParameter = "Status";
                    break;
                case "divisionID":
                    mappedParameter = "DivisionID";
                    break;
                case "locationID":
                    mappedParameter = "LocationID";
                    break;
                case "digestCode":
                    mappedParameter = "DigestCode";
                    break;
                case "instrumentID":
                    mappedParameter = "InstrumentID";
                    break;
                case "processedBy":
                    mappedParameter = "ProcessedBy";
                    break;
                case "processedOn":
                    mappedParameter = "ProcessedOn";
                    break;
                case "flags":
                    mappedParameter = "Flags";
                    break;
                case "createdOn":
                    mappedParameter = "CreatedOn";
                    break;
                case "createdBy":
                    mappedParameter = "CreatedBy";
                    break;
                case "lastUpdatedOn":
                    mappedParameter = "LastUpdatedOn";
                    break;
                case "lastUpdatedBy":
                    mappedParameter = "LastUpdatedBy";
                    break;
                case "schemeID":
                    mappedParameter = "SchemeID";
                    break;

                // A name with no matching case throws ArgumentException carrying dbParameter.
                // Inside HandleSqlException, this takes the place of the validation exception.
                default:
                    throw new System.ArgumentException
                    (
                    string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter
                    );
            }

            // The result is always one of the fifteen property names listed above.
            return mappedParameter;
        }
    }
}
