/*
 * Turns a GetContractSearchIdentity into the command for the contract search procedure, adding one
 * input parameter for each identity property. It also maps some of those parameter names back to
 * entity property names. The identity's values pass through unchanged, so a null filter is handed
 * to AddInParameter as null.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class GetContractSearchSelectionFactory : ISelectionFactory<GetContractSearchIdentity>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// domainObject must not be null: its properties are read for every parameter, so a null
        /// identity throws NullReferenceException before the first parameter is added.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetContractSearchIdentity domainObject) {
            // Eighteen parameters follow, and each DbType must agree with the identity's property
            // type; for example, divisionID uses Int16 for the short? DivisionID, and the two date
            // bounds use DateTime.
            DbCommand command = db.GetStoredProcCommand("GetContractSearch");
            db.AddInParameter(command, "contractID", DbType.Int32, domainObject.ContractID);
            db.AddInParameter(command, "contractNumber", DbType.String, domainObject.ContractNumber);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(command, "isClientContact", DbType.Boolean, domainObject.IsClientContact);
            db.AddInParameter(command, "isLabContact", DbType.Boolean, domainObject.IsLabContact);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "contractName", DbType.String, domainObject.ContractName);
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "fleetID", DbType.Int32, domainObject.FleetID);
            db.AddInParameter(command, "assetID", DbType.Int32, domainObject.AssetID);
            db.AddInParameter(command, "description", DbType.String, domainObject.Description);
            // currentPage, pageSize and sortBy are sent as given. This factory applies no defaults
            // or range checks, so null or zero values reach the procedure unchanged.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);
            db.AddInParameter(command, "createdOnStart", DbType.DateTime, domainObject.CreatedOnStart);
            db.AddInParameter(command, "createdOnEnd", DbType.DateTime, domainObject.CreatedOnEnd);
            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps camel-case parameter names to Pascal-case property names. Only names with a case
        /// below are accepted, so a parameter added above, such as contractNumber or
        /// createdOnStart, throws here until a case is added for it.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) 
        {
            switch (dbParameter) 
            {
                case "contractID":
                    return "ContractID";
                case "locationID":
                    return "LocationID";
                case "clientID":
                    return "ClientID";
                // The names added above ("isClientContact", "isLabContact") map as "clientContact"
                // and "labContact" do.
                case "isClientContact":
                case "clientContact":
                    return "ClientContact";    
                case "isLabContact":
                case "labContact":
                    return "LabContact";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                case "taxRateCode":
                    return "TaxRateCode";
                default:
                    // The unmatched name is passed as the exception's ParamName. The match is
                    // case-sensitive, so "ContractId" also lands here.
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
