/*
 * Builds the stored-procedure command that deletes one asset type by its integer key. It also
 * turns a database parameter name reported in an error into the matching entity property name. The
 * repository's Remove creates this factory, runs the command through the base class, and on
 * SqlException passes the same factory to its error handler as the name mapper.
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
    internal sealed class AssetTypeDeleteFactory : IDeleteFactory<int>
    {
        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int AssetTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteAssetType");
            // The parameter name "AssetTypeID" must stay identical to the one case the mapper
            // below accepts, or a validation error naming it cannot be mapped.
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
                // Any other name throws ArgumentException, with the unknown name passed as the
                // exception's parameter-name argument.
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
