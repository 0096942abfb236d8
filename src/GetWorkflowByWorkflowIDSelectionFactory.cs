/*
 * Creates the command that calls the GetWorkflowByWorkflowID stored procedure with a single Int32
 * input. It also maps that one database parameter name back to the WorkflowID property for error
 * reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkflowByWorkflowIDSelectionFactory : ISelectionFactory <int>, IDbToBusinessEntityNameMapper
	{
		public GetWorkflowByWorkflowIDSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, int WorkflowID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowByWorkflowID");

			// The name given here must match the procedure's parameter and the case label in
			// MapDbParameterToBusinessEntityProperty.
			db.AddInParameter(dbCommand, "WorkflowID", DbType.Int32, WorkflowID);

			return dbCommand;
		}

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            switch (dbParameter)
            {
						case "WorkflowID":
							return "WorkflowID";
                default:
                    // Any other name throws ArgumentException, including the same name in a
                    // different letter case, since the string switch is case-sensitive.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
		}

		#endregion  
	}
}
