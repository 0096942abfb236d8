/*
 * Builds the command for the stored procedure that returns all job workflow node labels, which
 * takes no parameters.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetAllFromJobWorkflowNodeLabelSelectionFactory
    : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
  {
    public GetAllFromJobWorkflowNodeLabelSelectionFactory()
    {
    }
    
    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
    {
      // The NullableIdentity argument is not read; it only satisfies the ISelectionFactory
      // signature.
      return db.GetStoredProcCommand("GetAllFromJobWorkflowNodeLabel");
    }
    
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // With no parameters to map, any name reported in a validation error is rejected with
      // ArgumentException.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }
  }
}
