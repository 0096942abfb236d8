using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This factory construct an select not query to perform a Fetching from the database and checks that   
    /// the values being retrieved is within the defined parameters.   
    /// </summary>
    internal sealed class GetInvoiceDetailSearchSelectionFactory : ISelectionFactory<GetInvoiceDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// This method constructs the sql statement.  
        /// </summary>
        /// <param name="db"> This is the database that is being queried. </param>
        /// <param name="domainObject"> This is the domain object for any query criteria, which is wrapped within its factory. </param>
        /// <returns> This returns the sql statement. </returns>
        public DbCommand ConstructSelectCommand(Database db, GetInvoiceDetailSearchIdentity domainObject)
        {

            // Every search field is always sent; fields left empty on the identity reach the
            // procedure as empty values, and the procedure decides how each acts as a filter.
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetInvoiceDetailSearch");
            db.AddInParameter(storedProcCommand, "invoiceDetailID", System.Data.DbType.Int32, domainObject.InvoiceDetailID);
            db.AddInParameter(storedProcCommand, "invoiceID", System.Data.DbType.Int32, domainObject.InvoiceID);
            db.AddInParameter(storedProcCommand, "costCode", System.Data.DbType.String, domainObject.CostCode);
            db.AddInParameter(storedProcCommand, "costDesc", System.Data.DbType.String, domainObject.CostDesc);
            // CostAmount and SubTotal are passed as decimals and must fit the procedure's decimal
            // precision.
            db.AddInParameter(storedProcCommand, "costAmount", System.Data.DbType.Decimal, domainObject.CostAmount);
            db.AddInParameter(storedProcCommand, "costItemUnitID", System.Data.DbType.Int32, domainObject.CostItemUnitID);
            db.AddInParameter(storedProcCommand, "subTotal", System.Data.DbType.Decimal, domainObject.SubTotal);
            // JobID goes as Int64, while the other identifiers are Int32.
            db.AddInParameter(storedProcCommand, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            db.AddInParameter(storedProcCommand, "contractDetailID", System.Data.DbType.Int32, domainObject.ContractDetailID);
            // Active is passed as a boolean filter alongside the others.
            db.AddInParameter(storedProcCommand, "active", System.Data.DbType.Boolean, domainObject.Active);


            return storedProcCommand;
        }

        /// <summary>
        /// This method maps the database parameter to the business property.  
        /// </summary>
        /// <param name="dbParameter"> This is the db parameter object. </param>
        /// <returns> This returns a string by indicating which method to consider. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each name added above maps to its identity property; the names are case-sensitive
            // and any unlisted one throws.
            switch (dbParameter)
            {
                case "invoiceDetailID":
                    return "InvoiceDetailID";
                case "invoiceID":
                    return "InvoiceID";
                case "costCode":
                    return "CostCode";
                case "costDesc":
                    return "CostDesc";
                case "costAmount":
                    return "CostAmount";
                case "costItemUnitID":
                    return "CostItemUnitID";
                case "subTotal":
                    return "SubTotal";
                case "jobID":
                    return "JobID";
                case "contractDetailID":
                    return "ContractDetailID";
                case "active":
                    return "Active";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }
        }
    }
}
