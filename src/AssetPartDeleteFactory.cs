/*
 * Builds the stored procedure command that deletes one asset part by its id, and maps the
 * command's only parameter name back to the AssetPart property it comes from.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class AssetPartDeleteFactory : IDeleteFactory<int>
            , IDbToBusinessEntityNameMapper
    {
        public AssetPartDeleteFactory()
        {
        }

        #region IDeleteFactory<int> Members
        /// <summary>
        /// The id is bound as a 32-bit integer under the name "AssetPartID", and the returned
        /// command is not executed here.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int AssetPartID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteAssetPart");
            db.AddInParameter(command, "AssetPartID", DbType.Int32, AssetPartID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "AssetPartID":
                    return "AssetPartID";

                default:
                    // Any name other than the exact string "AssetPartID" throws ArgumentException,
                    // with the given name reported as the parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
