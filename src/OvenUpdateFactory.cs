/*
 * Builds the UpdateOven stored procedure command from an Oven, and maps the parameter names in
 * database validation errors back to Oven property names. OvenRepository.Save passes it to the
 * base Save, and on a SqlException passes it to HandleSqlException. Its parameters match
 * OvenInsertFactory's, except that ovenID is an input here carrying the oven's existing ID, and
 * this mapper knows that name.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can build any number of commands.
    /// </summary>
    internal class OvenUpdateFactory : IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.Oven>, IDbToBusinessEntityNameMapper
    {
        public OvenUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Oven oven)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateOven");

            // A null Active adds the parameter with no value, and a set one is sent as its value.
            // The same split repeats for every nullable field below except locationID.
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
            // OvenID is sent as is, with no check, so the Oven must already hold a stored oven's
            // ID, for example the one SetNewID filled in after an insert.
            db.AddInParameter(
                    command,
                    "ovenID",
                    DbType.Int32,
                    oven.OvenID);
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

            // createdBy and createdOn are sent on update as well; whether the procedure overwrites
            // them is decided there.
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

            // locationID is added directly, without the null check applied to the other fields.
            db.AddInParameter(
                command,
                "locationID",
                DbType.Int32,
                oven.LocationID);

            return command;
        }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // HandleSqlException looks up here the text before the first colon of a validation
            // message. For example, a message beginning "ovenID:" is reported against OvenID,
            // which the insert mapper has no case for.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "ovenID":
                    return "OvenID";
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
                // An unknown name throws ArgumentException with the name given as the parameter
                // name, and that exception escapes HandleSqlException.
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
