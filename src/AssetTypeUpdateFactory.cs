/*
 * Builds the update command for an existing asset type, sending its key plus all eight other
 * properties. It also maps procedure parameter names back to entity property names for the
 * repository's error handler. A null property picks the value-less AddInParameter overload, so the
 * parameter list is the same for every entity.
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
   internal class AssetTypeUpdateFactory : IUpdateFactory<bvo.AssetType>
	{
        #region IUpdateFactory<AssetType> Members

        public DbCommand ConstructUpdateCommand(Database db, bvo.AssetType assetType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateAssetType");
            // The key is added without a null check and identifies the row to change; in the
            // insert command the same name is an output instead.
            db.AddInParameter(dbCommand, "assetTypeID", DbType.Int32, assetType.AssetTypeID);
// As in the insert command, a null property adds the parameter without a value and a set property
// adds it with its value. The names and DbTypes here match the insert command's one for one.
if(assetType.AssetTypeName == null) db.AddInParameter(dbCommand, "assetTypeName", DbType.String); else db.AddInParameter(dbCommand, "assetTypeName", DbType.String, assetType.AssetTypeName);
if(assetType.Flags == null) db.AddInParameter(dbCommand, "flags", DbType.Int32); else db.AddInParameter(dbCommand, "flags", DbType.Int32, assetType.Flags);
if(assetType.CreatedOn == null) db.AddInParameter(dbCommand, "createdOn", DbType.DateTime); else db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, assetType.CreatedOn);
if(assetType.CreatedBy == null) db.AddInParameter(dbCommand, "createdBy", DbType.String); else db.AddInParameter(dbCommand, "createdBy", DbType.String, assetType.CreatedBy);
if(assetType.LastUpdatedOn == null) db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); else db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, assetType.LastUpdatedOn);
if(assetType.LastUpdatedBy == null) db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); else db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, assetType.LastUpdatedBy);
// DivisionID goes as Int16, matching the GetInt16 read used for this column in the row factories.
if(assetType.DivisionID == null) db.AddInParameter(dbCommand, "divisionID", DbType.Int16); else db.AddInParameter(dbCommand, "divisionID", DbType.Int16, assetType.DivisionID);
if(assetType.Active == null) db.AddInParameter(dbCommand, "active", DbType.Boolean); else db.AddInParameter(dbCommand, "active", DbType.Boolean, assetType.Active);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Accepts the same nine names as the insert factory's mapper; any other name throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "assetTypeID":
					return "AssetTypeID";
				case "assetTypeName":
					return "AssetTypeName";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "divisionID":
					return "DivisionID";
				case "active":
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
