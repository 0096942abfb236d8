/*
 * Builds the DeleteUnitType stored-procedure command for one UnitTypeID and maps that single
 * parameter name back to the entity property.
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
    /// <summary>
    /// Summary description for UnitType.
    /// </summary>
    internal sealed class UnitTypeDeleteFactory : IDeleteFactory<int>
    {
        public DbCommand ConstructDeleteCommand(Database db, int UnitTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteUnitType");

            // Only the ID is sent; the entity itself is not needed to delete.
            db.AddInParameter(dbCommand, "UnitTypeID", DbType.Int32, UnitTypeID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive, like the by-ID selection factory: only "UnitTypeID" maps, and
            // anything else throws ArgumentException.
            switch (dbParameter)
            {
                case "UnitTypeID":
                    return "UnitTypeID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
