/*
 * Builds the command that deletes one fleet asset by its integer key through the DeleteFleetAsset
 * stored procedure, and maps that procedure's parameter name back to the entity property so that
 * an error raised against the parameter can name the property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class FleetAssetDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region IDeleteFactory<int> Members

        /// <summary>
        /// The key is the only input parameter, and the command is returned without being run.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int FleetAssetID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteFleetAsset");

            db.AddInParameter(dbCommand, "FleetAssetID", DbType.Int32, FleetAssetID);

            return dbCommand;

        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "FleetAssetID":
                    return "FleetAssetID";

                // Any other name throws ArgumentException, with the unknown name carried as the
                // exception's parameter name.
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new object[] { }), dbParameter);
            }
        }
        #endregion

    }

}
