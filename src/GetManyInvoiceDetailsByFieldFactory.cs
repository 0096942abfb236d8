/*
 * Turns the current row of an already positioned data reader into a new InvoiceDetail entity.
 * Construct never calls Read, so the caller moves the reader forward and keeps ownership of it,
 * and the factory holds no state between rows. For each column, Construct looks up the ordinal by
 * name, checks for DBNull, and only then calls the typed getter and assigns the matching property.
 * A column that is null leaves its property at whatever value the InvoiceDetail constructor gave
 * it.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This is the factory class which will create an instance of persistent entity InvoiceDetail.
	/// </summary>
	/// <remarks>
	/// The constructed entity will be automatically initialized with the values
	/// which are not DBNull from database.
	/// </remarks>
	internal class GetManyInvoiceDetailsByFieldFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.InvoiceDetail>
	{
		/// <summary>
		/// Instantiates an instance of "InvoiceDetail" type and initialize the useful
		/// properties with values in the given <paramref name="reader">data reader</paramref>.
		/// </summary>
		/// <param name="reader">
		/// The <see cref="IDataReader"/> for reading data which has been read from database.
		/// </param>
		/// <returns>
		/// A new initialized instance of type "InvoiceDetail".
		/// </returns>
		public BraveNor.LIMS.DAL.BusinessEntities.InvoiceDetail Construct(IDataReader reader)
		{
			// A fresh entity is made on each call, so rows never share an instance, and any
			// property whose column is null keeps the default set here.
			BraveNor.LIMS.DAL.BusinessEntities.InvoiceDetail invoiceDetail = new BraveNor.LIMS.DAL.BusinessEntities.InvoiceDetail();

			// Ordinals are found by column name rather than by fixed position, so the result set
			// may return the columns in any order. However, every name used below must be present,
			// or GetOrdinal fails before any entity is returned.
			int indexOfRCount = reader.GetOrdinal("RCount");

			// A typed getter such as GetInt32 cannot read a DBNull, so each read is guarded. For a
			// null RCount, the property is simply not assigned.
			if (!reader.IsDBNull(indexOfRCount))
			{
				invoiceDetail.RCount = reader.GetInt32(indexOfRCount);
			}

			int indexOfActive = reader.GetOrdinal("Active");

			if (!reader.IsDBNull(indexOfActive))
			{
				// Each typed getter has to match the type the provider returns for the column.
				// Active is read as a boolean, so changing that column's type means changing this
				// call as well.
				invoiceDetail.Active = reader.GetBoolean(indexOfActive);
			}

			int indexOfContractDetailID = reader.GetOrdinal("ContractDetailID");

			if (!reader.IsDBNull(indexOfContractDetailID))
			{
				// ContractDetailID is read as an int, and when the column is null the property is
				// left unassigned rather than set to 0.
				if (!reader.IsDBNull(indexOfContractDetailID)) invoiceDetail.ContractDetailID = reader.GetInt32(indexOfContractDetailID);
			}

			int indexOfCostAmount = reader.GetOrdinal("CostAmount");

			if (!reader.IsDBNull(indexOfCostAmount))
			{
				// Amount columns such as CostAmount, SubTotal, Discount and DiscountValue are read
				// with GetDecimal, so a value like 12.50 keeps its exact decimal digits instead of
				// passing through a floating-point type.
				invoiceDetail.CostAmount = reader.GetDecimal(indexOfCostAmount);
			}

			int indexOfCostCode = reader.GetOrdinal("CostCode");

			if (!reader.IsDBNull(indexOfCostCode))
			{
				invoiceDetail.CostCode = reader.GetString(indexOfCostCode);
			}

			int indexOfCostDesc = reader.GetOrdinal("CostDesc");

			if (!reader.IsDBNull(indexOfCostDesc))
			{
				invoiceDetail.CostDesc = reader.GetString(indexOfCostDesc);
			}

			int indexOfCostItemUnitID = reader.GetOrdinal("CostItemUnitID");

			if (!reader.IsDBNull(indexOfCostItemUnitID))
			{
				invoiceDetail.CostItemUnitID = reader.GetInt32(indexOfCostItemUnitID);
			}

			int indexOfCreatedBy = reader.GetOrdinal("CreatedBy");

			if (!reader.IsDBNull(indexOfCreatedBy))
			{
				invoiceDetail.CreatedBy = reader.GetString(indexOfCreatedBy);
			}

			int indexOfCreatedOn = reader.GetOrdinal("CreatedOn");

			if (!reader.IsDBNull(indexOfCreatedOn))
			{
				// CreatedOn is read with GetDateTime, and LastUpdatedOn and IntegratedOn below
				// follow the same guarded pattern.
				if (!reader.IsDBNull(indexOfCreatedOn)) invoiceDetail.CreatedOn = reader.GetDateTime(indexOfCreatedOn);
			}

			int indexOfInvoiceDetailID = reader.GetOrdinal("InvoiceDetailID");

			if (!reader.IsDBNull(indexOfInvoiceDetailID))
			{
				invoiceDetail.InvoiceDetailID = reader.GetInt32(indexOfInvoiceDetailID);
			}

			int indexOfInvoiceID = reader.GetOrdinal("InvoiceID");

			if (!reader.IsDBNull(indexOfInvoiceID))
			{
				invoiceDetail.InvoiceID = reader.GetInt32(indexOfInvoiceID);
			}

			int indexOfJobID = reader.GetOrdinal("JobID");

			if (!reader.IsDBNull(indexOfJobID))
			{
				// JobID is the only value here read with GetInt64, which matches the Int64
				// parameter the insert factory sends, so its column must hold a 64-bit integer.
				if (!reader.IsDBNull(indexOfJobID)) invoiceDetail.JobID = reader.GetInt64(indexOfJobID);
			}

			int indexOfLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(indexOfLastUpdatedBy))
			{
				invoiceDetail.LastUpdatedBy = reader.GetString(indexOfLastUpdatedBy);
			}

			int indexOfLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(indexOfLastUpdatedOn))
			{
				if (!reader.IsDBNull(indexOfLastUpdatedOn)) invoiceDetail.LastUpdatedOn = reader.GetDateTime(indexOfLastUpdatedOn);
			}

			int indexOfSubTotal = reader.GetOrdinal("SubTotal");

			if (!reader.IsDBNull(indexOfSubTotal))
			{
				invoiceDetail.SubTotal = reader.GetDecimal(indexOfSubTotal);
			}

			int indexOfUnitNum = reader.GetOrdinal("UnitNum");

			if (!reader.IsDBNull(indexOfUnitNum))
			{
				invoiceDetail.UnitNum = reader.GetDecimal(indexOfUnitNum);
			}

			int indexOfGST = reader.GetOrdinal("GST");

			if (!reader.IsDBNull(indexOfGST))
			{
				// GST is read as an int rather than a decimal, and the insert factory also sends
				// it as Int32, so the two must change together.
				if (!reader.IsDBNull(indexOfGST)) invoiceDetail.GST = reader.GetInt32(indexOfGST);
			}

			int indexOfStorageMaterialTypeID = reader.GetOrdinal("StorageMaterialTypeID");

			if (!reader.IsDBNull(indexOfStorageMaterialTypeID))
			{
				if (!reader.IsDBNull(indexOfStorageMaterialTypeID)) invoiceDetail.StorageMaterialTypeID = reader.GetInt32(indexOfStorageMaterialTypeID);
			}

			int indexOfStorageActionID = reader.GetOrdinal("StorageActionID");

			if (!reader.IsDBNull(indexOfStorageActionID))
			{
				if (!reader.IsDBNull(indexOfStorageActionID)) invoiceDetail.StorageActionID = reader.GetInt32(indexOfStorageActionID);
			}

			int indexOfStorageDaysBillable = reader.GetOrdinal("StorageDaysBillable");

			if (!reader.IsDBNull(indexOfStorageDaysBillable))
			{
				if (!reader.IsDBNull(indexOfStorageDaysBillable)) invoiceDetail.StorageDaysBillable = reader.GetInt32(indexOfStorageDaysBillable);
			}

			int indexOfStorageDaysHeld = reader.GetOrdinal("StorageDaysHeld");

			if (!reader.IsDBNull(indexOfStorageDaysHeld))
			{
				if (!reader.IsDBNull(indexOfStorageDaysHeld)) invoiceDetail.StorageDaysHeld = reader.GetInt32(indexOfStorageDaysHeld);
			}

			int indexOfStorageSampleCount = reader.GetOrdinal("StorageSampleCount");

			if (!reader.IsDBNull(indexOfStorageSampleCount))
			{
				if (!reader.IsDBNull(indexOfStorageSampleCount)) invoiceDetail.StorageSampleCount = reader.GetInt32(indexOfStorageSampleCount);
			}

			int indexOfStorageFlag = reader.GetOrdinal("StorageFlag");

			if (!reader.IsDBNull(indexOfStorageFlag))
			{
				// StorageFlag is null-guarded on this read side, while the insert factory sends it
				// without any HasValue check.
				if (!reader.IsDBNull(indexOfStorageFlag)) invoiceDetail.StorageFlag = reader.GetInt32(indexOfStorageFlag);
			}

			int indexOfJobStorageRegimeID = reader.GetOrdinal("JobStorageRegimeID");

			if (!reader.IsDBNull(indexOfJobStorageRegimeID))
			{
				if (!reader.IsDBNull(indexOfJobStorageRegimeID)) invoiceDetail.JobStorageRegimeID = reader.GetInt32(indexOfJobStorageRegimeID);
			}

			int indexOfNoOfUnits = reader.GetOrdinal("NoOfUnits");

			if (!reader.IsDBNull(indexOfNoOfUnits))
			{
				if (!reader.IsDBNull(indexOfNoOfUnits)) invoiceDetail.NoOfUnits = reader.GetInt32(indexOfNoOfUnits);
			}

			int indexOfDiscount = reader.GetOrdinal("Discount");

			if (!reader.IsDBNull(indexOfDiscount))
			{
				invoiceDetail.Discount = reader.GetDecimal(indexOfDiscount);
			}

			int indexOfDiscountType = reader.GetOrdinal("DiscountType");

			if (!reader.IsDBNull(indexOfDiscountType))
			{
				invoiceDetail.DiscountType = reader.GetString(indexOfDiscountType);
			}

			int indexOfDiscountValue = reader.GetOrdinal("DiscountValue");

			if (!reader.IsDBNull(indexOfDiscountValue))
			{
				invoiceDetail.DiscountValue = reader.GetDecimal(indexOfDiscountValue);
			}

			int indexOfBusinessUnitName = reader.GetOrdinal("BusinessUnitName");

			if (!reader.IsDBNull(indexOfBusinessUnitName))
			{
				invoiceDetail.BusinessUnitName = reader.GetString(indexOfBusinessUnitName);
			}

			int indexOfBelongsTo = reader.GetOrdinal("BelongsTo");

			if (!reader.IsDBNull(indexOfBelongsTo))
			{
				invoiceDetail.BelongsTo = reader.GetString(indexOfBelongsTo);
			}

			int indexOfRecordID = reader.GetOrdinal("RecordID");

			if (!reader.IsDBNull(indexOfRecordID))
			{
				// RecordID is read as a string, and the insert factory sends it back as
				// DbType.String.
				invoiceDetail.RecordID = reader.GetString(indexOfRecordID);
			}

			int indexOfTaxRateCode = reader.GetOrdinal("TaxRateCode");

			if (!reader.IsDBNull(indexOfTaxRateCode))
			{
				invoiceDetail.TaxRateCode = reader.GetString(indexOfTaxRateCode);
			}

			int indexOfFlexItemNumber = reader.GetOrdinal("FlexItemNumber");

			if (!reader.IsDBNull(indexOfFlexItemNumber))
			{
				invoiceDetail.FlexItemNumber = reader.GetString(indexOfFlexItemNumber);
			}

			int indexOfFlags = reader.GetOrdinal("Flags");

			if (!reader.IsDBNull(indexOfFlags))
			{
				invoiceDetail.Flags = reader.GetInt32(indexOfFlags);
			}

			int indexOfLineNumber = reader.GetOrdinal("LineNumber");

			if (!reader.IsDBNull(indexOfLineNumber))
			{
				// LineNumber is a decimal rather than an integer, so a value with a fractional
				// part is carried through unchanged.
				invoiceDetail.LineNumber = reader.GetDecimal(indexOfLineNumber);
			}

			int indexOfPercentComplete = reader.GetOrdinal("PercentComplete");

			if (!reader.IsDBNull(indexOfPercentComplete))
			{
				invoiceDetail.PercentComplete = reader.GetDecimal(indexOfPercentComplete);
			}

			int indexOfIntegratedOn = reader.GetOrdinal("IntegratedOn");

			if (!reader.IsDBNull(indexOfIntegratedOn))
			{
				if (!reader.IsDBNull(indexOfIntegratedOn)) invoiceDetail.IntegratedOn = reader.GetDateTime(indexOfIntegratedOn);
			}

			int indexOfIntegratedBy = reader.GetOrdinal("IntegratedBy");

			if (!reader.IsDBNull(indexOfIntegratedBy))
			{
				invoiceDetail.IntegratedBy = reader.GetString(indexOfIntegratedBy);
			}

			int indexOfTranslatedDesc = reader.GetOrdinal("TranslatedDesc");

			if (!reader.IsDBNull(indexOfTranslatedDesc))
			{
				invoiceDetail.TranslatedDesc = reader.GetString(indexOfTranslatedDesc);
			}

			int indexOfLanguageID = reader.GetOrdinal("LanguageID");

			if (!reader.IsDBNull(indexOfLanguageID))
			{
				if (!reader.IsDBNull(indexOfLanguageID)) invoiceDetail.LanguageID = reader.GetInt32(indexOfLanguageID);
			}

			// The entity is returned without validation, so a row with every column null yields an
			// entity holding only constructor defaults.
			return invoiceDetail;
		}
	}
}
