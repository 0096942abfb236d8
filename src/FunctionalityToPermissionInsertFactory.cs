/*
 * Converts a FunctionalityToPermission entity into an InsertFunctionalityToPermission stored
 * procedure command and writes the generated key back into the entity after the command has run.
 * The repository's Add passes this factory to the base Add and, on SqlException, reuses the same
 * instance as the name mapper for HandleSqlException. SetNewID reads the output parameter of the
 * command ConstructInsertCommand built, so it only gives a result after that command has executed.
 * The factory has no fields, so nothing carries over between calls.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class FunctionalityToPermissionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FunctionalityToPermission>
    {
        public DbCommand ConstructInsertCommand(Database db, FunctionalityToPermission functionalityToPermission)
        {
            DbCommand insertCommand = db.GetStoredProcCommand("InsertFunctionalityToPermission");
            // Active, FunctionalityID, LocationID and PermissionID go in directly; only CreatedBy,
            // CreatedOn, LastUpdatedBy and LastUpdatedOn take the null branch, which declares the
            // parameter without a value.
            db.AddInParameter(insertCommand, "active", DbType.Boolean, functionalityToPermission.Active);
            if (functionalityToPermission.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "createdBy", DbType.String, functionalityToPermission.CreatedBy);

            if (!functionalityToPermission.CreatedOn.HasValue)
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, functionalityToPermission.CreatedOn);

            db.AddInParameter(insertCommand, "functionalityID", DbType.Int32, functionalityToPermission.FunctionalityID);
            // The new key comes back through this output parameter, which SetNewID reads.
            db.AddOutParameter(insertCommand, "functionalityToPermissionID", DbType.Int32, 4);
            if (functionalityToPermission.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, functionalityToPermission.LastUpdatedBy);

            if (!functionalityToPermission.LastUpdatedOn.HasValue)
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, functionalityToPermission.LastUpdatedOn);

            db.AddInParameter(insertCommand, "locationID", DbType.Int32, functionalityToPermission.LocationID);
            db.AddInParameter(insertCommand, "permissionID", DbType.Int32, functionalityToPermission.PermissionID);
            return insertCommand;
        }

        /// <summary>
        /// Must run after execution; the output value is unboxed straight to int, so anything other
        /// than an int there throws InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, FunctionalityToPermission functionalityToPermission)
        {
            int newID = (int)db.GetParameterValue(command, "functionalityToPermissionID");
            functionalityToPermission.FunctionalityToPermissionID = newID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Translates a parameter named in a validation error into the entity property to
            // report, e.g. permissionID to PermissionID; names outside this list throw
            // ArgumentException carrying the name.
            switch (dbParameter)
            {
                case "active": return "Active";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "functionalityID": return "FunctionalityID";
                case "functionalityToPermissonID": return "FunctionalityToPermissonID";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "permissionID": return "PermissionID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
