/*
 * Builds one ContractInvoiceCalculation from each row returned by the repository's XML bulk-insert
 * call. It reads the same seven columns as the other factories by name, with a NULL check before
 * each typed getter. Because ContractInvoiceCalculationID is read from the row, each returned
 * entity carries the ID the result set reports for it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // There are NO DB-specific (e.g. MS SQL Server ...) calls in this class!!!

    internal class InsertManyContractInvoiceCalculationFactory
        : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation>
    {
		/// <summary>
		/// Reads the reader's current row without advancing it.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation Construct(System.Data.IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation contractInvoiceCalculation = new BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation();
            // A column missing from the result makes GetOrdinal throw.
            int contractInvoiceCalculationIDOrdinal = reader.GetOrdinal("ContractInvoiceCalculationID");
            // NULL columns are skipped because GetInt32 throws on SQL NULL; the property keeps its
            // initial value.
            if (!reader.IsDBNull(contractInvoiceCalculationIDOrdinal))
            {
                contractInvoiceCalculation.ContractInvoiceCalculationID = reader.GetInt32(contractInvoiceCalculationIDOrdinal);
            }
            int contractIDOrdinal = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(contractIDOrdinal))
            {
                contractInvoiceCalculation.ContractID = reader.GetInt32(contractIDOrdinal);
            }
            int workTypeIDOrdinal = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(workTypeIDOrdinal))
            {
                contractInvoiceCalculation.WorkTypeID = reader.GetInt32(workTypeIDOrdinal);
            }
            int costItemCategoryIDOrdinal = reader.GetOrdinal("CostItemCategoryID");
            if (!reader.IsDBNull(costItemCategoryIDOrdinal))
            {
                contractInvoiceCalculation.CostItemCategoryID = reader.GetInt32(costItemCategoryIDOrdinal);
            }
            int invoiceCalcConfigDetailIDOrdinal = reader.GetOrdinal("InvoiceCalcConfigDetailID");
            if (!reader.IsDBNull(invoiceCalcConfigDetailIDOrdinal))
            {
                contractInvoiceCalculation.InvoiceCalcConfigDetailID = reader.GetInt32(invoiceCalcConfigDetailIDOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                contractInvoiceCalculation.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                contractInvoiceCalculation.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            // Only the non-NULL columns have been applied to the returned entity.
            return contractInvoiceCalculation;
        }
    }
}
