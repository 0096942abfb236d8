/*
 * Builds the GetCostItemCriteriaSearch stored procedure command from a
 * GetCostItemCriteriaSearchIdentity. When the repository handles a validation error, it maps the
 * procedure's parameter names back to property names. CostItemCriteriaRepository creates a new
 * instance for each search call.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.Resources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCostItemCriteriaSearchSelectionFactory : ISelectionFactory<GetCostItemCriteriaSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        
        public GetCostItemCriteriaSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetCostItemCriteriaSearchIdentity domainObject)
        {
            // Unlike the update factory, this one passes all eight values through the value-taking
            // overload even when they are null, with no separate branch for missing values.
            DbCommand dbCommand = db.GetStoredProcCommand("GetCostItemCriteriaSearch");
            db.AddInParameter(dbCommand, "costItemCriteriaID", DbType.Int32, domainObject.CostItemCriteriaID);
            db.AddInParameter(dbCommand, "costItemID", DbType.Int32, domainObject.CostItemID);
            db.AddInParameter(dbCommand, "tableName", DbType.String, domainObject.TableName);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, domainObject.FieldName);
            db.AddInParameter(dbCommand, "value", DbType.String, domainObject.Value);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        #region IDBParameterNameToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps lower-camel-case parameter names to the identity's property names, e.g. 'pageSize'
        /// gives 'PageSize'; matching is case-sensitive.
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
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any other name throws ArgumentException with that name as the parameter
                    // name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
