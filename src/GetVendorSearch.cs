/*
 * Runs the paged, filtered vendor search. The caller fills a GetVendorSearchIdentity with optional
 * filter values plus a page number, page size and sort key. GetVendorSearchSelectionFactory copies
 * each of the identity's sixteen properties into a parameter of the GetVendorSearch stored
 * procedure, and GetVendorSearchFactory builds a Vendor from each result row. Rows must carry an
 * RCount column as well as the columns the other vendor row factories read. The mapper turns the
 * procedure's camelCase parameter names back into the identity's property names, so an error can
 * be tied to the field that caused it.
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
        internal class GetVendorSearchFactory : IDomainObjectFactory<Vendor>
        {
            /// <summary>
            /// Reads only the current row and never calls Read; the caller advances the reader
            /// between calls.
            /// </summary>
            public Vendor Construct(IDataReader reader)
            {
                // Columns that are NULL are skipped and leave the Vendor's defaults in place.
                Vendor vendor = new Vendor();
                {
			// RCount is read like the entity columns and copied onto each Vendor, so every row
			// must include it or GetOrdinal throws.
			int ordRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordRCount))
			{
				vendor.RCount = reader.GetInt32(ordRCount);
			}
}
{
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
				// GetInt16 requires DivisionID to arrive as a 16-bit integer; every typed getter
				// here needs its column to have the exactly matching type.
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

		/// <summary>
		/// Holds all sixteen search inputs in one object, because the ISelectionFactory contract
		/// carries a single argument. Every value-typed property is nullable, so any filter can be
		/// left unset.
		/// </summary>
		internal class GetVendorSearchIdentity
		{
			/// <summary>
			/// Assigns each argument to the property of the same name. Nothing is validated or
			/// defaulted here, so null paging or sort values reach the procedure unchanged.
			/// </summary>
			public GetVendorSearchIdentity(int? vendorID, string vendorName, string vendorDescription, bool? active, short? divisionID, string accountID, string accountNum, bool? poRequired, decimal? limitAmount, string limitType, string limitCurrency, string website, int? flags, int? currentPage, int? pageSize, string sortBy)
            {
                VendorID = vendorID;
VendorName = vendorName;
VendorDescription = vendorDescription;
Active = active;
DivisionID = divisionID;
AccountID = accountID;
AccountNum = accountNum;
PoRequired = poRequired;
LimitAmount = limitAmount;
LimitType = limitType;
LimitCurrency = limitCurrency;
Website = website;
Flags = flags;
CurrentPage = currentPage;
PageSize = pageSize;
SortBy = sortBy;
            }

			public int? VendorID { get; set; }		
			public string VendorName { get; set; }		
			public string VendorDescription { get; set; }		
			public bool? Active { get; set; }		
			public short? DivisionID { get; set; }		
			public string AccountID { get; set; }		
			public string AccountNum { get; set; }		
			public bool? PoRequired { get; set; }		
			public decimal? LimitAmount { get; set; }		
			public string LimitType { get; set; }		
			public string LimitCurrency { get; set; }		
			public string Website { get; set; }		
			public int? Flags { get; set; }		
			public int? CurrentPage { get; set; }		
			public int? PageSize { get; set; }		
			public string SortBy { get; set; }		
		}

        internal sealed class GetVendorSearchSelectionFactory : ISelectionFactory<GetVendorSearchIdentity>, IDbToBusinessEntityNameMapper
        {
            /// <summary>
            /// The identity must not be null, because every property is read from it. Its values,
            /// nulls included, are passed through as they are, with no DBNull substitution.
            /// </summary>
            public DbCommand ConstructSelectCommand(Database db, GetVendorSearchIdentity domainObject)
			{
				DbCommand dbCommand = db.GetStoredProcCommand("GetVendorSearch");
				// Parameter names here are camelCase while the properties are PascalCase. The
				// mapper below depends on these exact spellings, so renaming one means changing
				// both places.
				db.AddInParameter(dbCommand, "vendorID", DbType.Int32, domainObject.VendorID);
db.AddInParameter(dbCommand, "vendorName", DbType.String, domainObject.VendorName);
db.AddInParameter(dbCommand, "vendorDescription", DbType.String, domainObject.VendorDescription);
db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
db.AddInParameter(dbCommand, "accountID", DbType.String, domainObject.AccountID);
db.AddInParameter(dbCommand, "accountNum", DbType.String, domainObject.AccountNum);
db.AddInParameter(dbCommand, "poRequired", DbType.Boolean, domainObject.PoRequired);
db.AddInParameter(dbCommand, "limitAmount", DbType.Decimal, domainObject.LimitAmount);
db.AddInParameter(dbCommand, "limitType", DbType.String, domainObject.LimitType);
db.AddInParameter(dbCommand, "limitCurrency", DbType.String, domainObject.LimitCurrency);
db.AddInParameter(dbCommand, "website", DbType.String, domainObject.Website);
db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
// The last three parameters come from the paging and sort arguments of the identity; how they are
// used is set by the stored procedure.
db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

				return dbCommand;
			}

            public string MapDbParameterToBusinessEntityProperty(string dbParameter)
            {
                // Example: an error naming limitAmount resolves to LimitAmount. Matching is
                // case-sensitive, so LimitAmount itself is not accepted and throws.
                switch (dbParameter)
                {
                    case "vendorID": return "VendorID";
	case "vendorName": return "VendorName";
	case "vendorDescription": return "VendorDescription";
	case "active": return "Active";
	case "divisionID": return "DivisionID";
	case "accountID": return "AccountID";
	case "accountNum": return "AccountNum";
	case "poRequired": return "PoRequired";
	case "limitAmount": return "LimitAmount";
	case "limitType": return "LimitType";
	case "limitCurrency": return "LimitCurrency";
	case "website": return "Website";
	case "flags": return "Flags";
	case "currentPage": return "CurrentPage";
	case "pageSize": return "PageSize";
	case "sortBy": return "SortBy";
                    // Unknown names throw ArgumentException, carrying the unmatched name as its
                    // parameter name.
                    default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        } 
}
