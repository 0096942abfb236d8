/*
 * Builds the command for the GetJobSummaryByStatus stored procedure from a
 * GetJobSummaryByStatusIdentity, adding one input parameter for each Identity property. It also
 * maps those parameter names back to property names when the database reports a business-rule
 * error. The names used in ConstructSelectCommand and the cases in the mapper must stay in step,
 * or a reported error throws an ArgumentException instead.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Summary description for GetJobSummaryByStatusSelectionFactory.
	/// </summary>
	internal sealed class GetJobSummaryByStatusSelectionFactory : ISelectionFactory<GetJobSummaryByStatusIdentity>, IDbToBusinessEntityNameMapper
	{

		#region Constructor
		public GetJobSummaryByStatusSelectionFactory()
		{
		}
		#endregion

		#region ISelectionFactory Members
		public DbCommand ConstructSelectCommand(Database db, GetJobSummaryByStatusIdentity objGetJobSummaryByStatusIdentity)
		{

			DbCommand command = db.GetStoredProcCommand("GetJobSummaryByStatus");

			// The nullable ClientID and LocationID and the Priority string are passed as they are,
			// with no null branch, unlike the limit-code factories, which test Code for null
			// first.
			db.AddInParameter(command, "statusID", System.Data.DbType.Int32, objGetJobSummaryByStatusIdentity.StatusID);
			db.AddInParameter(command, "clientID", System.Data.DbType.Int32, objGetJobSummaryByStatusIdentity.ClientID);
			db.AddInParameter(command, "priority", System.Data.DbType.String, objGetJobSummaryByStatusIdentity.Priority);
			db.AddInParameter(command, "locationID", System.Data.DbType.Int32, objGetJobSummaryByStatusIdentity.LocationID);
			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Translates a parameter name reported in a database business-rule error into the matching
		/// Identity property name. Names are case sensitive; any other name throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{

			switch(dbParameter)
			{
				case "statusID":
					return "StatusID";
				case "clientID":
					return "ClientID";
				case "priority":
					return "Priority";
				case "locationID":
					return "LocationID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
	}
}
