/*
 * Builds the insert command for an asset type from its property values. After the command has run,
 * it copies the key produced by the database back onto the same object. Each nullable property
 * picks either the value-less or the valued AddInParameter overload, so all eight inputs are
 * declared on every call. The output parameter carries the new key. The name mapper lets the
 * repository's error handler relate a procedure parameter name to an entity property.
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
    internal sealed class AssetTypeInsertFactory : IInsertFactory<bvo.AssetType>
    {
        #region IInsertFactory<AssetType> Members

        public DbCommand ConstructInsertCommand(Database db,bvo.AssetType assetType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertAssetType");
            // When a property is null, the overload without a value is used so the parameter still
            // exists for the procedure; otherwise its value is passed. For example, an object with
            // AssetTypeName "Balance" and Flags null adds assetTypeName with "Balance" and adds
            // flags with no value.
            if(assetType.AssetTypeName == null) db.AddInParameter(dbCommand, "assetTypeName", DbType.String); else db.AddInParameter(dbCommand, "assetTypeName", DbType.String, assetType.AssetTypeName);
if(assetType.Flags == null) db.AddInParameter(dbCommand, "flags", DbType.Int32); else db.AddInParameter(dbCommand, "flags", DbType.Int32, assetType.Flags);
if(assetType.CreatedOn == null) db.AddInParameter(dbCommand, "createdOn", DbType.DateTime); else db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, assetType.CreatedOn);
if(assetType.CreatedBy == null) db.AddInParameter(dbCommand, "createdBy", DbType.String); else db.AddInParameter(dbCommand, "createdBy", DbType.String, assetType.CreatedBy);
if(assetType.LastUpdatedOn == null) db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); else db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, assetType.LastUpdatedOn);
if(assetType.LastUpdatedBy == null) db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); else db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, assetType.LastUpdatedBy);
if(assetType.DivisionID == null) db.AddInParameter(dbCommand, "divisionID", DbType.Int16); else db.AddInParameter(dbCommand, "divisionID", DbType.Int16, assetType.DivisionID);
if(assetType.Active == null) db.AddInParameter(dbCommand, "active", DbType.Boolean); else db.AddInParameter(dbCommand, "active", DbType.Boolean, assetType.Active);
			// The size 4 is the byte width of an Int32; SetNewID reads this output back once the
			// command has executed.
			db.AddOutParameter(dbCommand, "assetTypeID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Must run after the command has executed, because only then does the output parameter
        /// hold the key. The value is unboxed straight to int and stored on the entity passed in,
        /// so the caller's own object gains its new key in place.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, bvo.AssetType assetType)
        {
            int newID = (int)db.GetParameterValue(command, "AssetTypeID");
            assetType.AssetTypeID = newID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each camelCase procedure parameter, including the output key, to its PascalCase
        /// entity property; an unknown name throws ArgumentException carrying that name.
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
				case "createdOn" :
					return "CreatedOn";
				case "createdBy" :
					return "CreatedBy";
				case "lastUpdatedOn" :
					return "LastUpdatedOn";
				case "lastUpdatedBy" :
					return "LastUpdatedBy";
				case "divisionID" :
					return "DivisionID";
				case "active" :
					return "Active";
				default:
                    throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
