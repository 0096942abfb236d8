/*
 * Builds one Invoice from the current row of an IDataReader for the basic invoice search result.
 * It uses the same pattern as the extended search mapping: find each column by name, skip it if it
 * is null, otherwise read it with a typed getter. It stops after PaymentTerms and reads no target
 * currency columns, so those properties keep their defaults. The caller positions the reader on a
 * row and owns it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary> 
	/// Summary description for GetInvoiceSearchFactory. 
	/// </summary> 
	internal class GetInvoiceSearchFactory : IDomainObjectFactory<Invoice>
	{
		/// <summary>
		/// Does not advance the reader, so it must be called once per row after a successful Read.
		/// A missing column name makes GetOrdinal throw, and the whole row fails rather than being
		/// partly filled.
		/// </summary>
		public Invoice Construct(IDataReader reader)
		{
			// A new Invoice for each row, so values from earlier rows cannot leak into it.
			Invoice obj = new Invoice();
			int index;

			/*   RCount   */
			index = reader.GetOrdinal("RCount");
			// Nulls are filtered first because typed getters throw on a database null. Each getter
			// must also match the column's stored type exactly, since no conversion is done.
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
			// InvoiceNumber and MergeInvoiceNumber are read as 64-bit integers, so their columns
			// must be bigint-sized and not int.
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
			// Amounts such as TotalAmount use GetDecimal, which preserves exact currency values.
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
			// GSTAmount is a decimal amount, separate from the integer GST column read further
			// down.
			if (!reader.IsDBNull(index))
				obj.GSTAmount = reader.GetDecimal(index);

			/*   ExportedToZIGG   */
			index = reader.GetOrdinal("ExportedToZIGG");
			// GetInt16 needs a 16-bit column; an int column here throws InvalidCastException.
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
			// GST is read with GetInt32, so its column must be a 32-bit integer.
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
			// PaymentTerms is the last column this mapping reads. Any extra columns the result set
			// returns are ignored.
			if (!reader.IsDBNull(index))
				obj.PaymentTerms = reader.GetString(index);

			// Null columns leave their properties at the Invoice defaults, as do the target
			// currency properties, which this mapping never sets.
			return obj;
		}
	}
}
