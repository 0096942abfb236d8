/*
 * Builds the DeleteInventoryActivity stored-procedure command for one record by integer ID, and
 * maps its single parameter name back to the entity property. The repository's Remove hands it to
 * the base class as an IDeleteFactory<int> and also to the error handler as a name mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DbCommand object to delete a single InventoryActivity from the database 
    /// </summary>
    internal sealed class InventoryActivityDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, int InventoryActivityID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteInventoryActivity");
            // Spelled "InventoryActivityID" to match the only case the mapper below accepts; a
            // validation message naming any other spelling throws ArgumentException.
            db.AddInParameter(command, "InventoryActivityID", DbType.Int32, InventoryActivityID);
            return command;
        }

        #endregion
        #region IDbToBusinessEntityName Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "InventoryActivityID":
                    return "InventoryActivityID";
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
