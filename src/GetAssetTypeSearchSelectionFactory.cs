/*
 * Converts a search identity into the GetAssetTypeSearch stored procedure command, with one input
 * parameter per identity property. It also maps those parameter names back to identity property
 * names for the repository's error handler. Unlike the insert and update factories, it passes each
 * value directly, nulls included, instead of choosing an overload per property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
   internal sealed class GetAssetTypeSearchSelectionFactory : ISelectionFactory<GetAssetTypeSearchIdentity>
    {
        #region ISelectionFactory<GetAssetTypeSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db,GetAssetTypeSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetAssetTypeSearch");
            // Each nullable property is boxed into the parameter value as it is, so a criterion
            // left out is passed as a null object.
            db.AddInParameter(dbCommand, "assetTypeID", DbType.Int32, domainObject.AssetTypeID );
db.AddInParameter(dbCommand, "assetTypeName", DbType.String, domainObject.AssetTypeName );
db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags );
db.AddInParameter(dbCommand, "divisionID", DbType.Int32, domainObject.DivisionID );
db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active );
db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage );
db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize );
db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy );

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Lists the eight search parameters, paging and sort included; a name outside them throws
        /// ArgumentException carrying that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
               				case "assetTypeID" :
					return "AssetTypeID";
				case "assetTypeName" :
					return "AssetTypeName";
				case "flags" :
					return "Flags";
				case "divisionID" :
					return "DivisionID";
				case "active" :
					return "Active";
				case "currentPage" :
					return "CurrentPage";
				case "pageSize" :
					return "PageSize";
				case "sortBy" :
					return "SortBy";
				default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
