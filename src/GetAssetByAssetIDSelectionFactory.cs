using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAssetByAssetIDSelectionFactory
    /// </summary>
    internal sealed class GetAssetByAssetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {	
        #region Auto generated code
        /// <summary>
        /// Constructs database command for searching Asset
        /// </summary>
        /// <param name="db">Database object to be used for database access</param>
        /// <param name="AssetID">AssetID search criteria</param>        
        /// <returns>Select command</returns>
        public DbCommand ConstructSelectCommand(Database db, int AssetID)
        {
            // Returns a command for the single-row lookup by key.
            DbCommand dbCommand = db.GetStoredProcCommand("GetAssetByAssetID");
            // This parameter name is upper-camel, unlike the other Asset commands, so the mapper
            // below matches "AssetID" exactly.
            db.AddInParameter(dbCommand, "AssetID", DbType.Int32, AssetID);
            return dbCommand;
        }

        #region Map database parameter name to business entity property name
        /// <summary>
        /// Maps dabase parameter name to business entity property name.
        /// For example: database parameter named dbParameter is mapped to property named PropertyName     
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The string comparison is case-sensitive; "assetID" from the procedure would be
            // rejected.
            if (dbParameter == "AssetID")
                return "AssetID";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
        #endregion
    }
}
