/*
 * Builds the InsertCostItemCriteria stored procedure call from a CostItemCriteria and copies the
 * generated key back onto it. ConstructInsertCommand adds the foreign key and the descriptive
 * fields as inputs and the criteria key as an output. SetNewID must run after the command has
 * executed to read that output. The mapper turns the procedure's parameter names into entity
 * property names for error reporting.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region class CostItemCriteriaInsertFactory
    sealed class CostItemCriteriaInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<CostItemCriteria>
    { 

    #region IInsertFactory_CostItemCriteria Members

        public DbCommand ConstructInsertCommand(Database db, CostItemCriteria costItemCriteria)
        {
            
            // costItemID is added with no null branch. The string and date fields that follow
            // differ: each of them is added without a value when it is null.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertCostItemCriteria");            db.AddInParameter(dbCommand, "costItemID", DbType.Int32, costItemCriteria.CostItemID);

            if (costItemCriteria.TableName == null)
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String, costItemCriteria.TableName);
            }

            if (costItemCriteria.FieldName == null)
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String, costItemCriteria.FieldName);
            }

            if (costItemCriteria.Value == null)
            {
                db.AddInParameter(dbCommand, "value", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "value", DbType.String, costItemCriteria.Value);
            }

            if (costItemCriteria.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, costItemCriteria.CreatedBy);
            }

            if (costItemCriteria.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, costItemCriteria.CreatedOn);
            }

            // This output parameter is filled by the procedure with the new key, which SetNewID
            // then reads.
            db.AddOutParameter(dbCommand, "costItemCriteriaID", DbType.Int32, costItemCriteria.CostItemCriteriaID);

            return dbCommand;
        }

        /// <summary>
        /// The value is unboxed with an (int) cast, so a DBNull or non-Int32 value in the output
        /// parameter throws InvalidCastException instead of setting the key.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, CostItemCriteria costItemCriteria)
        {
            int CostItemCriteriaID = (int)db.GetParameterValue(command, "CostItemCriteriaID");
            costItemCriteria.CostItemCriteriaID = CostItemCriteriaID;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each of the seven lower-camel parameter names to its PascalCase property, for
        /// example tableName to TableName. A validation error beginning with value: is thus
        /// reported against Value, and any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "costItemCriteriaID":
                    return "CostItemCriteriaID";
                case "costItemID":
                    return "CostItemID";
                case "tableName":
                    return "TableName";
                case "fieldName":
                    return "FieldName";
                case "value":
                    return "Value";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


        #endregion
    }
    #endregion
}
