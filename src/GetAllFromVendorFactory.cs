/*
 * Turns one row of a vendor result set into a Vendor object, looking each column up by name and
 * copying it only when it holds a value. Construct is implemented explicitly, so it can be called
 * only through IDomainObjectFactory<Vendor>. VendorRepository.GetAllFromVendor hands an instance
 * to Find together with GetAllFromVendorSelectionFactory, which builds the command that produces
 * the rows.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal class GetAllFromVendorFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Vendor>
	{
		#region IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Vendor> Members
		/// <summary>
		/// Called once per row on a reader already positioned on that row; it never calls Read or
		/// Close. Every column named below must exist in the result set, because GetOrdinal looks
		/// each one up by name.
		/// </summary>
		BraveNor.LIMS.DAL.BusinessEntities.Vendor IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Vendor>.Construct(IDataReader reader)
		{
            BraveNor.LIMS.DAL.BusinessEntities.Vendor vendor = new BraveNor.LIMS.DAL.BusinessEntities.Vendor();
			
            int vendorIDIndex = reader.GetOrdinal("VendorID");
            // A NULL column is skipped rather than read, since the typed getters cannot return
            // DBNull; the property keeps whatever value the new Vendor starts with.
            if (!reader.IsDBNull(vendorIDIndex)) vendor.VendorID = reader.GetInt32(vendorIDIndex);
			
            int vendorNameIndex = reader.GetOrdinal("VendorName");
            if (!reader.IsDBNull(vendorNameIndex)) vendor.VendorName = reader.GetString(vendorNameIndex);
			
            int vendorDescriptionIndex = reader.GetOrdinal("VendorDescription");
            if (!reader.IsDBNull(vendorDescriptionIndex)) vendor.VendorDescription = reader.GetString(vendorDescriptionIndex);
			
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex)) vendor.Active = reader.GetBoolean(activeIndex);
			
            int divisionIDIndex = reader.GetOrdinal("DivisionID");
            // GetInt16 expects a 16-bit column, because the typed getters do not convert between
            // integer widths, so DivisionID must come back as a 16-bit value.
            if (!reader.IsDBNull(divisionIDIndex)) vendor.DivisionID = reader.GetInt16(divisionIDIndex);
			
            int accountIDIndex = reader.GetOrdinal("AccountID");
            if (!reader.IsDBNull(accountIDIndex)) vendor.AccountID = reader.GetString(accountIDIndex);
			
            int accountNumIndex = reader.GetOrdinal("AccountNum");
            if (!reader.IsDBNull(accountNumIndex)) vendor.AccountNum = reader.GetString(accountNumIndex);
			
            int poRequiredIndex = reader.GetOrdinal("PoRequired");
            if (!reader.IsDBNull(poRequiredIndex)) vendor.PoRequired = reader.GetBoolean(poRequiredIndex);
			
            int limitAmountIndex = reader.GetOrdinal("LimitAmount");
            // LimitAmount is read with GetDecimal, so its column must be a type the provider
            // returns as decimal.
            if (!reader.IsDBNull(limitAmountIndex)) vendor.LimitAmount = reader.GetDecimal(limitAmountIndex);
			
            int limitTypeIndex = reader.GetOrdinal("LimitType");
            if (!reader.IsDBNull(limitTypeIndex)) vendor.LimitType = reader.GetString(limitTypeIndex);
			
            int limitCurrencyIndex = reader.GetOrdinal("LimitCurrency");
            if (!reader.IsDBNull(limitCurrencyIndex)) vendor.LimitCurrency = reader.GetString(limitCurrencyIndex);
			
            int websiteIndex = reader.GetOrdinal("Website");
            if (!reader.IsDBNull(websiteIndex)) vendor.Website = reader.GetString(websiteIndex);
			
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex)) vendor.Flags = reader.GetInt32(flagsIndex);
			
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex)) vendor.CreatedOn = reader.GetDateTime(createdOnIndex);
			
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex)) vendor.CreatedBy = reader.GetString(createdByIndex);
			
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex)) vendor.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex)) vendor.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			
            return vendor;
		}
		#endregion
	}
}
