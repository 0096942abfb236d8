using System;
using System.Data.Common;
using System.Globalization;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the InsertAsset command and reads back the generated key. Also maps stored procedure
    /// parameter names back to entity property names, so validation errors raised by the procedure
    /// can name the offending property.
    /// </summary>
    internal sealed class AssetInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<Asset>
    {
        #region Auto generated code
        #region Construct insert command
        /// <summary>
        /// Constructs database command for inserting new Asset.
        /// </summary>
        /// <param name="db">Database object to be used for database access</param>
        /// <param name="asset">Asset object to be inserted</param>
        /// <returns>Insert command</returns>
        public DbCommand ConstructInsertCommand(Database db, Asset asset)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertAsset");



            // A null reference property is added without a value, so the parameter is still
            // declared and the procedure receives its default or NULL instead of a
            // missing-argument error.
            if (asset.AssetName == null)
                db.AddInParameter(dbCommand, "assetName", DbType.String);
            else
                db.AddInParameter(dbCommand, "assetName", DbType.String, asset.AssetName);


            if (asset.AssetDescription == null)
                db.AddInParameter(dbCommand, "assetDescription", DbType.String);
            else
                db.AddInParameter(dbCommand, "assetDescription", DbType.String, asset.AssetDescription);


            // AssetTypeID, DivisionID and StatusID are always passed with their value, so they are
            // treated as required by this command.
            db.AddInParameter(dbCommand, "assetTypeID", DbType.Int32, asset.AssetTypeID);


            // Int16 here must match the smallint parameter of the procedure and the short read
            // back by GetInt16 in the reader factories.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, asset.DivisionID);


            if (asset.AssetNo == null)
                db.AddInParameter(dbCommand, "assetNo", DbType.String);
            else
                db.AddInParameter(dbCommand, "assetNo", DbType.String, asset.AssetNo);


            if (asset.AssetSubTypeID == null)
                db.AddInParameter(dbCommand, "assetSubTypeID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "assetSubTypeID", DbType.Int32, asset.AssetSubTypeID);


            if (asset.Flags == null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, asset.Flags);


            db.AddInParameter(dbCommand, "statusID", DbType.Int32, asset.StatusID);


            if (asset.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, asset.CreatedOn);


            if (asset.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, asset.CreatedBy);


            if (asset.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, asset.LastUpdatedOn);


            if (asset.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, asset.LastUpdatedBy);

            // Size 4 is the byte width of Int32. The procedure fills this output with the new key,
            // and SetNewID reads it after execution.
            db.AddOutParameter(dbCommand, "assetID", DbType.Int32,4);

            return dbCommand;
        }
        #endregion

        /// <summary>
        /// Sets new ID to an object that has join relationship with
        /// an object that is inserted and has auto incrementing id 
        /// </summary>
        /// <param name="db">Database object to be used for database access</param>
        /// <param name="command">Database command to be executed</param>
        /// <param name="asset">Business entity object to which new ID is to be set</param>
        public void SetNewID(Database db, DbCommand command, Asset asset)
        {                        
            // Must run only after the command has executed; before that the output value is DBNull
            // and the cast to int throws. The name differs in case from "assetID" as declared, so
            // it relies on a case-insensitive parameter lookup.
            int id = (int)db.GetParameterValue(command, "AssetID");
                
            asset.AssetID = id;            
        }

        #region Map DB parameter to business entity property
        /// <summary>
        /// Maps dabase parameter name to business entity property name.
        /// For example: database parameter named dbParameter is mapped to property named PropertyName     
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys are the lower-camel names used in the commands above; a procedure error that
            // names any other parameter ends in ArgumentException.
            switch (dbParameter)
            {
                case "assetID":
                    return "AssetID";
                case "assetName":
                    return "AssetName";
                case "assetDescription":
                    return "AssetDescription";
                case "assetTypeID":
                    return "AssetTypeID";
                case "divisionID":
                    return "DivisionID";
                case "assetNo":
                    return "AssetNo";
                case "assetSubTypeID":
                    return "AssetSubTypeID";
                case "flags":
                    return "Flags";
                case "statusID":
                    return "StatusID";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
        #endregion
    }
}
