/*
 * Turns the row the reader currently points at into a new InvoiceDetail. Construct never advances
 * the reader, so the caller moves it onto a row and calls Construct once for each row. Each column
 * is found by name, skipped when it holds database null, and otherwise read with a getter of one
 * fixed type. A null column leaves its property at the value a new InvoiceDetail starts with. This
 * is a narrower column set than the other InvoiceDetail factories: it has no RCount, audit,
 * storage or integration fields.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
   /// <summary>    
    /// This factory will wrap the query results in an instance of member type   
    /// </summary>
    internal sealed class GetGroupedInvoicesByInvoiceIDFactory : IDomainObjectFactory<InvoiceDetail>
    {
        /// <summary>
        /// This method constructs statement    
        /// </summary>
        /// <param name="reader">The idatareader are used to store the reads use the data access layer </param>
        /// <returns> This returns the search results. </returns>
        public InvoiceDetail Construct(IDataReader reader)
        {
            // create instance of invoiceDetail

            InvoiceDetail invoiceDetailsearchResult = new InvoiceDetail();

            // Ordinals are looked up by name on every call, so the column order of the result set
            // does not matter. Each named column must still be present, or GetOrdinal throws and
            // no object is returned.
            int invoiceDetailIDIndex = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(invoiceDetailIDIndex))
            {
                invoiceDetailsearchResult.InvoiceID = reader.GetInt32(invoiceDetailIDIndex);
            }

            int costDesc = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(costDesc))
            {
                invoiceDetailsearchResult.CostCode = reader.GetString(costDesc);
            }

            int jobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobID))
            {
                // JobID is the only identifier read with GetInt64, so its column must hold a
                // 64-bit integer, while InvoiceID, CostItemUnitID and the other IDs are read as
                // 32-bit.
                invoiceDetailsearchResult.JobID = reader.GetInt64(jobID);
            }

            int costDescre = reader.GetOrdinal("CostDesc");
            if (!reader.IsDBNull(costDescre))
            {
                invoiceDetailsearchResult.CostDesc = reader.GetString(costDescre);
            }

            int costItemUnitID = reader.GetOrdinal("CostItemUnitID");
            if (!reader.IsDBNull(costItemUnitID))
            {
                invoiceDetailsearchResult.CostItemUnitID = reader.GetInt32(costItemUnitID);
            }

            int costAmount = reader.GetOrdinal("CostAmount");
            if (!reader.IsDBNull(costAmount))
            {
                // CostAmount, UnitNum and SubTotal are copied as given. No total is worked out
                // here, so SubTotal is whatever the row supplies, not CostAmount multiplied by
                // UnitNum.
                invoiceDetailsearchResult.CostAmount = reader.GetDecimal(costAmount);
            }
            int unitNum = reader.GetOrdinal("UnitNum");
            if (!reader.IsDBNull(unitNum))
            {
                invoiceDetailsearchResult.UnitNum = reader.GetDecimal(unitNum);
            }

            int subTotal = reader.GetOrdinal("SubTotal");
            if (!reader.IsDBNull(subTotal))
            {
                invoiceDetailsearchResult.SubTotal = reader.GetDecimal(subTotal);
            }
            int gST = reader.GetOrdinal("GST");
            if (!reader.IsDBNull(gST))
            {
                // GST is read as a 32-bit integer, so its column must hold an integer rather than
                // a decimal amount.
                invoiceDetailsearchResult.GST = reader.GetInt32(gST);
            }
            int active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(active))
            {
                // Active is set only when the column is not null, so a null keeps the starting
                // value of a new InvoiceDetail instead of turning into false.
                bool dbValue = reader.GetBoolean(active);
                invoiceDetailsearchResult.Active = dbValue;
            }

            int invoicedetailID = reader.GetOrdinal("InvoiceDetailID");
            if (!reader.IsDBNull(invoicedetailID))
            {
                invoiceDetailsearchResult.InvoiceDetailID = reader.GetInt32(invoicedetailID);
            }
            int discount = reader.GetOrdinal("Discount");
            if (!reader.IsDBNull(discount))
            {
                invoiceDetailsearchResult.Discount = reader.GetDecimal(discount);
            }

            // DiscountType stays raw text. Nothing here applies Discount or DiscountValue to
            // SubTotal.
            int discounttype = reader.GetOrdinal("DiscountType");
            if (!reader.IsDBNull(discounttype))
            {
                invoiceDetailsearchResult.DiscountType = reader.GetString(discounttype);
            }
            int discountvalue = reader.GetOrdinal("DiscountValue");
            if (!reader.IsDBNull(discountvalue))
            {
                invoiceDetailsearchResult.DiscountValue = reader.GetDecimal(discountvalue);
            }
            int taxrateCode = reader.GetOrdinal("TaxRateCode");
            if (!reader.IsDBNull(taxrateCode))
            {
                invoiceDetailsearchResult.TaxRateCode = reader.GetString(taxrateCode);
            }
            int translatedDesc = reader.GetOrdinal("TranslatedDesc");
            if (!reader.IsDBNull(translatedDesc))
            {
                invoiceDetailsearchResult.TranslatedDesc = reader.GetString(translatedDesc);
            }
            int languageID = reader.GetOrdinal("LanguageID");
            if (!reader.IsDBNull(languageID))
            {
                invoiceDetailsearchResult.LanguageID = reader.GetInt32(languageID);
            }
            // A separate object is built on every call, so a caller can keep it after the reader
            // moves on.
            return invoiceDetailsearchResult;
        }
    }

}
