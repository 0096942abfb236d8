/*
 * Builds the UpdateHazardObject command, which sends every stored field of a HazardObject keyed by
 * its HazardObjectID. It maps the procedure's parameter names back to property names for
 * validation errors. HazardObjectRepository.Save passes it to the base repository's Save. The
 * parameters mirror HazardObjectInsertFactory, except that the key is sent first as an input and
 * there is no output parameter or SetNewID, so the entity's key is never changed here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class HazardObjectUpdateFactory : IUpdateFactory<HazardObject>
    {
        public HazardObjectUpdateFactory()
        {
        }
        public DbCommand ConstructUpdateCommand(Database database, HazardObject hazardObject)
        {
            DbCommand dbCommand = database.GetStoredProcCommand("UpdateHazardObject");
            // The key is taken from the entity as is; an entity whose HazardObjectID was never set
            // sends whatever default that property holds.
            database.AddInParameter(dbCommand, "hazardObjectID", DbType.Int32, hazardObject.HazardObjectID);
            database.AddInParameter(dbCommand, "hazardID", DbType.Int32, hazardObject.HazardID);
            // NoteID is sent as Int64, the same width the row factories read it with.
            database.AddInParameter(dbCommand, "noteID", DbType.Int64, hazardObject.NoteID);
            // A null string still adds the parameter, through the overload without a value, so the
            // parameter list is the same whichever fields are empty.
            if (hazardObject.Severity == null)
            {
                database.AddInParameter(dbCommand, "severity", DbType.String);
            }
            else
            {
                database.AddInParameter(dbCommand, "severity", DbType.String, hazardObject.Severity);
            }
            if (hazardObject.BelongsTo == null)
            {
                database.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                database.AddInParameter(dbCommand, "belongsTo", DbType.String, hazardObject.BelongsTo);
            }
            if (hazardObject.RecordID == null)
            {
                database.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                database.AddInParameter(dbCommand, "recordID", DbType.String, hazardObject.RecordID);
            }
            database.AddInParameter(dbCommand, "active", DbType.Boolean, hazardObject.Active);
            if (!hazardObject.Flags.HasValue)
            {
                database.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                database.AddInParameter(dbCommand, "flags", DbType.Int32, hazardObject.Flags);
            }
            // CreatedOn and CreatedBy are sent on update as well, so clearing them on the entity
            // sends those parameters without a value rather than leaving them out.
            if (!hazardObject.CreatedOn.HasValue)
            {
                database.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(dbCommand, "createdOn", DbType.DateTime, hazardObject.CreatedOn);
            }
            if (hazardObject.CreatedBy == null)
            {
                database.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                database.AddInParameter(dbCommand, "createdBy", DbType.String, hazardObject.CreatedBy);
            }
            if (!hazardObject.LastUpdatedOn.HasValue)
            {
                database.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, hazardObject.LastUpdatedOn);
            }
            if (hazardObject.LastUpdatedBy == null)
            {
                database.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                database.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, hazardObject.LastUpdatedBy);
            }
            // No output parameter is added, so nothing flows back to the entity from this command.
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Uses the same names as the insert mapper, including hazardObjectID, which here is an
            // input. For example, "lastUpdatedOn" yields "LastUpdatedOn", and anything else throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "hazardObjectID":
                    return "HazardObjectID";
                case "hazardID":
                    return "HazardID";
                case "noteID":
                    return "NoteID";
                case "severity":
                    return "Severity";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
