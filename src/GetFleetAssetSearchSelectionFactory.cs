/*
 * Turns a GetFleetAssetSearchIdentity into the command for the GetFleetAssetSearch stored
 * procedure, with one parameter per criterion. It also maps those parameter names back to the
 * criteria's property names for error reporting.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	sealed class GetFleetAssetSearchSelectionFactory : ISelectionFactory<GetFleetAssetSearchIdentity>
	{
		#region ISelectionFactory<GetFleetAssetSearchIdentity > Members

		public DbCommand ConstructSelectCommand(Database db, GetFleetAssetSearchIdentity domainObject)
		{
			// Unlike the update factory, this passes every value straight through with no null
			// check. An unset criterion reaches AddInParameter as a null value, and all eight
			// parameters are always added.
			DbCommand dbCommand = db.GetStoredProcCommand("GetFleetAssetSearch");
			db.AddInParameter(dbCommand, "fleetAssetID", DbType.Int32, domainObject.FleetAssetID);
			db.AddInParameter(dbCommand, "fleetID", DbType.Int32, domainObject.FleetID);
			db.AddInParameter(dbCommand, "assetID", DbType.Int32, domainObject.AssetID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "managementCompany", DbType.String, domainObject.ManagementCompany);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommand;
		}

		#endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps a data parameter to a domain object instance property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Exact, case-sensitive mapping of the eight search parameters; "pageSize" yields
			// "PageSize". An unknown or differently cased name falls to the default and throws
			// ArgumentException.
			switch (dbParameter)
			{ 
				case "fleetAssetID":
					return "FleetAssetID";
				case "fleetID":
					return "FleetID";
				case "assetID":
					return "AssetID";
				case "active":
					return "Active";
				case "managementCompany":
					return "ManagementCompany";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						 GenericResources.InvalidParameterName), dbParameter);
		   }
		}

        #endregion
    }
}
