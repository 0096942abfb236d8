/*
 * Supplies the command for the stored procedure that returns all JobWorkflowNodeAnalysis rows,
 * which takes no parameters.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromJobWorkflowNodeAnalysisSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromJobWorkflowNodeAnalysisSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobWorkflowNodeAnalysis");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// With no parameters to map, every name passed in gets an ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName, new object[0]), dbParameter);
		}
	}
}
