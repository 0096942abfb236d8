/*
 * Builds the "GetAssetSearch" stored-procedure command from a GetAssetSearchIdentity.
 * AssetRepository.GetAssetSearch fills that identity from its twelve arguments. The factory also
 * maps the procedure's parameter names back to identity property names for
 * AssetRepository.HandleSqlException. GetAssetSearchFactory turns the rows the command returns
 * into Asset objects. Every filter, paging and sort value is added on each call, whether it is set
 * or null.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAssetSearchSelectionFactory
    /// </summary>
    internal sealed class GetAssetSearchSelectionFactory : ISelectionFactory<GetAssetSearchIdentity>, IDbToBusinessEntityNameMapper
    {        
        #region Auto generated code
        /// <summary>
        /// Constructs database command for searching Asset
        /// </summary>
        /// <param name="db">Database object to be used for database access</param>
        /// <param name="domainObject">GetAssetSearchIdentity object representing domain object</param>
        /// <returns>Select command</returns>
        public DbCommand ConstructSelectCommand(Database db, GetAssetSearchIdentity domainObject)
        {
            // The command's parameter list mirrors the identity's twelve properties one for one.
            DbCommand dbCommand = db.GetStoredProcCommand("GetAssetSearch");

            // Unlike in the insert and update factories, values go straight to AddInParameter with
            // no null branch. A null int? or string is handed over as the parameter value just as
            // it stands.
            db.AddInParameter(dbCommand, "assetID", DbType.Int32, domainObject.AssetID);
            db.AddInParameter(dbCommand, "assetName", DbType.String, domainObject.AssetName);
            db.AddInParameter(dbCommand, "assetDescription", DbType.String, domainObject.AssetDescription);
            db.AddInParameter(dbCommand, "assetTypeID", DbType.Int32, domainObject.AssetTypeID);
            // divisionID uses DbType.Int16 to match the short? on the identity and the GetInt16
            // reads in the Asset factories.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "assetNo", DbType.String, domainObject.AssetNo);
            db.AddInParameter(dbCommand, "assetSubTypeID", DbType.Int32, domainObject.AssetSubTypeID);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "statusID", DbType.Int32, domainObject.StatusID);
            // Paging and sort values travel as ordinary parameters alongside the filters. No range
            // check is made here, so a zero or negative page size reaches the procedure unchanged.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            
            return dbCommand;
        }

        #region Map database parameter name to business entity property name
        /// <summary>
        /// Maps dabase parameter name to business entity property name.
        /// For example: database parameter named dbParameter is mapped to property named PropertyName     
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The cases mirror the twelve parameters added above, and matching is case-sensitive.
            // For example, a validation message starting "pageSize:" resolves to "PageSize". A
            // parameter added to the command without a case here makes HandleSqlException throw
            // ArgumentException instead of a validation error.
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
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // An unknown name throws ArgumentException, with that name as ParamName and the
                // message taken from GenericResources.InvalidParameterName.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
        #endregion
    }
}
