/*
 * Builds the UpdateContract stored-procedure command from a Contract and translates the
 * procedure's parameter names back to Contract property names. ContractRepository.Save hands this
 * factory to the base Save call, and when a SqlException escapes it passes the same factory to
 * HandleSqlException, which splits the first error message on ':' and calls
 * MapDbParameterToBusinessEntityProperty on the first piece to build a
 * RepositoryValidationException. The two methods must therefore agree on parameter names: a name
 * added by the command but missing from the switch turns a validation error into an
 * ArgumentException.
 */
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
    /// Constructs a DbCommand object for executing the UpdateContract stored procedure.
    /// </summary>
    internal class ContractUpdateFactory : IUpdateFactory<Contract>, IDbToBusinessEntityNameMapper
    {
        #region Methods
        
        /// <summary>
        /// Creates a DbCommand object with the stored procedure, UpdateContract, as its CommandText. The
        /// command parameters are then populated using the properties of the given domain object.
        /// </summary>
        /// <param name="db">
        /// A Database class that encapsulates the functionality for working with a SQL Server database.
        /// </param>
        /// <param name="contract">
        /// A Contract object that provides the names and values for each parameter.
        /// </param>
        /// <returns>Returns a DbCommand object that represents the update.</returns>
        public DbCommand ConstructUpdateCommand(Database db, Contract contract)
        {	
            // The command carries only the procedure name and the parameters added below;
            // stored-procedure parameters are bound by name, so the order of the Add calls (tat
            // before startDate here, the reverse in the insert factory) does not change the call.
            DbCommand command = db.GetStoredProcCommand("UpdateContract");	
            // Active is sent directly with no null check, as are contractID, endDate, locationID,
            // parentContractID and startDate further down.
            db.AddInParameter(command, "active", DbType.Boolean, contract.Active);	
            // Optional properties all follow this pattern: when the nullable has no value or the
            // reference is null, the parameter is still added with its DbType but without a value,
            // so the parameter is present either way; otherwise the current value is sent.
            if (contract.ClientID.HasValue == false) db.AddInParameter(command, "clientID", DbType.Int32);
            else db.AddInParameter(command, "clientID", DbType.Int32, contract.ClientID);	
            if (contract.ClientAddressID.HasValue == false) db.AddInParameter(command, "clientAddressID", DbType.Int32);
            else db.AddInParameter(command, "clientAddressID", DbType.Int32, contract.ClientAddressID);	
            // Unlike the insert factory, which declares contractID as an output parameter and
            // reads the new identity back in SetNewID, the update sends the contract's current
            // ContractID as an input.
            db.AddInParameter(command, "contractID", DbType.Int32, contract.ContractID);	
            if (contract.ContractNumber == null) db.AddInParameter(command, "contractNumber", DbType.String);
            else db.AddInParameter(command, "contractNumber", DbType.String, contract.ContractNumber);	
            if (contract.CreatedBy == null) db.AddInParameter(command, "createdBy", DbType.String);
            else db.AddInParameter(command, "createdBy", DbType.String, contract.CreatedBy);	
            if (contract.CreatedOn.HasValue == false) db.AddInParameter(command, "createdOn", DbType.DateTime);
            else db.AddInParameter(command, "createdOn", DbType.DateTime, contract.CreatedOn);	
            if (contract.CurrencyID.HasValue == false) db.AddInParameter(command, "currencyID", DbType.Int32);
            else db.AddInParameter(command, "currencyID", DbType.Int32, contract.CurrencyID);	
            if (contract.CurrencyType == null) db.AddInParameter(command, "currencyType", DbType.String);
            else db.AddInParameter(command, "currencyType", DbType.String, contract.CurrencyType);	
            if (contract.Description == null) db.AddInParameter(command, "description", DbType.String);
            else db.AddInParameter(command, "description", DbType.String, contract.Description);	
            db.AddInParameter(command, "endDate", DbType.DateTime, contract.EndDate);	
            if (contract.Flags.HasValue == false) db.AddInParameter(command, "flags", DbType.Int32);
            else db.AddInParameter(command, "flags", DbType.Int32, contract.Flags);	
            // The parameter keeps the spelling gST; the mapper below matches that exact spelling
            // and returns GST.
            if (contract.GST.HasValue == false) db.AddInParameter(command, "gST", DbType.Int32);
            else db.AddInParameter(command, "gST", DbType.Int32, contract.GST);	
            if (contract.LabContact == null) db.AddInParameter(command, "labContact", DbType.String);
            else db.AddInParameter(command, "labContact", DbType.String, contract.LabContact);	
            if (contract.LastUpdatedBy == null) db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else db.AddInParameter(command, "lastUpdatedBy", DbType.String, contract.LastUpdatedBy);	
            if (contract.LastUpdatedOn.HasValue == false) db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, contract.LastUpdatedOn);	
            db.AddInParameter(command, "locationID", DbType.Int32, contract.LocationID);	
            // MinimumCharge is sent as DbType.Currency, while discount further down uses
            // DbType.Decimal.
            if (contract.MinimumCharge.HasValue == false) db.AddInParameter(command, "minimumCharge", DbType.Currency);
            else db.AddInParameter(command, "minimumCharge", DbType.Currency, contract.MinimumCharge);	
            db.AddInParameter(command, "parentContractID", DbType.Int32, contract.ParentContractID);	
            if (contract.PaymentTerms == null) db.AddInParameter(command, "paymentTerms", DbType.String);
            else db.AddInParameter(command, "paymentTerms", DbType.String, contract.PaymentTerms);	
            if (contract.SalesContact == null) db.AddInParameter(command, "salesContact", DbType.String);
            else db.AddInParameter(command, "salesContact", DbType.String, contract.SalesContact);	
            if (contract.TAT.HasValue == false) db.AddInParameter(command, "tat", DbType.Int32);
            else db.AddInParameter(command, "tat", DbType.Int32, contract.TAT);
            db.AddInParameter(command, "startDate", DbType.DateTime, contract.StartDate);	
            if (contract.InvoicePreRequisites == null) db.AddInParameter(command, "invoicePreRequisites", DbType.String);
            else db.AddInParameter(command, "invoicePreRequisites", DbType.String, contract.InvoicePreRequisites);	
            if (contract.CostItemCategoryID.HasValue == false) db.AddInParameter(command, "costItemCategoryID", DbType.Int32);
            else db.AddInParameter(command, "costItemCategoryID", DbType.Int32, contract.CostItemCategoryID);	
            if (contract.ContractName == null) db.AddInParameter(command, "contractName", DbType.String);
            else db.AddInParameter(command, "contractName", DbType.String, contract.ContractName);	
            // DivisionID goes out as DbType.Int16, the only 16-bit parameter in this command.
            if (contract.DivisionID.HasValue == false) db.AddInParameter(command, "divisionID", DbType.Int16);
            else db.AddInParameter(command, "divisionID", DbType.Int16, contract.DivisionID);	
            if (contract.Discount.HasValue == false) db.AddInParameter(command, "discount", DbType.Decimal);
            else db.AddInParameter(command, "discount", DbType.Decimal, contract.Discount);	
            if (contract.DiscountType == null) db.AddInParameter(command, "discountType", DbType.String);
            else db.AddInParameter(command, "discountType", DbType.String, contract.DiscountType);	
            if (contract.TaxRateCode == null) db.AddInParameter(command, "taxRateCode", DbType.String);
            else db.AddInParameter(command, "taxRateCode", DbType.String, contract.TaxRateCode);	
            // Nothing here executes the command or opens a connection; the returned command holds
            // only the procedure name and its parameters.
            return command;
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
            // Each parameter name the update command adds has a case here, and matching is an
            // exact, case-sensitive string comparison. Example: a procedure error message
            // beginning 'gST:' splits into 'gST', which maps to 'GST'; the strings 'GST' or 'gst'
            // would fall to the default case.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "clientID":
                    return "ClientID";
                case "clientAddressID":
                    return "ClientAddressID";
                // contractID maps to ContractID as well, so a validation error raised against the
                // identity parameter is reported on that property.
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
                    return "PaymentTerms";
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
                    // An unmatched name throws ArgumentException with the resource text as message
                    // and the unmatched name as paramName; inside HandleSqlException this
                    // exception propagates in place of the RepositoryValidationException that was
                    // being built.
                    throw new ArgumentException(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
