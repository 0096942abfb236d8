/*
 * Builds the command that fetches one JobTrackingWorkflowDependency row through its stored
 * procedure, passing the key as a 64-bit input parameter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyIDSelectionFactory : ISelectionFactory<long>,
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, long JobTrackingWorkflowDependencyID)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyID");
			
				// The long argument is bound as DbType.Int64, matching the 64-bit read of the same
				// column in the row factory.
				db.AddInParameter(selectCommand, "JobTrackingWorkflowDependencyID", DbType.Int64, JobTrackingWorkflowDependencyID);
			
			return selectCommand;
		}

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Accepts only "JobTrackingWorkflowDependencyID" and returns it unchanged; any other name
		/// throws an ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "JobTrackingWorkflowDependencyID": return "JobTrackingWorkflowDependencyID";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion

		#endregion
	}
}
