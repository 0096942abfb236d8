namespace BraveNor.LIMS.DAL.DataAccess
{
	using System.Data.Common;
	using DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Globalization;

	/// <summary>
	/// This factory is used to construct the GetDashboardByDashboardID Command.
	/// </summary>
	internal sealed class GetDashboardByDashboardIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<Dashboard> Members
		
		/// <summary>
		/// Constructs the Select Command for a Dashboard.
		/// </summary>
		///<param name="db">Database.</param>
		///<param name="DashboardID">The DashboardID
		/// by which to select the Dashboard.</param>
		/// <returns>Constructed Database Command.</returns>
		public DbCommand ConstructSelectCommand(Database db, int DashboardID)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("GetDashboardByDashboardID");
			// The parameter name here is Pascal-cased "DashboardID", unlike the camel-cased names
			// in the update and search commands; the mapper below matches this exact casing.
			db.AddInParameter(selectCommand, "DashboardID", System.Data.DbType.Int32, DashboardID);
			return selectCommand;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper Members
		
		/// <summary>
		/// Maps parameters in the database command into properties in the Dashboard Business Entity.
		/// </summary>
		/// <param name="dbParameter">Database parameter.</param>
		/// <returns>Business Entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			#region dbParameter switch
			
			switch (dbParameter)
			{
				// Must match the parameter name added in ConstructSelectCommand, including case.
				case "DashboardID":
					return "DashboardID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
			
			#endregion
		}
		
		#endregion
	}
}
