/*
 * Builds the command that fetches one inventory record by its ID and maps the command's single
 * parameter name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using JetBrains.Annotations;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInventoryByInventoryIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand([NotNull] Database db, int InventoryID)
        {
            DbCommand command = db.GetStoredProcCommand("GetInventoryByInventoryID");
            // The ID is sent as an Int32 parameter named InventoryID, which is the only name the
            // mapper below accepts.
            db.AddInParameter(command, "InventoryID", DbType.Int32, InventoryID);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Any other name falls through to an ArgumentException that carries the unknown name
			// as its parameter name.
			if (dbParameter == "InventoryID")
			{
				return "InventoryID";
			}

	        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
		        GenericResources.InvalidParameterName), dbParameter); 
        }
    }
}
