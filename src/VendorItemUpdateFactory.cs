/*
 * Builds the UpdateVendorItem stored procedure call from a VendorItem. It also maps the
 * procedure's parameter names back to VendorItem properties, so an error raised against a
 * parameter can be reported on the right field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
        internal class VendorItemUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<VendorItem>
        {
            public DbCommand ConstructUpdateCommand(Database db, VendorItem vendorItem)
            {
                DbCommand dbCommand = db.GetStoredProcCommand("UpdateVendorItem");
db.AddInParameter(dbCommand, "vendorItemID", DbType.Int32, vendorItem.VendorItemID);
db.AddInParameter(dbCommand, "itemID", DbType.Int32, vendorItem.ItemID);
db.AddInParameter(dbCommand, "vendorID", DbType.Int32, vendorItem.VendorID);
			if(vendorItem.VendorPartNumber == null)
			{
				db.AddInParameter(dbCommand, "vendorPartNumber", DbType.String, DBNull.Value);
			}
else
{

				db.AddInParameter(dbCommand, "vendorPartNumber", DbType.String, vendorItem.VendorPartNumber);
}

                return dbCommand;
            }

            public string MapDbParameterToBusinessEntityProperty(string dbParameter)
            {
                // Example: vendorPartNumber resolves to VendorPartNumber. Names are
                // case-sensitive, and any name not listed throws ArgumentException.
                switch (dbParameter)
                {
                    case "vendorItemID": return "VendorItemID";
                    case "itemID": return "ItemID";
                    case "vendorID": return "VendorID";
                    case "vendorPartNumber": return "VendorPartNumber";
                    default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        } 
}
