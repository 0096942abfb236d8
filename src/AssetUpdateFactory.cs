/*
 * Builds the "UpdateAsset" stored-procedure command that AssetRepository.Save runs for an existing
 * Asset. It also turns that procedure's parameter names back into Asset property names when
 * AssetRepository.HandleSqlException reports a validation error. ConstructUpdateCommand copies
 * each persisted Asset property into an input parameter, keyed by assetID. No output parameter and
 * no SetNewID are needed, because the row's ID is already known.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class AssetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Asset>
    {
        #region Auto generated code
        #region Construct update command
        /// <summary>
        /// Constructs update command for updating table Asset
        /// </summary>
        /// <param name="db">Database object</param>
        /// <param name="asset">Asset to be udated</param>
        /// <returns>Update Command for Asset</returns>
        public DbCommand ConstructUpdateCommand(Database db, Asset asset)
        {
            // The parameter names added below must match the procedure's own names. The mapping
            // switch further down must list the same names, or validation errors cannot be
            // resolved.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateAsset");


            // The key goes in as a plain input. AssetID must already identify the stored row, for
            // example from an earlier read or from the insert factory's SetNewID.
            db.AddInParameter(dbCommand, "assetID", DbType.Int32, asset.AssetID);


            // A null value takes the overload that gives no value, so the parameter is still
            // declared on the command. The same pattern repeats for each optional column below.
            if (asset.AssetName == null)
                db.AddInParameter(dbCommand, "assetName", DbType.String);
            else
                db.AddInParameter(dbCommand, "assetName", DbType.String, asset.AssetName);


            if (asset.AssetDescription == null)
                db.AddInParameter(dbCommand, "assetDescription", DbType.String);
            else
                db.AddInParameter(dbCommand, "assetDescription", DbType.String, asset.AssetDescription);


            // AssetTypeID, DivisionID and StatusID have no null branch and are passed as they
            // stand. divisionID is declared as 16-bit, unlike the 32-bit IDs.
            db.AddInParameter(dbCommand, "assetTypeID", DbType.Int32, asset.AssetTypeID);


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

            // The command is returned unexecuted; running it is left to the base repository's
            // Save.
            return dbCommand;
        }
        #endregion

        #region Map database parameter name to business entity property name
        /// <summary>
        /// Maps dabase parameter name to business entity property name.
        /// For example: database parameter named dbParameter is mapped to property named PropertyName     
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. For example, HandleSqlException splits a
            // validation message "assetNo:..." on ':', passes "assetNo" here, and gets back
            // "AssetNo" for the RepositoryValidationException.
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
                // Any name that is not listed throws ArgumentException, with that name as its
                // ParamName. This includes "AssetNo" in a different case. The ArgumentException
                // then leaves HandleSqlException in place of the validation exception.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
        #endregion
    }
}
