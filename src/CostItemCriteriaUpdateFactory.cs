/*
 * Builds the UpdateCostItemCriteria stored procedure command from a CostItemCriteria. It also maps
 * that procedure's parameter names back to entity property names. CostItemCriteriaRepository.Save
 * creates one instance, passes it to the base Save, and hands it to HandleSqlException as the
 * mapper if the update fails. The two ID fields are always sent with their values; the string and
 * date fields are added without a value when they are null.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.Resources;

namespace BraveNor.LIMS.DAL.DataAccess
{

    internal class CostItemCriteriaUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<CostItemCriteria>
    {
        
        public CostItemCriteriaUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, CostItemCriteria costItemCriteria)
        {
            // Parameter names below must match both the procedure's own names and the case labels
            // in MapDbParameterToBusinessEntityProperty, because validation errors name the
            // failing parameter this way.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateCostItemCriteria");
            db.AddInParameter(dbCommand, "costItemCriteriaID", DbType.Int32, costItemCriteria.CostItemCriteriaID);
            db.AddInParameter(dbCommand, "costItemID", DbType.Int32, costItemCriteria.CostItemID);
            // A null string uses the overload that sets no value instead of passing null as the
            // value.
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
            // CreatedOn is nullable, so HasValue decides which overload is used.
            if (!costItemCriteria.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, costItemCriteria.CreatedOn);
            }
            return dbCommand;
        }
        
        #region IDBParameterNameToBusinessEntityNameMapper Members

        /// <summary>
        /// Turns a procedure parameter name taken from a validation error into the matching
        /// CostItemCriteria property name. Matching is exact and case-sensitive, e.g. 'tableName'
        /// gives 'TableName' but 'TableName' throws.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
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
                    // Any name not listed, including a different casing of a listed one, raises
                    // ArgumentException with the unknown name as the parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
