/*
 * Builds the GetUnitTypeByUnitTypeID stored-procedure command with its one Int32 input, and maps
 * that parameter name back to the entity property for error reporting.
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
    internal sealed class GetUnitTypeByUnitTypeIDSelectionFactory : ISelectionFactory<int>
    {
        public DbCommand ConstructSelectCommand(Database db, int UnitTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetUnitTypeByUnitTypeID");

            // The ID goes in as-is; no range or existence check is made before the call.
            db.AddInParameter(dbCommand, "UnitTypeID", DbType.Int32, UnitTypeID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive: only "UnitTypeID" maps, so "unitTypeID" falls to the
            // default and throws ArgumentException.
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
