/*
 * Builds the command for the "GetAssetDetailSearch" stored procedure from a
 * GetAssetDetailSearchIdentity, whose properties carry the search filters along with page and sort
 * settings. Every property is bound directly as an input parameter, and a companion mapper turns
 * the procedure's parameter names back into the identity's property names.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so an instance can be reused across searches; the identity passed in is only
    /// read.
    /// </summary>
    internal sealed class GetAssetDetailSearchSelectionFactory : ISelectionFactory<GetAssetDetailSearchIdentity>
        , IDbToBusinessEntityNameMapper
    { 
        public GetAssetDetailSearchSelectionFactory()
        {
        }
        
        #region ISelectionFactory<GetAssetDetailSearchIdentity> Members

        /// <summary>
        /// Adds 25 parameters in a fixed order and returns the command unexecuted. Unlike the
        /// insert factory, it tests no property for null: each value goes to AddInParameter as it
        /// stands, so a null filter reaches the library as a null value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetAssetDetailSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetAssetDetailSearch");
            // A null domainObject fails here with NullReferenceException, before any parameter is
            // added.
            db.AddInParameter(command, "assetDetailID", DbType.Int32, domainObject.AssetDetailID);
            db.AddInParameter(command, "assetID", DbType.Int32, domainObject.AssetID);
            db.AddInParameter(command, "shipEmail", DbType.String, domainObject.ShipEmail);
            db.AddInParameter(command, "shipInternetAccess", DbType.String, domainObject.ShipInternetAccess);
            db.AddInParameter(command, "hasDripSample", DbType.Boolean, domainObject.HasDripSample);
            db.AddInParameter(command, "iSOFuelGrade", DbType.String, domainObject.ISOFuelGrade);
            db.AddInParameter(command, "superintendent", DbType.String, domainObject.Superintendent);
            db.AddInParameter(command, "invoicingClientID", DbType.Int32, domainObject.InvoicingClientID);
            db.AddInParameter(command, "fleetName", DbType.String, domainObject.FleetName);
            db.AddInParameter(command, "fleetManager", DbType.String, domainObject.FleetManager);
            db.AddInParameter(command, "companyName", DbType.String, domainObject.CompanyName);
            db.AddInParameter(command, "invoiceAddress", DbType.String, domainObject.InvoiceAddress);
            db.AddInParameter(command, "assetName", DbType.String, domainObject.AssetName);
            db.AddInParameter(command, "assetDescription", DbType.String, domainObject.AssetDescription);
            db.AddInParameter(command, "assetTypeID", DbType.Int32, domainObject.AssetTypeID);
            // divisionID is bound as Int16 while the other ids are Int32, so its value has to fit
            // the 16-bit range.
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "assetNo", DbType.String, domainObject.AssetNo);
            db.AddInParameter(command, "assetSubTypeID", DbType.Int32, domainObject.AssetSubTypeID);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(command, "contractID", DbType.Int32, domainObject.ContractID);
            db.AddInParameter(command, "fleetID", DbType.Int32, domainObject.FleetID);
            // CurrentPage, PageSize and SortBy are bound like the filters before them, with no
            // range check, so a zero or negative page size reaches the procedure unchanged.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Translates a parameter name into the identity property it came from, matching
        /// case-sensitively.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
	            
            	case "assetDetailID":
            		 return "AssetDetailID";
            	case "assetID":
            		 return "AssetID";
            	case "shipEmail":
            		 return "ShipEmail";
            	case "shipInternetAccess":
            		 return "ShipInternetAccess";
            	case "hasDripSample":
            		 return "HasDripSample";
            	case "iSOFuelGrade":
            		 return "ISOFuelGrade";
            	case "superintendent":
            		 return "Superintendent";
            	case "invoicingClientID":
            		 return "InvoicingClientID";
            	case "fleetName":
            		 return "FleetName";
            	case "fleetManager":
            		 return "FleetManager";
            	case "companyName":
            		 return "CompanyName";
            	case "invoiceAddress":
            		 return "InvoiceAddress";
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
            	case "contractID":
            		 return "ContractID";
            	case "currentPage":
            		 return "CurrentPage";
            	case "pageSize":
            		 return "PageSize";
            	case "sortBy":
            		 return "SortBy";
                // A name with no case above throws ArgumentException, carrying the unrecognised
                // name as the parameter name.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
