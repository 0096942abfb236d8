/*
 * Builds the command that fetches one fleet asset by its integer key through the
 * GetFleetAssetByFleetAssetID stored procedure, and maps its one parameter name for error
 * reporting.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	sealed class GetFleetAssetByFleetAssetIDSelectionFactory : ISelectionFactory<int>
	{
		#region ISelectionFactory<int > Members

		public DbCommand ConstructSelectCommand(Database db, int FleetAssetID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetFleetAssetByFleetAssetID");
			// The parameter name is PascalCase here, so the mapper below matches "FleetAssetID"
			// exactly.
			db.AddInParameter(dbCommand, "FleetAssetID", DbType.Int32, FleetAssetID);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Maps a data parameter to a domain object instance property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "FleetAssetID")
				return "FleetAssetID";
			// Any other name, even "fleetAssetID" in camel case, throws ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
