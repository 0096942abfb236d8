/*
 * Creates the command that fetches a single asset type by key, and maps the one parameter name it
 * uses back to the entity property. The repository pairs it with the by-key row factory. On
 * SqlException, the repository hands this factory to the error handler as the mapper.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAssetTypeByAssetTypeIDSelectionFactory : ISelectionFactory<Int32>
    {
	    #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int AssetTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetAssetTypeByAssetTypeID");
            // This name and the mapper's only case must stay identical, so that an error naming
            // this parameter can be mapped.
            db.AddInParameter(dbCommand, "AssetTypeID", DbType.Int32, AssetTypeID);

            return dbCommand;
        }

	    #endregion

	    #region IDbToBusinessEntityNameMapper Members

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	    {
            switch (dbParameter)
            {
                case "AssetTypeID":
                    return "AssetTypeID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
 	    }

	    #endregion

    }
}
