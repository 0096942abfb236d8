/*
 * Builds the command for the GetAllFromJobTrackingWorkflowDependency stored procedure, which takes
 * no parameters, so the nullableIdentity argument goes unused.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromJobTrackingWorkflowDependencySelectionFactory : ISelectionFactory<NullableIdentity>,
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobTrackingWorkflowDependency");
		}

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// The command has no parameters, so there is nothing to map: every call throws an
		/// ArgumentException naming the rejected parameter.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion

		#endregion
	}
}
