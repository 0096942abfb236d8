/*
 * Builds the InsertInvoiceConfig stored procedure command from an InvoiceConfig and, once it has
 * run, copies the generated key back onto the entity. ConstructInsertCommand must come first.
 * SetNewID must receive that same command after it has executed, since it reads the key from the
 * command's invoiceConfigID output parameter. The mapper turns parameter names from database
 * validation errors into property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
	using System.Data;
    using System.Data.Common;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Data;

	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class InvoiceConfigInsertFactory : IInsertFactory<InvoiceConfig> {
        

        #region IInsertFactory<InvoiceConfig> Members

        /// <summary>
        /// Most fields are checked one by one: a null value gets a parameter declared with no
        /// value, and any other value is attached. endDate, locationID and startDate skip that
        /// check and are added with whatever the entity holds.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, InvoiceConfig invoiceConfig) {
            DbCommand insertCommand;

            // The procedure name and every parameter name below must match what the database
            // declares.
            insertCommand = db.GetStoredProcCommand("InsertInvoiceConfig");

            // Setup insert parameters
            if (invoiceConfig.AccountNum == null)
                db.AddInParameter(insertCommand, "accountNum", DbType.String);
            else
                db.AddInParameter(insertCommand, "accountNum", DbType.String, invoiceConfig.AccountNum);

            if (invoiceConfig.BankName == null)
                db.AddInParameter(insertCommand, "bankName", DbType.String);
            else
                db.AddInParameter(insertCommand, "bankName", DbType.String, invoiceConfig.BankName);

            if (invoiceConfig.BSBNum == null)
                db.AddInParameter(insertCommand, "bSBNum", DbType.String);
            else
                db.AddInParameter(insertCommand, "bSBNum", DbType.String, invoiceConfig.BSBNum);

            if (invoiceConfig.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "createdBy", DbType.String, invoiceConfig.CreatedBy);

            if (invoiceConfig.CreatedOn == null)
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, invoiceConfig.CreatedOn);

            if (invoiceConfig.EFTPaymentTo == null)
                db.AddInParameter(insertCommand, "eFTPaymentTo", DbType.String);
            else
                db.AddInParameter(insertCommand, "eFTPaymentTo", DbType.String, invoiceConfig.EFTPaymentTo);

            // Added without a null branch, so the entity's value, null included, is passed
            // straight through.
            db.AddInParameter(insertCommand, "endDate", DbType.DateTime, invoiceConfig.EndDate);

            if (invoiceConfig.FaxNumber == null)
                db.AddInParameter(insertCommand, "faxNumber", DbType.String);
            else
                db.AddInParameter(insertCommand, "faxNumber", DbType.String, invoiceConfig.FaxNumber);

            // The key is declared as an output parameter rather than an input, so the procedure
            // supplies the new value. SetNewID reads it back under this same name.
            db.AddOutParameter(insertCommand, "invoiceConfigID", DbType.Int32, invoiceConfig.InvoiceConfigID);

            if (invoiceConfig.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, invoiceConfig.LastUpdatedBy);

            if (invoiceConfig.LastUpdatedOn == null)
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, invoiceConfig.LastUpdatedOn);

            db.AddInParameter(insertCommand, "locationID", DbType.Int32, invoiceConfig.LocationID);

            if (invoiceConfig.PhoneNumber == null)
                db.AddInParameter(insertCommand, "phoneNumber", DbType.String);
            else
                db.AddInParameter(insertCommand, "phoneNumber", DbType.String, invoiceConfig.PhoneNumber);

            // Like endDate and locationID, startDate is passed through without a null branch.
            db.AddInParameter(insertCommand, "startDate", DbType.DateTime, invoiceConfig.StartDate);

            if (invoiceConfig.StorageDaysAllowance == null)
                db.AddInParameter(insertCommand, "storageDaysAllowance", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "storageDaysAllowance", DbType.Int32, invoiceConfig.StorageDaysAllowance);

            return insertCommand;
        }

        /// <summary>
        /// Reads the output parameter and unboxes it to int. A database null there would make the
        /// cast throw, so this must run only after the command has executed successfully.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, InvoiceConfig invoiceConfig) {
            int newValue;

            newValue = ((int) db.GetParameterValue(command, "invoiceConfigID"));
            // Any ID the entity already had is overwritten.
            invoiceConfig.InvoiceConfigID = newValue;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the fourteen input parameter names to property names; for example, "eFTPaymentTo"
        /// becomes "EFTPaymentTo". Any other name, the output key among them, throws an
        /// ArgumentException carrying that name.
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
