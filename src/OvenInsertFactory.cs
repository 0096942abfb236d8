/*
 * Builds the InsertOven stored procedure command from an Oven and, once the command has run,
 * copies the new oven ID from its output parameter back into the Oven. It also maps the parameter
 * names in database validation errors to Oven property names. OvenRepository.Add passes it to the
 * base Add, and on a SqlException passes it to HandleSqlException as the mapper.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class OvenInsertFactory : IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.Oven>, IDbToBusinessEntityNameMapper
    {
        public OvenInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Oven oven)
        {
            DbCommand command = db.GetStoredProcCommand("InsertOven");

            // Each nullable field follows the same pattern: a null value adds the parameter with
            // no value, and a set one adds it with that value. The names and their order match
            // OvenUpdateFactory's.
            if (oven.Active == null)
            {
                db.AddInParameter(
                    command,
                    "active",
                    DbType.Boolean);
            }
            else
            {
                db.AddInParameter(
                    command,
                    "active",
                    DbType.Boolean,
                    oven.Active);
            }

            // ovenID is an output parameter, not an input one: the procedure supplies the new ID,
            // and SetNewID reads it back under this same name.
            db.AddOutParameter(command, "ovenID", DbType.Int32, oven.OvenID);
            if (oven.OvenName == null)
            {
                db.AddInParameter(
                    command,
                    "ovenName",
                    DbType.String);
            }
            else
            {
                db.AddInParameter(
                    command,
                    "ovenName",
                    DbType.String,
                    oven.OvenName);
            }

            if (oven.OvenDescription == null)
            {
                db.AddInParameter(
                    command,
                    "ovenDescription",
                    DbType.String);
            }
            else
            {
                db.AddInParameter(
                    command,
                    "ovenDescription",
                    DbType.String,
                    oven.OvenDescription);
            }

            if (oven.CreatedBy == null)
            {
                db.AddInParameter(
                    command,
                    "createdBy",
                    DbType.String);
            }
            else
            {
                db.AddInParameter(
                    command,
                    "createdBy",
                    DbType.String,
                    oven.CreatedBy);
            }

            if (oven.CreatedOn == null)
            {
                db.AddInParameter(
                    command,
                    "createdOn",
                    DbType.DateTime);
            }
            else
            {
                db.AddInParameter(
                    command,
                    "createdOn",
                    DbType.DateTime,
                    oven.CreatedOn);
            }

            if (oven.LastUpdatedBy == null)
            {
                db.AddInParameter(
                    command,
                    "lastUpdatedBy",
                    DbType.String);
            }
            else
            {
                db.AddInParameter(
                    command,
                    "lastUpdatedBy",
                    DbType.String,
                    oven.LastUpdatedBy);
            }

            if (oven.LastUpdatedOn == null)
            {
                db.AddInParameter(
                    command,
                    "lastUpdatedOn",
                    DbType.DateTime);
            }
            else
            {
                db.AddInParameter(
                    command,
                    "lastUpdatedOn",
                    DbType.DateTime,
                    oven.LastUpdatedOn);
            }

            // locationID is added directly, without the null split used for the other fields.
            db.AddInParameter(
                command,
                "locationID",
                DbType.Int32,
                oven.LocationID);

            return command;
        }

        /// <summary>
        /// Must run only after the command has executed, because the output value is filled in by
        /// the procedure. If the procedure leaves ovenID as DBNull, the unboxing cast throws
        /// InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.Oven oven)
        {
            Int32 newID = (Int32)db.GetParameterValue(command, "ovenID");

            // Writes the ID into the same Oven instance the command was built from, so the caller
            // sees the new ID without reading the oven again.
            oven.OvenID = newID;
        }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // HandleSqlException splits a validation message at its colons and looks up the first
            // part here. For example, a message beginning "createdOn:" is reported against
            // CreatedOn.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "ovenName":
                    return "OvenName";
                case "ovenDescription":
                    return "OvenDescription";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                // ovenID has no case here, so it and any other unknown name throw
                // ArgumentException, which escapes HandleSqlException in place of a validation
                // exception.
                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }

}
