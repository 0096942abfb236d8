/*
 * Builds the InsertFleetAsset stored procedure call from a FleetAsset and, once the caller has run
 * it, copies the database-generated key back onto the same object through SetNewID. Every input
 * parameter is added whether or not its property has a value, so the command always carries the
 * same parameter set, and the key comes back through an output parameter. The name mapper turns
 * the procedure's camel-case parameter names into entity property names for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class FleetAssetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FleetAsset>
    {

        #region IInsertFactory<FleetAsset> Members

        /// <summary>
        /// FleetID and AssetID are passed straight through, while each remaining property is
        /// checked first because nullable and string properties may be empty.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, FleetAsset fleetAsset)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertFleetAsset");
            db.AddInParameter(dbCommand, "fleetID", DbType.Int32, fleetAsset.FleetID);


            db.AddInParameter(dbCommand, "assetID", DbType.Int32, fleetAsset.AssetID);


            // When a property has no value, the overload without a value is used, so the parameter
            // still exists on the command but carries nothing; when it has a value, that value is
            // passed as given. The same pattern repeats for each optional property below.
            if (!fleetAsset.Active.HasValue)
            { 
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, fleetAsset.Active);
            }
            if (fleetAsset.ManagementCompany == null)
            {
                db.AddInParameter(dbCommand, "managementCompany",DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "managementCompany", DbType.String, fleetAsset.ManagementCompany);
            }
            if (!fleetAsset.Flags.HasValue)
            { 
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, fleetAsset.Flags);
            }
            if (fleetAsset.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy",DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, fleetAsset.CreatedBy);
            }
            if (!fleetAsset.CreatedOn.HasValue)
            { 
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, fleetAsset.CreatedOn);
            }
            if (fleetAsset.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy",DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, fleetAsset.LastUpdatedBy);
            }
            if (!fleetAsset.LastUpdatedOn.HasValue)
            { 
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, fleetAsset.LastUpdatedOn);
            }

            // Size 4 matches the four bytes of an Int32, and the procedure fills this parameter
            // with the new row's key.
            db.AddOutParameter(dbCommand, "fleetAssetID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Only meaningful after the command from ConstructInsertCommand has executed; the output
        /// value is unboxed straight to int, so an empty output value would make the cast throw.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, FleetAsset fleetAsset)
        {
            int keyValue = (int)db.GetParameterValue(command, "FleetAssetID");
            fleetAsset.FleetAssetID= keyValue;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers every parameter the insert command adds, including the output key. Any other name
        /// throws ArgumentException, whose message comes from the shared resource and whose
        /// parameter name is the rejected name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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

                case "flags":
                    return "Flags";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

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
