/*
 * Builds a new InvoiceConfig from the current row of a data reader by copying sixteen named
 * columns into properties of the same name. For each column it looks up the position by name and
 * checks for database null. Only then does it read the value with a getter that matches the
 * column's expected type. A null column leaves its property at whatever value a new InvoiceConfig
 * starts with. The reader is never advanced here, so the caller must already have moved it onto a
 * row.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
	using System.Data;
	
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetAllFromInvoiceConfigFactory : IDomainObjectFactory<InvoiceConfig> {
        
        /// <summary>
        /// Each call returns a separate object and nothing is kept between calls, so calling it
        /// once after each Read gives one independent entity per row.
        /// </summary>
        public InvoiceConfig Construct(IDataReader reader) {
            InvoiceConfig invoiceConfig = new InvoiceConfig();
            int indexOrdinal;
			
            // Columns are found by name, so their order in the result set does not matter. Every
            // name used here must still be present, or GetOrdinal fails before the null check
            // runs.
            indexOrdinal = reader.GetOrdinal("RCount");
            // The null test has to come before the read, because a typed getter such as GetInt32
            // throws on a database null instead of returning a default.
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.RCount = reader.GetInt32(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("AccountNum");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.AccountNum = reader.GetString(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("BankName");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.BankName = reader.GetString(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("BSBNum");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.BSBNum = reader.GetString(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.CreatedBy = reader.GetString(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.CreatedOn = reader.GetDateTime(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("EFTPaymentTo");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.EFTPaymentTo = reader.GetString(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.EndDate = reader.GetDateTime(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("FaxNumber");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.FaxNumber = reader.GetString(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("InvoiceConfigID");
            // The key column gets the same null handling as the others, so a null ID leaves the
            // identifier unset instead of raising an error.
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.InvoiceConfigID = reader.GetInt32(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.LastUpdatedBy = reader.GetString(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexOrdinal) && !reader.IsDBNull(indexOrdinal))
                invoiceConfig.LastUpdatedOn = reader.GetDateTime(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.LocationID = reader.GetInt32(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("PhoneNumber");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.PhoneNumber = reader.GetString(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("StartDate");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.StartDate = reader.GetDateTime(indexOrdinal);
            indexOrdinal = reader.GetOrdinal("StorageDaysAllowance");
            if (!reader.IsDBNull(indexOrdinal))
                invoiceConfig.StorageDaysAllowance = reader.GetInt32(indexOrdinal);
            // The object is returned even when every column was null, in which case every property
            // keeps its starting value.
            return invoiceConfig;
        }

    }
}
