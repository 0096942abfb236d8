/*
 * Turns a search identity into a call to the GetInvoiceConfigSearch stored procedure, adding
 * twelve criteria from the identity as input parameters. It also translates parameter names
 * reported in database errors into InvoiceConfig property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
	using System.Data;
	using System.Data.Common;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Data;
	
    using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetInvoiceConfigSearchSelectionFactory : ISelectionFactory<GetInvoiceConfigSearchIdentity> {
        

        #region ISelectionFactory<GetInvoiceConfigSearchIdentity> Members

        /// <summary>
        /// The identity must not be null, because each property is read from it without a check. An
        /// unset nullable criterion is passed to AddInParameter as is, so what the procedure
        /// receives for it depends on how the data library treats a null value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInvoiceConfigSearchIdentity domainObject) {
            DbCommand selectCommand;

            selectCommand = db.GetStoredProcCommand("GetInvoiceConfigSearch");
            // Each name here must match the procedure's parameter name exactly. The values follow
            // the same order as the identity constructor's arguments.
            db.AddInParameter(selectCommand, "invoiceConfigID", DbType.Int32, domainObject.InvoiceConfigID);
            db.AddInParameter(selectCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(selectCommand, "startDate", DbType.DateTime, domainObject.StartDate);
            db.AddInParameter(selectCommand, "endDate", DbType.DateTime, domainObject.EndDate);
            db.AddInParameter(selectCommand, "eFTPaymentTo", DbType.String, domainObject.EFTPaymentTo);
            db.AddInParameter(selectCommand, "bSBNum", DbType.String, domainObject.BSBNum);
            db.AddInParameter(selectCommand, "accountNum", DbType.String, domainObject.AccountNum);
            db.AddInParameter(selectCommand, "bankName", DbType.String, domainObject.BankName);
            db.AddInParameter(selectCommand, "email_Add", DbType.String, domainObject.Email_Add);
            db.AddInParameter(selectCommand, "faxNumber", DbType.String, domainObject.FaxNumber);
            db.AddInParameter(selectCommand, "phoneNumber", DbType.String, domainObject.PhoneNumber);
            db.AddInParameter(selectCommand, "storageDaysAllowance", DbType.Int32, domainObject.StorageDaysAllowance);
            // The command is only built here; running it and disposing of it are left to the
            // caller.
            return selectCommand;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Converts a camel-case database name to a Pascal-case property name by exact,
        /// case-sensitive match; for example, "bSBNum" becomes "BSBNum". The list also includes
        /// audit names such as createdBy and lastUpdatedOn, which this command never sends. Any
        /// name not listed throws an ArgumentException carrying that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            switch (dbParameter) {
                case "accountNum":
                    return "AccountNum";
                case "bankName":
                    return "BankName";
                case "bSBNum":
                    return "BSBNum";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "eFTPaymentTo":
                    return "EFTPaymentTo";
                case "endDate":
                    return "EndDate";
                case "faxNumber":
                    return "FaxNumber";
                case "invoiceConfigID":
                    return "InvoiceConfigID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "phoneNumber":
                    return "PhoneNumber";
                case "startDate":
                    return "StartDate";
                case "storageDaysAllowance":
                    return "StorageDaysAllowance";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
