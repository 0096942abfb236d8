/*
 * Builds the InsertObjectTranslation command from an ObjectTranslation, reads back the
 * database-assigned key, and maps parameter names to entity properties. ConstructInsertCommand
 * must run first and the command must be executed before SetNewID, because SetNewID reads the
 * output parameter that only the executed procedure fills. Mapper names are camelCase and match
 * the parameters exactly, including objectTranslationID for the output key.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ObjectTranslationInsertFactory : IDbToBusinessEntityNameMapper,
                                                   IInsertFactory<ObjectTranslation>
    {
        /// <summary>
        /// Parameters are added in a fixed order ending with the output key; the entity's
        /// ObjectTranslationID is not sent as input and comes back through that output parameter
        /// instead.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ObjectTranslation objectTranslation)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertObjectTranslation");

            // LanguageID and RecordID are passed straight through with no null check, unlike the
            // fields below.
            db.AddInParameter(dbCommand, "languageID", DbType.Int32, objectTranslation.LanguageID);
            
            // For a null reference or an empty Nullable the value-less AddInParameter overload is
            // used, so the property's own value is never passed for that field.
            if (objectTranslation.BelongsTo == null)
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            else
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, objectTranslation.BelongsTo);

            db.AddInParameter(dbCommand, "recordID", DbType.String, objectTranslation.RecordID);
            
            if (objectTranslation.Translation == null)
                db.AddInParameter(dbCommand, "translation", DbType.String);
            else
                db.AddInParameter(dbCommand, "translation", DbType.String, objectTranslation.Translation);

            if (!objectTranslation.LocationID.HasValue)
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, objectTranslation.LocationID);

            if (objectTranslation.FieldName == null)
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            else
                db.AddInParameter(dbCommand, "fieldName", DbType.String, objectTranslation.FieldName);        

            if (!objectTranslation.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, objectTranslation.Flags);        

            // Audit fields are taken from the entity as given; this method fills in no timestamps
            // or user names itself.
            if (!objectTranslation.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, objectTranslation.CreatedOn);

            if (objectTranslation.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, objectTranslation.CreatedBy);

            if (!objectTranslation.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, objectTranslation.LastUpdatedOn);

            if (objectTranslation.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, objectTranslation.LastUpdatedBy);

            // Size 4 is the byte width of an Int32; the value is available only after the command
            // runs.
            db.AddOutParameter(dbCommand, "objectTranslationID", DbType.Int32, 4);
            return dbCommand;
        }
        public void SetNewID(Database db, DbCommand command, ObjectTranslation objectTranslation)
        {
            // The unboxing cast requires an int in the output parameter; a DBNull value would
            // throw InvalidCastException instead of setting the key.
            int ObjectTranslationID = (int)db.GetParameterValue(command, "ObjectTranslationID");
            // The key is written onto the instance passed in, so the caller's object reflects the
            // inserted row without a re-read.
            objectTranslation.ObjectTranslationID = ObjectTranslationID;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "objectTranslationID":
                    return "ObjectTranslationID";
                case "languageID":
                    return "LanguageID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "translation":
                    return "Translation";
                case "locationID":
                    return "LocationID";
                case "fieldName":
                    return "FieldName";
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
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
