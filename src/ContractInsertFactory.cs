using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DbCommand object for executing the InsertContract stored procedure.
    /// </summary>
    internal sealed class ContractInsertFactory : IInsertFactory<Contract>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Creates a DbCommand object with the stored procedure, InsertContract, as its CommandText. The
        /// command parameters are then populated using the properties of the given domain object.
        /// </summary>
        /// <param name="db">
        /// A Database class that encapsulates the functionality for working with a SQL Server database.
        /// </param>
        /// <param name="contract">
        /// A Contract object that provides the names and values for each parameter.
        /// </param>
        /// <returns>Returns a DbCommand object that represents the insert.</returns>
        public DbCommand ConstructInsertCommand(Database db, Contract contract)
        {
            // Parameter names must match InsertContract and have a case in
            // MapDbParameterToBusinessEntityProperty, or a validation error on that parameter
            // cannot be reported.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertContract");
            db.AddInParameter(insertCommand, "active", DbType.Boolean, contract.Active);
            // The overload without a value is used when the property is empty, so the parameter is
            // still declared with its type but carries no value; the procedure then sees it as
            // null.
            if (contract.ClientID.HasValue == false) db.AddInParameter(insertCommand, "clientID", DbType.Int32);
            else db.AddInParameter(insertCommand, "clientID", DbType.Int32, contract.ClientID);
            if (contract.ClientAddressID.HasValue == false) db.AddInParameter(insertCommand, "clientAddressID", DbType.Int32);
            else db.AddInParameter(insertCommand, "clientAddressID", DbType.Int32, contract.ClientAddressID);
            // contractID is an output parameter; the procedure writes the new identity into it,
            // and SetNewID reads it back after the command runs.
            db.AddOutParameter(insertCommand, "contractID", DbType.Int32, contract.ContractID);
            if (contract.ContractNumber == null) db.AddInParameter(insertCommand, "contractNumber", DbType.String);
            else db.AddInParameter(insertCommand, "contractNumber", DbType.String, contract.ContractNumber);
            if (contract.CreatedBy == null) db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else db.AddInParameter(insertCommand, "createdBy", DbType.String, contract.CreatedBy);
            if (contract.CreatedOn.HasValue == false) db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, contract.CreatedOn);
            if (contract.CurrencyID.HasValue == false) db.AddInParameter(insertCommand, "currencyID", DbType.Int32);
            else db.AddInParameter(insertCommand, "currencyID", DbType.Int32, contract.CurrencyID);
            if (contract.CurrencyType == null) db.AddInParameter(insertCommand, "currencyType", DbType.String);
            else db.AddInParameter(insertCommand, "currencyType", DbType.String, contract.CurrencyType);
            if (contract.Description == null) db.AddInParameter(insertCommand, "description", DbType.String);
            else db.AddInParameter(insertCommand, "description", DbType.String, contract.Description);
            // EndDate, LocationID, ParentContractID and StartDate are passed without a null check,
            // unlike the other fields.
            db.AddInParameter(insertCommand, "endDate", DbType.DateTime, contract.EndDate);
            if (contract.Flags.HasValue == false) db.AddInParameter(insertCommand, "flags", DbType.Int32);
            else db.AddInParameter(insertCommand, "flags", DbType.Int32, contract.Flags);
            // The parameter is named "gST" with a lower-case g, and the mapper below keys on that
            // spelling.
            if (contract.GST.HasValue == false) db.AddInParameter(insertCommand, "gST", DbType.Int32);
            else db.AddInParameter(insertCommand, "gST", DbType.Int32, contract.GST);
            if (contract.LabContact == null) db.AddInParameter(insertCommand, "labContact", DbType.String);
            else db.AddInParameter(insertCommand, "labContact", DbType.String, contract.LabContact);
            if (contract.LastUpdatedBy == null) db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, contract.LastUpdatedBy);
            if (contract.LastUpdatedOn.HasValue == false) db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, contract.LastUpdatedOn);
            db.AddInParameter(insertCommand, "locationID", DbType.Int32, contract.LocationID);
            // DbType.Currency is used for the minimum charge, while discount uses DbType.Decimal.
            if (contract.MinimumCharge.HasValue == false) db.AddInParameter(insertCommand, "minimumCharge", DbType.Currency);
            else db.AddInParameter(insertCommand, "minimumCharge", DbType.Currency, contract.MinimumCharge);
            db.AddInParameter(insertCommand, "parentContractID", DbType.Int32, contract.ParentContractID);
            if (contract.PaymentTerms == null) db.AddInParameter(insertCommand, "paymentTerms", DbType.String);
            else db.AddInParameter(insertCommand, "paymentTerms", DbType.String, contract.PaymentTerms);
            if (contract.SalesContact == null) db.AddInParameter(insertCommand, "salesContact", DbType.String);
            else db.AddInParameter(insertCommand, "salesContact", DbType.String, contract.SalesContact);
            db.AddInParameter(insertCommand, "startDate", DbType.DateTime, contract.StartDate);
            if (contract.TAT.HasValue == false) db.AddInParameter(insertCommand, "tat", DbType.Int32);
            else db.AddInParameter(insertCommand, "tat", DbType.Int32, contract.TAT);
            if (contract.InvoicePreRequisites == null) db.AddInParameter(insertCommand, "invoicePreRequisites", DbType.String);
            else db.AddInParameter(insertCommand, "invoicePreRequisites", DbType.String, contract.InvoicePreRequisites);
            if (contract.CostItemCategoryID.HasValue == false) db.AddInParameter(insertCommand, "costItemCategoryID", DbType.Int32);
            else db.AddInParameter(insertCommand, "costItemCategoryID", DbType.Int32, contract.CostItemCategoryID);
            if (contract.ContractName == null) db.AddInParameter(insertCommand, "contractName", DbType.String);
            else db.AddInParameter(insertCommand, "contractName", DbType.String, contract.ContractName);
            // DivisionID is sent as Int16, matching its short type in the search method of the
            // repository.
            if (contract.DivisionID.HasValue == false) db.AddInParameter(insertCommand, "divisionID", DbType.Int16);
            else db.AddInParameter(insertCommand, "divisionID", DbType.Int16, contract.DivisionID);
            if (contract.Discount.HasValue == false) db.AddInParameter(insertCommand, "discount", DbType.Decimal);
            else db.AddInParameter(insertCommand, "discount", DbType.Decimal, contract.Discount);
            if (contract.DiscountType == null) db.AddInParameter(insertCommand, "discountType", DbType.String);
            else db.AddInParameter(insertCommand, "discountType", DbType.String, contract.DiscountType);
            if (contract.TaxRateCode == null) db.AddInParameter(insertCommand, "taxRateCode", DbType.String);
            else db.AddInParameter(insertCommand, "taxRateCode", DbType.String, contract.TaxRateCode);
            return insertCommand;
        }

        /// <summary>
        /// Updates the identity property of the given domain object with the value of the ContractID 
        /// parameter
        /// in the specified command.
        /// </summary>
        /// <param name="db">
        /// A Database class that encapsulates the functionality for working with a SQL Server database.
        /// </param>
        /// <param name="command">
        /// A DbCommand object that contains values to be used in the assignment.
        /// </param>
        /// <param name="contract">
        /// A Contract object to receive the new value.
        /// </param>
        public void SetNewID(Database db, DbCommand command, Contract contract)
        {
            // The cast to int throws if the procedure leaves the output parameter null, so
            // InsertContract must always set contractID.
            int newContractID = (int)db.GetParameterValue(command, "contractID");
            contract.ContractID = newContractID;
        }

        /// <summary>
        /// Returns the name of a business entity property that corresponds to the given stored procedure
        /// parameter name.
        /// </summary>
        /// <param name="dbParameter">
        /// The name of a stored procedure parameter.
        /// </param>
        /// <returns>
        /// The name of a business entity property that corresponds to the given stored procedure parameter name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every parameter sent by the insert command has a case here; any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "clientID":
                    return "ClientID";
                case "clientAddressID":
                    return "ClientAddressID";
                case "contractID":
                    return "ContractID";
                case "contractNumber":
                    return "ContractNumber";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "currencyID":
                    return "CurrencyID";
                case "currencyType":
                    return "CurrencyType";
                case "description":
                    return "Description";
                case "endDate":
                    return "EndDate";
                case "flags":
                    return "Flags";
                case "gST":
                    return "GST";
                case "labContact":
                    return "LabContact";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "minimumCharge":
                    return "MinimumCharge";
                case "parentContractID":
                    return "ParentContractID";
                case "paymentTerms":    
                    return "PaymentTerms";;
                case "salesContact":
                    return "SalesContact";
                case "startDate":
                    return "StartDate";
                case "tat":
                    return "TAT";
                case "invoicePreRequisites":
                    return "InvoicePreRequisites";
                case "costItemCategoryID":
                    return "CostItemCategoryID";
                case "contractName":
                    return "ContractName";
                case "divisionID":
                    return "DivisionID";
                case "discount":
                    return "Discount";
                case "discountType":
                    return "DiscountType";
                case "taxRateCode":
                    return "TaxRateCode";
                default:
                    throw new ArgumentException(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
