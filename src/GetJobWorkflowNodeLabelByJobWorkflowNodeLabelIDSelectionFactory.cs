/*
 * Prepares the lookup of a single job workflow node label by its ID and maps that procedure's one
 * parameter name back to the entity property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetJobWorkflowNodeLabelByJobWorkflowNodeLabelIDSelectionFactory
    : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
  {
    public GetJobWorkflowNodeLabelByJobWorkflowNodeLabelIDSelectionFactory()
    {
    }
    
    public DbCommand ConstructSelectCommand(Database db, int JobWorkflowNodeLabelID)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("GetJobWorkflowNodeLabelByJobWorkflowNodeLabelID");
      // The ID is sent as a 32-bit integer with no range check here, so a zero or negative ID
      // reaches the database as given.
      db.AddInParameter(dbCommand, "JobWorkflowNodeLabelID", DbType.Int32, JobWorkflowNodeLabelID);
      return dbCommand;
    }
    
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      switch (dbParameter)
      {
        // The parameter and property names are identical here, so the mapping returns its input
        // unchanged.
        case "JobWorkflowNodeLabelID": return "JobWorkflowNodeLabelID";
        // Any other name throws ArgumentException.
        default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
