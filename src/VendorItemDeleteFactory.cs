using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct VendorItem SQL delete commands.
    /// </summary>
    internal sealed class VendorItemDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand to delete a VendorItem.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="ID">VendorItemID of the VendorItem to delete.</param>
        /// <returns>DbCommand to delete a VendorItem.</returns>
        public DbCommand ConstructDeleteCommand(Database db, Int32 VendorItemID)
        {
            // Deletes one vendor item by its 32-bit key; the parameter name must match the mapper.
            DbCommand cmdDelete = db.GetStoredProcCommand("DeleteVendorItem");
            
            db.AddInParameter(cmdDelete, "VendorItemID", DbType.Int32, VendorItemID);
            
            return cmdDelete;
        }

        /// <summary>
        /// Maps a data parameter to a VendorItem business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a VendorItem business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                    case "VendorItemID":
                        return "VendorItemID";
					
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
