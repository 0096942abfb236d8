/*
 * Builds the UpdateStorageItemTemplate stored procedure command from a StorageItemTemplate, and
 * maps its parameter names to the template's property names. ConstructUpdateCommand adds fourteen
 * input parameters. For each nullable or string field it first tests for a missing value and, if
 * one is missing, uses the AddInParameter overload that takes no value. storageTemplateID and
 * locationID are the only two added without such a test. MapDbParameterToBusinessEntityProperty
 * has one case for each of those fourteen names and throws ArgumentException for anything else.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class represents the Construction of update command
    /// </summary>
    class StorageItemTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StorageItemTemplate>
    {
        /// <summary>
        /// Constructor for StorageItemTemplateUpdateFactory
        /// </summary>
        public StorageItemTemplateUpdateFactory()
        {
        }

        /// <summary>
        /// ConstructUpdateCommand construcutes update command.
        /// </summary>
        /// <param name="db">db as a Database.</param>
        /// <param name="storageItemTemplate">storageItemTemplate as a StorageItemTemplate.</param>
        /// <returns>It Returns DbCommand</returns>
        public DbCommand ConstructUpdateCommand(Database db, StorageItemTemplate storageItemTemplate)
        {
            // Only the command is prepared here. Executing it is left to the caller.
            DbCommand updateUserCommand = db.GetStoredProcCommand("UpdateStorageItemTemplate");
            // For a nullable value type, HasValue decides the overload. With no value, the
            // parameter is added with only its name and type, and no value from the entity is set.
            if (!storageItemTemplate.Active.HasValue)
                db.AddInParameter(updateUserCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(updateUserCommand, "active", DbType.Boolean, storageItemTemplate.Active);
            if (!storageItemTemplate.Capacity.HasValue)
                db.AddInParameter(updateUserCommand, "capacity", DbType.Int32);
            else
                db.AddInParameter(updateUserCommand, "capacity", DbType.Int32, storageItemTemplate.Capacity);
            // Strings are tested against null instead of HasValue. An empty string is not null, so
            // it is passed as a real value.
            if (storageItemTemplate.CreatedBy == null)
                db.AddInParameter(updateUserCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(updateUserCommand, "createdBy", DbType.String, storageItemTemplate.CreatedBy);
            if (!storageItemTemplate.CreatedOn.HasValue)
                db.AddInParameter(updateUserCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(updateUserCommand, "createdOn", DbType.DateTime, storageItemTemplate.CreatedOn);
            if (!storageItemTemplate.Flags.HasValue)
                db.AddInParameter(updateUserCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(updateUserCommand, "flags", DbType.Int32, storageItemTemplate.Flags);
            if (storageItemTemplate.LastUpdatedBy == null)
                db.AddInParameter(updateUserCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(updateUserCommand, "lastUpdatedBy", DbType.String, storageItemTemplate.LastUpdatedBy);
            if (!storageItemTemplate.LastUpdatedOn.HasValue)
                db.AddInParameter(updateUserCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(updateUserCommand, "lastUpdatedOn", DbType.DateTime, storageItemTemplate.LastUpdatedOn);
            // Movable follows the same HasValue rule as Active. True and false are passed, and a
            // missing value takes the value-less overload.
            if (!storageItemTemplate.Movable.HasValue)
                db.AddInParameter(updateUserCommand, "movable", DbType.Boolean);
            else
                db.AddInParameter(updateUserCommand, "movable", DbType.Boolean, storageItemTemplate.Movable);
            if (!storageItemTemplate.ParentStorageTemplateID.HasValue)
                db.AddInParameter(updateUserCommand, "parentStorageTemplateID", DbType.Int32);
            else
                db.AddInParameter(updateUserCommand, "parentStorageTemplateID", DbType.Int32, storageItemTemplate.ParentStorageTemplateID);
            if (storageItemTemplate.StorageTemplateDescription == null)
                db.AddInParameter(updateUserCommand, "storageTemplateDescription", DbType.String);
            else
                db.AddInParameter(updateUserCommand, "storageTemplateDescription", DbType.String, storageItemTemplate.StorageTemplateDescription);
            // storageTemplateID is added with no missing-value test. Its value is passed whatever
            // it is.
            db.AddInParameter(updateUserCommand, "storageTemplateID", DbType.Int32, storageItemTemplate.StorageTemplateID);
            if (storageItemTemplate.StorageTemplateName == null)
                db.AddInParameter(updateUserCommand, "storageTemplateName", DbType.String);
            else
                db.AddInParameter(updateUserCommand, "storageTemplateName", DbType.String, storageItemTemplate.StorageTemplateName);
            // locationID is also passed straight through with no test, unlike the fields around
            // it.
            db.AddInParameter(updateUserCommand, "locationID", DbType.Int32, storageItemTemplate.LocationID);
            if (!storageItemTemplate.StorageTemplateTypeID.HasValue)
                db.AddInParameter(updateUserCommand, "storageTemplateTypeID", DbType.Int32);
            else
                db.AddInParameter(updateUserCommand, "storageTemplateTypeID", DbType.Int32, storageItemTemplate.StorageTemplateTypeID);
            // The parameters are all added before returning, so a caller can use the command
            // directly.
            return updateUserCommand;
        }

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty maps database parameter name to business entity name.
        /// </summary>
        /// <param name="dbParameter">dbParameter as a string.</param>
        /// <returns>Returns string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive lookup: "parentStorageTemplateID" returns "ParentStorageTemplateID",
            // while "ParentStorageTemplateID" reaches the default.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "capacity":
                    return "Capacity";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "movable":
                    return "Movable";
                case "parentStorageTemplateID":
                    return "ParentStorageTemplateID";
                case "storageTemplateDescription":
                    return "StorageTemplateDescription";
                case "storageTemplateID":
                    return "StorageTemplateID";
                case "storageTemplateName":
                    return "StorageTemplateName";
                case "locationID":
                    return "LocationID";
                case "storageTemplateTypeID":
                    return "StorageTemplateTypeID";
                default:
                    // The unknown name goes into the exception's paramName, and the message is
                    // formatted from the resource under the current culture.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
