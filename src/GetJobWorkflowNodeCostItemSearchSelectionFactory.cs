/*
 * Prepares the search over job workflow node cost items and maps the procedure's parameter names
 * back to entity property names. ConstructSelectCommand copies the eleven filter, page and sort
 * values from a GetJobWorkflowNodeCostItemSearchIdentity into input parameters.
 * MapDbParameterToBusinessEntityProperty lets a validation error that names one of those
 * parameters be reported against the matching property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetJobWorkflowNodeCostItemSearchSelectionFactory
    : ISelectionFactory<GetJobWorkflowNodeCostItemSearchIdentity>, IDbToBusinessEntityNameMapper
  {
    public GetJobWorkflowNodeCostItemSearchSelectionFactory()
    {
    }
    
    public DbCommand ConstructSelectCommand(Database db, GetJobWorkflowNodeCostItemSearchIdentity domainObject)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("GetJobWorkflowNodeCostItemSearch");
      // Values go in as they are, without the HasValue checks that the insert and update factories
      // make, so an unset filter is passed as a null value.
      db.AddInParameter(dbCommand, "jobWorkflowNodeCostItemID", DbType.Int32, domainObject.JobWorkflowNodeCostItemID);
      db.AddInParameter(dbCommand, "jobWorkflowNodeID", DbType.Int32, domainObject.JobWorkflowNodeID);
      db.AddInParameter(dbCommand, "costItemID", DbType.Int32, domainObject.CostItemID);
      db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32, domainObject.CostItemCategoryID);
      db.AddInParameter(dbCommand, "costItemUnitID", DbType.Int32, domainObject.CostItemUnitID);
      db.AddInParameter(dbCommand, "costCode", DbType.String, domainObject.CostCode);
      db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
      db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
      // currentPage, pageSize and sortBy are forwarded unchanged; this code does no paging or
      // sorting of its own.
      db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
      db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
      db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);      
      
      return dbCommand;
    }
    
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // The cases cover exactly the eleven parameter names added above, and each mapping only
      // upper-cases the first letter, e.g. costItemUnitID becomes CostItemUnitID.
      switch (dbParameter)
      {
        case "jobWorkflowNodeCostItemID": return "JobWorkflowNodeCostItemID";
        case "jobWorkflowNodeID": return "JobWorkflowNodeID";
        case "costItemID": return "CostItemID";
        case "costItemCategoryID": return "CostItemCategoryID";
        case "costItemUnitID": return "CostItemUnitID";
        case "costCode": return "CostCode";
        case "active": return "Active";
        case "locationID": return "LocationID";
        case "currentPage": return "CurrentPage";
        case "pageSize": return "PageSize";
        case "sortBy": return "SortBy";
        // Any other name, including a known name in a different letter case, throws
        // ArgumentException with the given name as the parameter name.
        default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
