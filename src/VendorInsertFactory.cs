/*
 * Builds the InsertVendor stored procedure call from a Vendor and writes the generated ID back
 * afterwards. ConstructInsertCommand adds one input parameter per property except VendorID, then
 * an output parameter for the new ID. After the command has run, SetNewID reads that output into
 * vendor.VendorID, so it must be given the same, already executed command. The mapper translates
 * the procedure's camelCase parameter names into Vendor property names, so an error raised against
 * a parameter can be tied to a field.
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
        internal sealed class VendorInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Vendor>
        {
            /// <summary>
            /// The vendor must not be null, since every property is read from it. Parameter names
            /// must match the procedure's, and the mapper below relies on the same spellings.
            /// </summary>
            public DbCommand ConstructInsertCommand(Database db, Vendor vendor)
            {
                DbCommand dbCommand = db.GetStoredProcCommand("InsertVendor");
// A null property is sent as DBNull.Value, so the procedure receives SQL NULL; every property
// below follows this pattern.
if(vendor.VendorName == null)
			{
				db.AddInParameter(dbCommand, "vendorName", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "vendorName", DbType.String, vendor.VendorName);
}
if(vendor.VendorDescription == null)
			{
				db.AddInParameter(dbCommand, "vendorDescription", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "vendorDescription", DbType.String, vendor.VendorDescription);
}
if(vendor.Active == null)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "active", DbType.Boolean, vendor.Active);
}
if(vendor.DivisionID == null)
			{
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "divisionID", DbType.Int16, vendor.DivisionID);
}
if(vendor.AccountID == null)
			{
				db.AddInParameter(dbCommand, "accountID", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "accountID", DbType.String, vendor.AccountID);
}
if(vendor.AccountNum == null)
			{
				db.AddInParameter(dbCommand, "accountNum", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "accountNum", DbType.String, vendor.AccountNum);
}
if(vendor.PoRequired == null)
			{
				db.AddInParameter(dbCommand, "poRequired", DbType.Boolean, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "poRequired", DbType.Boolean, vendor.PoRequired);
}
if(vendor.LimitAmount == null)
			{
				db.AddInParameter(dbCommand, "limitAmount", DbType.Decimal, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "limitAmount", DbType.Decimal, vendor.LimitAmount);
}
if(vendor.LimitType == null)
			{
				db.AddInParameter(dbCommand, "limitType", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "limitType", DbType.String, vendor.LimitType);
}
if(vendor.LimitCurrency == null)
			{
				db.AddInParameter(dbCommand, "limitCurrency", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "limitCurrency", DbType.String, vendor.LimitCurrency);
}
if(vendor.Website == null)
			{
				db.AddInParameter(dbCommand, "website", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "website", DbType.String, vendor.Website);
}
if(vendor.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "flags", DbType.Int32, vendor.Flags);
}
// The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are taken from the
// caller's Vendor; nothing in this factory fills them in.
if(vendor.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, vendor.CreatedOn);
}
if(vendor.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "createdBy", DbType.String, vendor.CreatedBy);
}
if(vendor.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, vendor.LastUpdatedOn);
}
if(vendor.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, vendor.LastUpdatedBy);
}
// The procedure returns the new ID through this output parameter, declared as a 4-byte Int32,
// which is why VendorID is not among the inputs.
db.AddOutParameter(dbCommand, "vendorID", DbType.Int32, 4);

                return dbCommand;
            }

            /// <summary>
            /// Must run after the command executes, because the output parameter has no value
            /// before then. The value is cast straight to int and stored on the Vendor passed in,
            /// so the caller's own object gains its ID.
            /// </summary>
            public void SetNewID(Database db, DbCommand command, Vendor vendor)
			{
				int iD = (int)db.GetParameterValue(command, "VendorID");
				vendor.VendorID = iD;
			}

            /// <summary>
            /// Covers vendorID and every input parameter. Example: an error reported against
            /// limitCurrency resolves to LimitCurrency, while an unlisted or differently cased name
            /// throws ArgumentException.
            /// </summary>
            public string MapDbParameterToBusinessEntityProperty(string dbParameter)
            {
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
	case "createdOn": return "CreatedOn";
	case "createdBy": return "CreatedBy";
	case "lastUpdatedOn": return "LastUpdatedOn";
	case "lastUpdatedBy": return "LastUpdatedBy";
                    default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        } 
}
