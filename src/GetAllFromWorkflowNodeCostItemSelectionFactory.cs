/*
 * Builds the command for the stored procedure that returns every WorkflowNodeCostItem row; it adds
 * no parameters, so the NullableIdentity argument is never read.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

internal sealed class GetAllFromWorkflowNodeCostItemSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
        
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromWorkflowNodeCostItem");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The procedure takes no parameters, so every name is unknown here and the mapper
            // always throws ArgumentException, naming the rejected parameter.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
        }
    }
}
