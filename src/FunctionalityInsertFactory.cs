/*
 * Turns a Functionality entity into an InsertFunctionality stored procedure command and, once that
 * command has run, copies the generated key back onto the entity. ConstructInsertCommand comes
 * first, and SetNewID must be given that same command after execution, because it reads the
 * functionalityID output parameter from it. The name mapper turns a stored procedure parameter
 * named in a database error back into the entity property it came from.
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
    internal sealed class FunctionalityInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Functionality>
    {
        public DbCommand ConstructInsertCommand(Database db, Functionality functionality)
        {
            DbCommand insertCommand = db.GetStoredProcCommand("InsertFunctionality");
            // Each nullable or reference property follows one pattern: when it has no value the
            // parameter is still declared, just without a value, so the procedure gets the full
            // named parameter set; otherwise the value is passed.
            if (!functionality.Active.HasValue)
                db.AddInParameter(insertCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(insertCommand, "active", DbType.Boolean, functionality.Active);

            if (functionality.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "createdBy", DbType.String, functionality.CreatedBy);

            if (!functionality.CreatedOn.HasValue)
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, functionality.CreatedOn);

            if (functionality.Description == null)
                db.AddInParameter(insertCommand, "description", DbType.String);
            else
                db.AddInParameter(insertCommand, "description", DbType.String, functionality.Description);

            // functionalityID is the only output parameter here; SetNewID reads its value once the
            // command has executed.
            db.AddOutParameter(insertCommand, "functionalityID", DbType.Int32, functionality.FunctionalityID);
            if (functionality.FunctionalityName == null)
                db.AddInParameter(insertCommand, "functionalityName", DbType.String);
            else
                db.AddInParameter(insertCommand, "functionalityName", DbType.String, functionality.FunctionalityName);

            // Icon, LocationID and ModuleID are passed as they are, with no null branch.
            db.AddInParameter(insertCommand, "icon", DbType.Object, functionality.Icon);
            if (functionality.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, functionality.LastUpdatedBy);

            if (!functionality.LastUpdatedOn.HasValue)
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, functionality.LastUpdatedOn);

            if (!functionality.Flags.HasValue)
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "flags", DbType.Int32, functionality.Flags);

            db.AddInParameter(insertCommand, "locationID", DbType.Int32, functionality.LocationID);
            db.AddInParameter(insertCommand, "moduleID", DbType.Int32, functionality.ModuleID);

            return insertCommand;
        }

        /// <summary>
        /// Works only on a command built by ConstructInsertCommand that has already been executed;
        /// the unboxing cast throws InvalidCastException if the output value is not an int, for
        /// example DBNull.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Functionality functionality)
        {
            int newID = (int)db.GetParameterValue(command, "functionalityID");
            functionality.FunctionalityID = newID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each camelCase input parameter to its PascalCase property, e.g. lastUpdatedOn
            // to LastUpdatedOn; functionalityID, being output only, has no entry and, like any
            // unknown name, throws ArgumentException.
            switch (dbParameter)
            {
                case "active": return "Active";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "description": return "Description";
                case "functionalityName": return "FunctionalityName";
                case "icon": return "Icon";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "moduleID": return "ModuleID";
                case "flags": return "Flags";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
