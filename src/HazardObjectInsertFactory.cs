/*
 * Builds the InsertHazardObject command from a HazardObject and later copies the key the database
 * assigned back onto the entity. HazardObjectRepository.Add passes this factory to the base
 * repository's Add. SetNewID reads an output parameter of the command built here, so it can only
 * produce a key after that command has run. The mapper turns procedure parameter names back into
 * property names so a validation error can name the property involved.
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
    internal sealed class HazardObjectInsertFactory : IInsertFactory<HazardObject>
    {
        public HazardObjectInsertFactory()
        {
        }
        public DbCommand ConstructInsertCommand(Database database, HazardObject hazardObject)
        {
            DbCommand dbCommand = database.GetStoredProcCommand("InsertHazardObject");
            // HazardID, NoteID and Active are added directly with no null check, while the string
            // and nullable fields below are each checked first.
            database.AddInParameter(dbCommand, "hazardID", DbType.Int32, hazardObject.HazardID);
            database.AddInParameter(dbCommand, "noteID", DbType.Int64, hazardObject.NoteID);
            // For a null string the parameter is still added, using the overload that takes no
            // value; otherwise the value overload is used. Either way, every named parameter
            // appears on the command.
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
            // Nullable fields are tested with HasValue. For example, Flags = 5 takes the value
            // branch and sends 5, while an empty Flags takes the value-less overload.
            if (!hazardObject.Flags.HasValue)
            {
                database.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                database.AddInParameter(dbCommand, "flags", DbType.Int32, hazardObject.Flags);
            }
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
            // The new key comes back through this Int32 output parameter. Its size of 4 matches
            // the four bytes of an Int32, and nothing reads it until SetNewID.
            database.AddOutParameter(dbCommand, "hazardObjectID", DbType.Int32, 4);
            return dbCommand;
        }
        public void SetNewID(Database database, DbCommand command, HazardObject hazardObject)
        {
            // The unboxing cast needs the procedure to have set an integer output. A null or
            // DBNull value makes the cast throw instead of assigning a key.
            int newID = (int)database.GetParameterValue(command, "HazardObjectID");
            hazardObject.HazardObjectID = newID;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers every input parameter plus the hazardObjectID output, all in the camelCase
            // used when adding them. For example, "createdBy" yields "CreatedBy", and any other
            // name throws ArgumentException.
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
