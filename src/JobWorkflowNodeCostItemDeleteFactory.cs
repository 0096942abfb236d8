/*
 * Builds the command that deletes one job workflow node cost item by ID, and maps the procedure's
 * single parameter name to the entity property for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class JobWorkflowNodeCostItemDeleteFactory
    : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
  {
    public JobWorkflowNodeCostItemDeleteFactory()
    {
    }
    
    public DbCommand ConstructDeleteCommand(Database db, int JobWorkflowNodeCostItemID)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobWorkflowNodeCostItem");
      // Only the ID is sent; the command carries no other value from the entity.
      db.AddInParameter(dbCommand, "JobWorkflowNodeCostItemID", DbType.Int32, JobWorkflowNodeCostItemID);
      return dbCommand;
    }
    
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      switch (dbParameter)
      {
        // Unlike in the insert and update factories, this parameter name starts with an upper-case
        // letter, so it maps to itself.
        case "JobWorkflowNodeCostItemID": return "JobWorkflowNodeCostItemID";
        // Any other name, including the lower-case jobWorkflowNodeCostItemID used by the insert
        // and update factories, throws ArgumentException.
        default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
