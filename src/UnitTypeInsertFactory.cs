/*
 * Builds the InsertUnitType stored-procedure command from a UnitType and, after it has run, copies
 * the generated ID back into that entity. Seven fields go in as input parameters, each added with
 * its value or, when null, through the overload without a value, so all seven are present on every
 * command; UnitTypeID is not sent as input but added as an Int32 output parameter. The order of
 * use is ConstructInsertCommand, execution of that command, then SetNewID, since the output value
 * exists only once the procedure has run. The name mapper also lists unitTypeID, so errors naming
 * the output can be mapped.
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
    /// Summary description for UnitType Insert.
    /// </summary>
    internal sealed class UnitTypeInsertFactory : IInsertFactory<UnitType>
    {
        public DbCommand ConstructInsertCommand(Database db, UnitType unitType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertUnitType");

            // UnitTypeID is not among the inputs; the new row's ID comes back through the output
            // parameter added at the end.
            if (unitType.UnitTypeName == null)
            {
                db.AddInParameter(dbCommand, "unitTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "unitTypeName", DbType.String, unitType.UnitTypeName);
            }
            if (unitType.UnitTypeDescription == null)
            {
                db.AddInParameter(dbCommand, "unitTypeDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "unitTypeDescription", DbType.String, unitType.UnitTypeDescription);
            }
            if (unitType.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, unitType.CreatedOn);
            }
            if (unitType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, unitType.CreatedBy);
            }
            if (unitType.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, unitType.LastUpdatedOn);
            }
            if (unitType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, unitType.LastUpdatedBy);
            }
            // Flags is Int32, matching the GetInt32 read in the UnitType readers.
            if (unitType.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, unitType.Flags);
            }

            // Size 4 is the byte width of an Int32 output value.
            db.AddOutParameter(dbCommand, "unitTypeID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Reads the output parameter from the executed command and writes it into
        /// unitType.UnitTypeID, changing the caller's object in place.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, UnitType unitType)
        {
            // The direct (int) cast requires the output value to be a boxed int; any other value
            // makes the cast throw InvalidCastException.
            int unitTypeID = (int)db.GetParameterValue(command, "UnitTypeID");
            unitType.UnitTypeID = unitTypeID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "unitTypeID":
                    return "UnitTypeID";
                case "unitTypeName":
                    return "UnitTypeName";
                case "unitTypeDescription":
                    return "UnitTypeDescription";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
