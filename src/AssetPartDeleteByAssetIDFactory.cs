/*
 * Builds the stored procedure command that deletes asset part rows for one asset id, and maps that
 * command's single parameter name to the matching entity property name.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class AssetPartDeleteByAssetIDFactory : IDeleteFactory<int>
            , IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members
        /// <summary>
        /// Binds the id as a 32-bit integer and returns the command without executing it.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int assetID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteAssetPartByAssetID");
            db.AddInParameter(command, "AssetID", DbType.Int32, assetID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "AssetID":
                    return "AssetID";

                default:
                    // Only the exact string "AssetID" is recognised; any other name, a differently
                    // cased one included, throws ArgumentException with the given name as the
                    // parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
