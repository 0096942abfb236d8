/*
 * Builds the UpdateObjectTranslation command from an ObjectTranslation and maps its parameter
 * names back to entity properties. It mirrors the insert factory, except that objectTranslationID
 * is an input sent first to identify the row, and there is no output parameter or SetNewID.
 * Nullable fields choose between the value-less and value-carrying AddInParameter overloads, while
 * the key, LanguageID and RecordID are passed through directly.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ObjectTranslationUpdateFactory : IDbToBusinessEntityNameMapper,
                                            IUpdateFactory<ObjectTranslation>
    {
        /// <summary>
        /// The command is returned unexecuted; the caller runs it, and nothing here checks how many
        /// rows changed.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ObjectTranslation objectTranslation)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateObjectTranslation");

            // The key comes from the entity as given; an entity whose ObjectTranslationID was
            // never set sends whatever default that property holds.
            db.AddInParameter(dbCommand, "objectTranslationID", DbType.Int32, objectTranslation.ObjectTranslationID);
            db.AddInParameter(dbCommand, "languageID", DbType.Int32, objectTranslation.LanguageID);
            
            // A null BelongsTo selects the overload without a value, so no string value is
            // supplied for belongsTo; the same choice repeats for each nullable field below.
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

            // createdOn and createdBy are sent on update too; whatever the entity holds, including
            // none, is what the procedure receives.
            if (!objectTranslation.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, objectTranslation.CreatedOn);

            if (objectTranslation.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, objectTranslation.CreatedBy);

            // lastUpdatedOn is not stamped here; the caller sets it on the entity before building
            // the command if it should change.
            if (!objectTranslation.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, objectTranslation.LastUpdatedOn);

            if (objectTranslation.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, objectTranslation.LastUpdatedBy);
            // Unlike the insert command, this one has no output parameter.
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Same twelve camelCase names as the insert mapper; matching is case-sensitive, so
            // "flags" gives "Flags" and "Flags" throws ArgumentException with the name as
            // paramName.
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
