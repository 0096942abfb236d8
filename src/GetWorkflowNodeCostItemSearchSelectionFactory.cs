/*
 * Builds the search command for workflow node cost items from a
 * GetWorkflowNodeCostItemSearchIdentity. It passes each filter, the page position and the sort
 * column to GetWorkflowNodeCostItemSearch. MapDbParameterToBusinessEntityProperty is the reverse
 * table: it turns a procedure parameter name reported in a database error into the identity
 * property it came from. The two lists must therefore name the same eleven parameters.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkflowNodeCostItemSearchSelectionFactory : ISelectionFactory<GetWorkflowNodeCostItemSearchIdentity>
    {
        #region GetWorkflowNodeCostItemSearchSelectionFactory()
        public GetWorkflowNodeCostItemSearchSelectionFactory()
        {
        }
        #endregion

        #region ConstructSelectCommand(Database db, GetWorkflowNodeCostItemSearchIdentity domainObject)
        /// <summary>
        /// domainObject must not be null, since every value is read from it. Its values are copied
        /// straight across, with no defaulting or range checks here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetWorkflowNodeCostItemSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowNodeCostItemSearch");
            {
                db.AddInParameter(dbCommand, "workflowNodeCostItemID", DbType.Int32, domainObject.WorkflowNodeCostItemID);
                db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32, domainObject.WorkflowNodeID);
                db.AddInParameter(dbCommand, "costItemID", DbType.Int32, domainObject.CostItemID);
                db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32, domainObject.CostItemCategoryID);
                db.AddInParameter(dbCommand, "costItemUnitID", DbType.Int32, domainObject.CostItemUnitID);
                db.AddInParameter(dbCommand, "costCode", DbType.String, domainObject.CostCode);
                db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
                // Paging and sorting travel as plain parameters. This code computes no row
                // offsets, so currentPage and pageSize reach the procedure exactly as the caller
                // gave them.
                db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
                db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
                db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            }
            return dbCommand;
        }
        #endregion

        #region MapDbParameterToBusinessEntityProperty(String dbParameter)
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // If a parameter is added above without a matching case here, a database validation
            // error on that parameter surfaces as ArgumentException instead of naming the
            // property.
            switch (dbParameter)
            {
                case "workflowNodeCostItemID": return "WorkflowNodeCostItemID";
                case "workflowNodeID": return "WorkflowNodeID";
                case "costItemID": return "CostItemID";
                case "costItemCategoryID": return "CostItemCategoryID";
                case "costItemUnitID": return "CostItemUnitID";
                case "costCode": return "CostCode";
                case "active": return "Active";
                case "locationID": return "LocationID";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion

    }
}
