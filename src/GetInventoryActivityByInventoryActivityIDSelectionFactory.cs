/*
 * Builds the stored-procedure command that fetches one InventoryActivity by its integer ID. It
 * also maps the procedure's single parameter name back to the entity property when the
 * repository's HandleSqlException reports a validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DbCommand object to retrieve a single InventoryActivity from the database 
    /// </summary>
    internal sealed class GetInventoryActivityByInventoryActivityIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int InventoryActivityID)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetInventoryActivityByInventoryActivityID");

            // The parameter name has to match the procedure's parameter, and it is also the exact
            // spelling, case included, that the mapper below accepts.
            db.AddInParameter(command, "InventoryActivityID", DbType.Int32, InventoryActivityID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "InventoryActivityID":
                    return "InventoryActivityID";
                default:
                    // Any other name, such as "inventoryActivityID" in lower camel case, throws
                    // ArgumentException, which then replaces the SqlException being handled.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
