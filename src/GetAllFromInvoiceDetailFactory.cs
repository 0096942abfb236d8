namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// <para>
	/// Provides an implementation of the constructing of a domain object from a data store specific structure
	/// that is required to get all records from the data store specific structure for <see cref="InvoiceDetail"/>.
	/// </para>
	/// </summary>
	/// <remarks>
	/// <para>
	/// The DORNEVIO data access layer generator was used to autogenerate code for this class. Please refer to
	/// the class documentation for the <see cref="RepositoryGenerator"/> class to get details of the
	/// code generator default strategy that was employed to produce the code given below.
	/// </para>
	/// </remarks>
	internal class GetAllFromInvoiceDetailFactory : IDomainObjectFactory<InvoiceDetail>
	{
		/// <summary>
		/// <para>
		/// Constructs an <see cref="InvoiceDetail"/> business entity by specifying a <paramref name="reader"/> object.
		/// </para>
		/// </summary>
		/// <param name="reader">A data reader object that provides data for construction of an
		/// <see cref="InvoiceDetail"/> business entity instance.</param>
		/// <returns>
		/// <para>
		/// An <see cref="InvoiceDetail"/> business entity instance.
		/// </para>
		/// </returns>
		[System.CodeDom.Compiler.GeneratedCode("DORNEVIO", "1.2")]
		public InvoiceDetail Construct(IDataReader reader)
		{
			InvoiceDetail invoiceDetail = new InvoiceDetail();
			int RCountIndex = reader.GetOrdinal("RCount");
			if(!reader.IsDBNull(RCountIndex))
			{
				invoiceDetail.RCount = reader.GetInt32(RCountIndex);
			}
			int ActiveIndex = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ActiveIndex))
			{
				invoiceDetail.Active = reader.GetBoolean(ActiveIndex);
			}
			int ContractDetailIDIndex = reader.GetOrdinal("ContractDetailID");
			if(!reader.IsDBNull(ContractDetailIDIndex))
			{
				invoiceDetail.ContractDetailID = reader.GetInt32(ContractDetailIDIndex);

			}
			int CostAmountIndex = reader.GetOrdinal("CostAmount");
			if(!reader.IsDBNull(CostAmountIndex))
			{
				invoiceDetail.CostAmount = reader.GetDecimal(CostAmountIndex);
			}
			int CostCodeIndex = reader.GetOrdinal("CostCode");
			if(!reader.IsDBNull(CostCodeIndex))
			{
				invoiceDetail.CostCode = reader.GetString(CostCodeIndex);
			}
			int CostDescIndex = reader.GetOrdinal("CostDesc");
			if(!reader.IsDBNull(CostDescIndex))
			{
				invoiceDetail.CostDesc = reader.GetString(CostDescIndex);
			}
			int CostItemUnitIDIndex = reader.GetOrdinal("CostItemUnitID");
			if(!reader.IsDBNull(CostItemUnitIDIndex))
			{
				invoiceDetail.CostItemUnitID = reader.GetInt32(CostItemUnitIDIndex);
			}
			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(CreatedByIndex))
			{
				invoiceDetail.CreatedBy = reader.GetString(CreatedByIndex);
			}
			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(CreatedOnIndex))
			{
				invoiceDetail.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}
			int InvoiceDetailIDIndex = reader.GetOrdinal("InvoiceDetailID");
			if(!reader.IsDBNull(InvoiceDetailIDIndex))
			{
				invoiceDetail.InvoiceDetailID = reader.GetInt32(InvoiceDetailIDIndex);
			}
			int InvoiceIDIndex = reader.GetOrdinal("InvoiceID");
			if(!reader.IsDBNull(InvoiceIDIndex))
			{
				invoiceDetail.InvoiceID = reader.GetInt32(InvoiceIDIndex);
			}
			int JobIDIndex = reader.GetOrdinal("JobID");
			if(!reader.IsDBNull(JobIDIndex))
			{
				invoiceDetail.JobID = reader.GetInt64(JobIDIndex);
			}
			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(LastUpdatedByIndex))
			{
				invoiceDetail.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}
			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(LastUpdatedOnIndex))
			{
				invoiceDetail.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}
			int SubTotalIndex = reader.GetOrdinal("SubTotal");
			if(!reader.IsDBNull(SubTotalIndex))
			{
				invoiceDetail.SubTotal = reader.GetDecimal(SubTotalIndex);
			}
			int UnitNumIndex = reader.GetOrdinal("UnitNum");
			if(!reader.IsDBNull(UnitNumIndex))
			{
				invoiceDetail.UnitNum = reader.GetDecimal(UnitNumIndex);
			}
			int GSTIndex = reader.GetOrdinal("GST");
			if(!reader.IsDBNull(GSTIndex))
			{
				invoiceDetail.GST = reader.GetInt32(GSTIndex);
			}
			int StorageMaterialTypeIDIndex = reader.GetOrdinal("StorageMaterialTypeID");
			if(!reader.IsDBNull(StorageMaterialTypeIDIndex))
			{
				invoiceDetail.StorageMaterialTypeID = reader.GetInt32(StorageMaterialTypeIDIndex);
			}
			int StorageActionIDIndex = reader.GetOrdinal("StorageActionID");
			if(!reader.IsDBNull(StorageActionIDIndex))
			{
				invoiceDetail.StorageActionID = reader.GetInt32(StorageActionIDIndex);
			}
			int StorageDaysBillableIndex = reader.GetOrdinal("StorageDaysBillable");
			if(!reader.IsDBNull(StorageDaysBillableIndex))
			{
				invoiceDetail.StorageDaysBillable = reader.GetInt32(StorageDaysBillableIndex);
			}
			int StorageDaysHeldIndex = reader.GetOrdinal("StorageDaysHeld");
			if(!reader.IsDBNull(StorageDaysHeldIndex))
			{
				invoiceDetail.StorageDaysHeld = reader.GetInt32(StorageDaysHeldIndex);
			}
			int StorageSampleCountIndex = reader.GetOrdinal("StorageSampleCount");
			if(!reader.IsDBNull(StorageSampleCountIndex))
			{
				invoiceDetail.StorageSampleCount = reader.GetInt32(StorageSampleCountIndex);
			}
			int StorageFlagIndex = reader.GetOrdinal("StorageFlag");
			if(!reader.IsDBNull(StorageFlagIndex))
			{
				invoiceDetail.StorageFlag = reader.GetInt32(StorageFlagIndex);
			}
			int JobStorageRegimeIDIndex = reader.GetOrdinal("JobStorageRegimeID");
			if(!reader.IsDBNull(JobStorageRegimeIDIndex))
			{
				invoiceDetail.JobStorageRegimeID = reader.GetInt32(JobStorageRegimeIDIndex);
			}
			int NoOfUnitsIndex = reader.GetOrdinal("NoOfUnits");
			if(!reader.IsDBNull(NoOfUnitsIndex))
			{
				invoiceDetail.NoOfUnits = reader.GetInt32(NoOfUnitsIndex);
			}
			int ExtraDataIndex = reader.GetOrdinal("ExtraData");
			if(!reader.IsDBNull(ExtraDataIndex))
			{
				invoiceDetail.ExtraData = reader.GetString(ExtraDataIndex);
			}
			int DiscountIndex = reader.GetOrdinal("Discount");
			if(!reader.IsDBNull(DiscountIndex))
			{
				invoiceDetail.Discount = reader.GetDecimal(DiscountIndex);
			}
			int DiscountTypeIndex = reader.GetOrdinal("DiscountType");
			if(!reader.IsDBNull(DiscountTypeIndex))
			{
				invoiceDetail.DiscountType = reader.GetString(DiscountTypeIndex);
			}
			int DiscountValueIndex = reader.GetOrdinal("DiscountValue");
			if(!reader.IsDBNull(DiscountValueIndex))
			{
				invoiceDetail.DiscountValue = reader.GetDecimal(DiscountValueIndex);
			}
			int BusinessUnitNameIndex = reader.GetOrdinal("BusinessUnitName");
			if(!reader.IsDBNull(BusinessUnitNameIndex))
			{
				invoiceDetail.BusinessUnitName = reader.GetString(BusinessUnitNameIndex);
			}
			int BelongsToIndex = reader.GetOrdinal("BelongsTo");
			if(!reader.IsDBNull(BelongsToIndex))
			{
				invoiceDetail.BelongsTo = reader.GetString(BelongsToIndex);
			}
			int RecordIDIndex = reader.GetOrdinal("RecordID");
			if(!reader.IsDBNull(RecordIDIndex))
			{
				invoiceDetail.RecordID = reader.GetString(RecordIDIndex);
			}
			int TaxRateCodeIndex = reader.GetOrdinal("TaxRateCode");
			if(!reader.IsDBNull(TaxRateCodeIndex))
			{
				invoiceDetail.TaxRateCode = reader.GetString(TaxRateCodeIndex);
			}
			int ClientSampleNoIndex = reader.GetOrdinal("ClientSampleNo");
			if(!reader.IsDBNull(ClientSampleNoIndex))
			{
				invoiceDetail.ClientSampleNo = reader.GetString(ClientSampleNoIndex);
			}
			int FlexItemNumberIndex = reader.GetOrdinal("FlexItemNumber");
			if(!reader.IsDBNull(FlexItemNumberIndex))
			{
				invoiceDetail.FlexItemNumber = reader.GetString(FlexItemNumberIndex);
			}
			int FlagsIndex = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(FlagsIndex))
			{
				invoiceDetail.Flags = reader.GetInt32(FlagsIndex);
			}
			int LineNumberIndex = reader.GetOrdinal("LineNumber");
			if(!reader.IsDBNull(LineNumberIndex))
			{
				invoiceDetail.LineNumber = reader.GetDecimal(LineNumberIndex);
			}
			int PercentCompleteIndex = reader.GetOrdinal("PercentComplete");
			if(!reader.IsDBNull(PercentCompleteIndex))
			{
				invoiceDetail.PercentComplete = reader.GetDecimal(PercentCompleteIndex);
			}
			int IntegratedOnIndex = reader.GetOrdinal("IntegratedOn");
			if(!reader.IsDBNull(IntegratedOnIndex))
			{
				invoiceDetail.IntegratedOn = reader.GetDateTime(IntegratedOnIndex);
			}
			int IntegratedByIndex = reader.GetOrdinal("IntegratedBy");
			if(!reader.IsDBNull(IntegratedByIndex))
			{
				invoiceDetail.IntegratedBy = reader.GetString(IntegratedByIndex);
			}
			int TranslatedDescIndex = reader.GetOrdinal("TranslatedDesc");
			if(!reader.IsDBNull(TranslatedDescIndex))
			{
				invoiceDetail.TranslatedDesc = reader.GetString(TranslatedDescIndex);
			}
			int LanguageIDIndex = reader.GetOrdinal("LanguageID");
			if(!reader.IsDBNull(LanguageIDIndex))
			{
				invoiceDetail.LanguageID = reader.GetInt32(LanguageIDIndex);
			}
			return invoiceDetail;
		}
	}
}
