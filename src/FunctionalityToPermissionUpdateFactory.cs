/*
 * Builds the UpdateFunctionalityToPermission stored procedure command from an entity and maps that
 * command's parameter names back to entity properties for error reporting. Unlike the insert
 * factory, it sends FunctionalityToPermissionID as an ordinary input alongside the other fields
 * and has no step that reads values back afterwards.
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
    internal class FunctionalityToPermissionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<FunctionalityToPermission>
    {
        public DbCommand ConstructUpdateCommand(Database db, FunctionalityToPermission functionalityToPermission)
        {
            // A new command is built on every call, so the returned command belongs to the caller.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateFunctionalityToPermission");
            // Active, FunctionalityID, FunctionalityToPermissionID, LocationID and PermissionID
            // are sent directly; the four audit fields use the null branch, which declares the
            // parameter without a value when the property has none.
            db.AddInParameter(updateCommand, "active", DbType.Boolean, functionalityToPermission.Active);
            if (functionalityToPermission.CreatedBy == null)
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(updateCommand, "createdBy", DbType.String, functionalityToPermission.CreatedBy);

            if (!functionalityToPermission.CreatedOn.HasValue)
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, functionalityToPermission.CreatedOn);

            db.AddInParameter(updateCommand, "functionalityID", DbType.Int32, functionalityToPermission.FunctionalityID);
            db.AddInParameter(updateCommand, "functionalityToPermissionID", DbType.Int32, functionalityToPermission.FunctionalityToPermissionID);
            if (functionalityToPermission.LastUpdatedBy == null)
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, functionalityToPermission.LastUpdatedBy);

            if (!functionalityToPermission.LastUpdatedOn.HasValue)
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, functionalityToPermission.LastUpdatedOn);

            db.AddInParameter(updateCommand, "locationID", DbType.Int32, functionalityToPermission.LocationID);
            db.AddInParameter(updateCommand, "permissionID", DbType.Int32, functionalityToPermission.PermissionID);
            return updateCommand;
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the insert factory's table, this one includes functionalityToPermissionID,
            // since the update sends it as an input; for example a validation error on locationID
            // is reported against LocationID, and any name not listed throws ArgumentException
            // carrying that name.
            switch (dbParameter)
            {
                case "active": return "Active";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "functionalityID": return "FunctionalityID";
                case "functionalityToPermissionID": return "FunctionalityToPermissionID";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "permissionID": return "PermissionID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
