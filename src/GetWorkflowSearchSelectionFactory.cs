/*
 * Turns a GetWorkflowSearchIdentity into a command for the GetWorkflowSearch stored procedure,
 * adding one input parameter per identity property: nine filters followed by three paging fields.
 * It also maps each of those twelve camel-case parameter names back to the Pascal-case property
 * name. A validation error raised by the procedure can then be reported against the property the
 * caller set.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkflowSearchSelectionFactory : ISelectionFactory <GetWorkflowSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetWorkflowSearchSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, GetWorkflowSearchIdentity domainObject)
		{
            DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowSearch");

			// Values are passed straight from the nullable properties, without the separate null
			// branch that the insert and update factories use.
			db.AddInParameter(dbCommand, "workflowID", DbType.Int32, domainObject.WorkflowID)
			;
			db.AddInParameter(dbCommand, "workflowName", DbType.String, domainObject.WorkflowName);
			db.AddInParameter(dbCommand, "clientID", DbType.Int32, domainObject.ClientID);
			db.AddInParameter(dbCommand, "programName", DbType.String, domainObject.ProgramName);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "approvedBy", DbType.String, domainObject.ApprovedBy);
			db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime, domainObject.ApprovedOn);

			//---Paging fields---------------------
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			// Paging values and sortBy pass through unchanged; this method applies no range check
			// or default.
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommand;
		}

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            switch (dbParameter)
            {
						// Case labels must equal the names given to AddInParameter above, letter
						// case included. If a parameter is added without a matching case here, the
						// mapper throws ArgumentException whenever an error names that parameter.
						case "workflowID":
							return "WorkflowID";
						case "workflowName":
							return "WorkflowName";
						case "clientID":
							return "ClientID";
						case "programName":
							return "ProgramName";
						case "flags":
							return "Flags";
						case "flagsOperator":
							return "FlagsOperator";
						case "locationID":
							return "LocationID";
						case "approvedBy":
							return "ApprovedBy";
						case "approvedOn":
							return "ApprovedOn";
						//---Paging members ---
						case "currentPage":
							return "CurrentPage";
						case "pageSize":
							return "PageSize";
						case "sortBy":
							return "SortBy";
                default:
                    // Reached for any name outside the twelve listed above.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
		}

		#endregion  
	}
}
