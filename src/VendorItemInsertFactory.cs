using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct VendorItem SQL insert commands.
    /// </summary>
    internal sealed class VendorItemInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<VendorItem>
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand to insert a VendorItem.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="vendorItem">VendorItem to insert.</param>
        /// <returns>DbCommand to insert a VendorItem.</returns>
        public DbCommand ConstructInsertCommand(Database db, VendorItem vendorItem)
        {
            DbCommand cmdInsert = db.GetStoredProcCommand("InsertVendorItem");
            
            // ItemID and VendorID are passed without a null check, so they go to the procedure
            // exactly as they are.
            db.AddInParameter(cmdInsert, "itemID", DbType.Int32, vendorItem.ItemID);
            db.AddInParameter(cmdInsert, "vendorID", DbType.Int32, vendorItem.VendorID);
            
            if (vendorItem.VendorPartNumber == null)
            {
                db.AddInParameter(cmdInsert, "vendorPartNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(cmdInsert, "vendorPartNumber", DbType.String, vendorItem.VendorPartNumber);
            }
            
            // A size of 4 bytes fits the Int32 key that the procedure hands back through this
            // output parameter.
            db.AddOutParameter(cmdInsert, "vendorItemID", DbType.Int32, 4);
            
            return cmdInsert;
        }

        /// <summary>
        /// Sets the VendorItem's ID from a database insert command.
        /// </summary>
        /// <param name="db">Database instance the insert command was executed against.</param>
        /// <param name="command">Insert command that was executed against the database instance.</param>
        /// <param name="VendorItem">VendorItem the insert command was executed for.</param>        
        public void SetNewID(Database db, DbCommand command, VendorItem vendorItem)
        {
            // Reads "VendorItemID" while the parameter was added as "vendorItemID"; the cast
            // throws if the value is DBNull.
            Int32 newId = (Int32)db.GetParameterValue(command, "VendorItemID");

            vendorItem.VendorItemID = newId;
        }

        /// <summary>
        /// Maps a data parameter to a VendorItem business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a VendorItem business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The output key is mapped too, so a validation error on it still becomes a validation
            // exception.
            switch (dbParameter)
            {
                    case "vendorItemID":
                        return "VendorItemID";
					
                    case "itemID":
                        return "ItemID";
					
                    case "vendorID":
                        return "VendorID";
					
                    case "vendorPartNumber":
                        return "VendorPartNumber";
					
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
