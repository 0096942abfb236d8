/*
 * Fetches one vendor by its ID. GetVendorByVendorIDSelectionFactory builds the GetVendorByVendorID
 * stored procedure call with the ID as a 32-bit integer parameter. GetVendorByVendorIDFactory
 * turns a result row into a Vendor, using the same columns and getter types as the full-list row
 * factory. The mapper recognises only VendorID, so an error reported against that parameter
 * resolves to the property of the same name.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
        internal sealed class GetVendorByVendorIDFactory : IDomainObjectFactory<Vendor>
        {
            /// <summary>
            /// Works on the reader's current row only and never advances it; the caller must
            /// position the reader first.
            /// </summary>
            public Vendor Construct(IDataReader reader)
            {
                // NULL columns are skipped, so those properties keep the values new Vendor() gives
                // them.
                Vendor vendor = new Vendor();
                {
			// Looking columns up by name makes this independent of column order. Any missing
			// column makes GetOrdinal throw before a Vendor is returned.
			int ordVendorID = reader.GetOrdinal("VendorID");
			if (!reader.IsDBNull(ordVendorID))
			{
				vendor.VendorID = reader.GetInt32(ordVendorID);
			}
}
{
			int ordVendorName = reader.GetOrdinal("VendorName");
			if (!reader.IsDBNull(ordVendorName))
			{
				vendor.VendorName = reader.GetString(ordVendorName);
			}
}
{
			int ordVendorDescription = reader.GetOrdinal("VendorDescription");
			if (!reader.IsDBNull(ordVendorDescription))
			{
				vendor.VendorDescription = reader.GetString(ordVendorDescription);
			}
}
{
			int ordActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordActive))
			{
				vendor.Active = reader.GetBoolean(ordActive);
			}
}
{
			int ordDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordDivisionID))
			{
				// The typed getters do not convert: DivisionID must arrive as a 16-bit integer,
				// LimitAmount as a decimal, and likewise for every other column.
				vendor.DivisionID = reader.GetInt16(ordDivisionID);
			}
}
{
			int ordAccountID = reader.GetOrdinal("AccountID");
			if (!reader.IsDBNull(ordAccountID))
			{
				vendor.AccountID = reader.GetString(ordAccountID);
			}
}
{
			int ordAccountNum = reader.GetOrdinal("AccountNum");
			if (!reader.IsDBNull(ordAccountNum))
			{
				vendor.AccountNum = reader.GetString(ordAccountNum);
			}
}
{
			int ordPoRequired = reader.GetOrdinal("PoRequired");
			if (!reader.IsDBNull(ordPoRequired))
			{
				vendor.PoRequired = reader.GetBoolean(ordPoRequired);
			}
}
{
			int ordLimitAmount = reader.GetOrdinal("LimitAmount");
			if (!reader.IsDBNull(ordLimitAmount))
			{
				vendor.LimitAmount = reader.GetDecimal(ordLimitAmount);
			}
}
{
			int ordLimitType = reader.GetOrdinal("LimitType");
			if (!reader.IsDBNull(ordLimitType))
			{
				vendor.LimitType = reader.GetString(ordLimitType);
			}
}
{
			int ordLimitCurrency = reader.GetOrdinal("LimitCurrency");
			if (!reader.IsDBNull(ordLimitCurrency))
			{
				vendor.LimitCurrency = reader.GetString(ordLimitCurrency);
			}
}
{
			int ordWebsite = reader.GetOrdinal("Website");
			if (!reader.IsDBNull(ordWebsite))
			{
				vendor.Website = reader.GetString(ordWebsite);
			}
}
{
			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				vendor.Flags = reader.GetInt32(ordFlags);
			}
}
{
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				vendor.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}
}
{
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				vendor.CreatedBy = reader.GetString(ordCreatedBy);
			}
}
{
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				vendor.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}
}
{
			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				vendor.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}
}

                return vendor;
            }
        }

        internal sealed class GetVendorByVendorIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
        {
            public DbCommand ConstructSelectCommand(Database db, int VendorID)
			{
				DbCommand dbCommand = db.GetStoredProcCommand("GetVendorByVendorID");
				// The name VendorID must match the procedure's parameter, and it is the only name
				// the mapper below accepts.
				db.AddInParameter(dbCommand, "VendorID", DbType.Int32, VendorID);

				return dbCommand;
			}

            public string MapDbParameterToBusinessEntityProperty(string dbParameter)
            {
                // The comparison is exact and case-sensitive, so any other spelling, such as
                // vendorID, throws ArgumentException with the name attached.
                if (dbParameter == "VendorID") return "VendorID";
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        } 
}
