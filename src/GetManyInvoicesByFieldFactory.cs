/*
 * Builds one Invoice from the current row of an IDataReader for a lookup that returns many
 * invoices. It follows the same column-by-column pattern: find by name, skip if null, otherwise
 * read with a typed getter. It reads the same columns as the basic search mapping, plus
 * ApprovedBy, ApprovedOn, FinalisedBy and FinalisedOn. It reads no target currency columns. The
 * caller keeps control of Read and of the reader's lifetime.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary> 
	/// Summary description for GetManyInvoicesByFieldFactory. 
	/// </summary> 
	internal class GetManyInvoicesByFieldFactory : IDomainObjectFactory<Invoice>
	{
		/// <summary>
		/// Maps a single already-positioned row and does not call Read. Every column named here,
		/// including the four approval and finalisation columns, must be in the result set, or
		/// GetOrdinal throws before any Invoice is returned.
		/// </summary>
		public Invoice Construct(IDataReader reader)
		{
			// A new Invoice for each row, so each result is independent of earlier rows.
			Invoice obj = new Invoice();
			int index;

			/*   RCount   */
			index = reader.GetOrdinal("RCount");
			// The IsDBNull check comes first because the typed getters throw on a database null.
			// The getters also do not convert, so column types must match them.
			if (!reader.IsDBNull(index))
				obj.RCount = reader.GetInt32(index);

			/*   Active   */
			index = reader.GetOrdinal("Active");
			// GetBoolean needs a boolean column such as SQL bit.
			if (!reader.IsDBNull(index))
				obj.Active = reader.GetBoolean(index);

			/*   ClientID   */
			index = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(index))
				obj.ClientID = reader.GetInt32(index);

			/*   CreatedBy   */
			index = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(index))
				obj.CreatedBy = reader.GetString(index);

			/*   CreatedOn   */
			index = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(index))
				obj.CreatedOn = reader.GetDateTime(index);

			/*   CurrencyType   */
			index = reader.GetOrdinal("CurrencyType");
			if (!reader.IsDBNull(index))
				obj.CurrencyType = reader.GetString(index);

			/*   InvoiceConfigID   */
			index = reader.GetOrdinal("InvoiceConfigID");
			if (!reader.IsDBNull(index))
				obj.InvoiceConfigID = reader.GetInt32(index);

			/*   InvoiceDate   */
			index = reader.GetOrdinal("InvoiceDate");
			if (!reader.IsDBNull(index))
				obj.InvoiceDate = reader.GetDateTime(index);

			/*   InvoiceFileName   */
			index = reader.GetOrdinal("InvoiceFileName");
			if (!reader.IsDBNull(index))
				obj.InvoiceFileName = reader.GetString(index);

			/*   InvoiceFilePath   */
			index = reader.GetOrdinal("InvoiceFilePath");
			if (!reader.IsDBNull(index))
				obj.InvoiceFilePath = reader.GetString(index);

			/*   InvoiceID   */
			index = reader.GetOrdinal("InvoiceID");
			if (!reader.IsDBNull(index))
				obj.InvoiceID = reader.GetInt32(index);

			/*   InvoiceNumber   */
			index = reader.GetOrdinal("InvoiceNumber");
			// InvoiceNumber uses GetInt64, so its column must hold a 64-bit integer. An int column
			// would throw.
			if (!reader.IsDBNull(index))
				obj.InvoiceNumber = reader.GetInt64(index);

			/*   InvoiceStatus   */
			index = reader.GetOrdinal("InvoiceStatus");
			if (!reader.IsDBNull(index))
				obj.InvoiceStatus = reader.GetInt32(index);

			/*   InvoiceType   */
			index = reader.GetOrdinal("InvoiceType");
			if (!reader.IsDBNull(index))
				obj.InvoiceType = reader.GetString(index);

			/*   LastUpdatedBy   */
			index = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(index))
				obj.LastUpdatedBy = reader.GetString(index);

			/*   LastUpdatedOn   */
			index = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(index))
				obj.LastUpdatedOn = reader.GetDateTime(index);

			/*   LocationID   */
			index = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(index))
				obj.LocationID = reader.GetInt32(index);

			/*   MergeDate   */
			index = reader.GetOrdinal("MergeDate");
			if (!reader.IsDBNull(index))
				obj.MergeDate = reader.GetDateTime(index);

			/*   MergeInvoiceFileName   */
			index = reader.GetOrdinal("MergeInvoiceFileName");
			if (!reader.IsDBNull(index))
				obj.MergeInvoiceFileName = reader.GetString(index);

			/*   MergeInvoiceFilePath   */
			index = reader.GetOrdinal("MergeInvoiceFilePath");
			if (!reader.IsDBNull(index))
				obj.MergeInvoiceFilePath = reader.GetString(index);

			/*   MergeInvoiceNumber   */
			index = reader.GetOrdinal("MergeInvoiceNumber");
			if (!reader.IsDBNull(index))
				obj.MergeInvoiceNumber = reader.GetInt64(index);

			/*   MergeStatus   */
			index = reader.GetOrdinal("MergeStatus");
			if (!reader.IsDBNull(index))
				obj.MergeStatus = reader.GetInt32(index);

			/*   StorageCutOffDate   */
			index = reader.GetOrdinal("StorageCutOffDate");
			if (!reader.IsDBNull(index))
				obj.StorageCutOffDate = reader.GetDateTime(index);

			/*   TotalAmount   */
			index = reader.GetOrdinal("TotalAmount");
			// TotalAmount and the other amounts are read as decimal, so their columns must be
			// decimal or money types.
			if (!reader.IsDBNull(index))
				obj.TotalAmount = reader.GetDecimal(index);

			/*   ParentJobID   */
			index = reader.GetOrdinal("ParentJobID");
			if (!reader.IsDBNull(index))
				obj.ParentJobID = reader.GetInt64(index);

			/*   Flags   */
			index = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(index))
				obj.Flags = reader.GetInt32(index);

			/*   Address   */
			index = reader.GetOrdinal("Address");
			if (!reader.IsDBNull(index))
				obj.Address = reader.GetString(index);

			/*   SiteName   */
			index = reader.GetOrdinal("SiteName");
			if (!reader.IsDBNull(index))
				obj.SiteName = reader.GetString(index);

			/*   InvoiceHeader   */
			index = reader.GetOrdinal("InvoiceHeader");
			if (!reader.IsDBNull(index))
				obj.InvoiceHeader = reader.GetString(index);

			/*   GrossAmount   */
			index = reader.GetOrdinal("GrossAmount");
			if (!reader.IsDBNull(index))
				obj.GrossAmount = reader.GetDecimal(index);

			/*   GSTAmount   */
			index = reader.GetOrdinal("GSTAmount");
			if (!reader.IsDBNull(index))
				obj.GSTAmount = reader.GetDecimal(index);

			/*   ExportedToZIGG   */
			index = reader.GetOrdinal("ExportedToZIGG");
			// GetInt16 needs a 16-bit column such as smallint. Wider integer columns throw instead
			// of narrowing.
			if (!reader.IsDBNull(index))
				obj.ExportedToZIGG = reader.GetInt16(index);

			/*   ExportedToZIGGOn   */
			index = reader.GetOrdinal("ExportedToZIGGOn");
			if (!reader.IsDBNull(index))
				obj.ExportedToZIGGOn = reader.GetDateTime(index);

			/*   InvoiceGroupID   */
			index = reader.GetOrdinal("InvoiceGroupID");
			if (!reader.IsDBNull(index))
				obj.InvoiceGroupID = reader.GetInt32(index);

			/*   Discount   */
			index = reader.GetOrdinal("Discount");
			if (!reader.IsDBNull(index))
				obj.Discount = reader.GetDecimal(index);

			/*   DiscountType   */
			index = reader.GetOrdinal("DiscountType");
			if (!reader.IsDBNull(index))
				obj.DiscountType = reader.GetString(index);

			/*   DiscountValue   */
			index = reader.GetOrdinal("DiscountValue");
			if (!reader.IsDBNull(index))
				obj.DiscountValue = reader.GetDecimal(index);

			/*   GST   */
			index = reader.GetOrdinal("GST");
			if (!reader.IsDBNull(index))
				obj.GST = reader.GetInt32(index);

			/*   InvoiceDueDate   */
			index = reader.GetOrdinal("InvoiceDueDate");
			if (!reader.IsDBNull(index))
				obj.InvoiceDueDate = reader.GetDateTime(index);

			/*   TaxRateCode   */
			index = reader.GetOrdinal("TaxRateCode");
			if (!reader.IsDBNull(index))
				obj.TaxRateCode = reader.GetString(index);

			/*   PaymentTerms   */
			index = reader.GetOrdinal("PaymentTerms");
			if (!reader.IsDBNull(index))
				obj.PaymentTerms = reader.GetString(index);

			/*   ApprovedBy   */
			index = reader.GetOrdinal("ApprovedBy");
			// ApprovedBy and FinalisedBy are read as strings, and ApprovedOn and FinalisedOn as
			// DateTime. The search mappings do not set these four properties.
			if (!reader.IsDBNull(index))
				obj.ApprovedBy = reader.GetString(index);

			/*   ApprovedOn   */
			index = reader.GetOrdinal("ApprovedOn");
			if (!reader.IsDBNull(index))
				obj.ApprovedOn = reader.GetDateTime(index);

			/*   FinalisedBy   */
			index = reader.GetOrdinal("FinalisedBy");
			if (!reader.IsDBNull(index))
				obj.FinalisedBy = reader.GetString(index);

			/*   FinalisedOn   */
			index = reader.GetOrdinal("FinalisedOn");
			// As with the other dates, a null FinalisedOn leaves the property at its default
			// value.
			if (!reader.IsDBNull(index))
				obj.FinalisedOn = reader.GetDateTime(index);

			// Properties for null columns, and the target currency properties this mapping never
			// reads, keep the Invoice defaults.
			return obj;
		}
	}
}
