/*
 * Builds the UpdateStorageMovement command from a StorageMovement and maps database parameter
 * names to entity property names for validation errors. The ID, belongsTo and recordID are always
 * sent with their values. Every other field is checked first and, when absent, is still added but
 * with no value. As a result, the procedure always receives all seventeen parameters. Some fields
 * are tested with == null and others with HasValue.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    class StorageMovementUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StorageMovement>
    {

        public StorageMovementUpdateFactory()
        {
        }
        /// <summary>
        /// Each call builds a new command, and the factory keeps no state, so one instance can
        /// serve any number of updates.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, StorageMovement storageMovement)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateStorageMovement");
            // These three are added without a presence check, unlike every field after them.
            db.AddInParameter(command, "storageMovementID", DbType.Int32, storageMovement.StorageMovementID);
            db.AddInParameter(command, "belongsTo", DbType.String, storageMovement.BelongsTo);
            // recordID goes as Int64, so RecordID may hold values beyond the 32-bit range used for
            // the other IDs.
            db.AddInParameter(command, "recordID", DbType.Int64, storageMovement.RecordID);
            // Only null counts as absent here, so an empty string is sent as an empty string. The
            // equation update factory, by contrast, treats "" as missing.
            if (storageMovement.Barcode == null)
            {
                db.AddInParameter(command, "barcode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "barcode", DbType.String, storageMovement.Barcode);
            }
            // A missing StorageItemID adds the parameter with no value rather than omitting it, so
            // the parameter list has the same shape for every call.
            if (!storageMovement.StorageItemID.HasValue)
            {
                db.AddInParameter(command, "storageItemID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "storageItemID", DbType.Int32, storageMovement.StorageItemID);
            }
            // PreviousStorageItemID is checked apart from StorageItemID, so a movement may send
            // one location without the other.
            if (!storageMovement.PreviousStorageItemID.HasValue)
            {
                db.AddInParameter(command, "previousStorageItemID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "previousStorageItemID", DbType.Int32, storageMovement.PreviousStorageItemID);
            }
            // statusID follows the same rule: with no value, the parameter is added empty, not
            // dropped.
            if (!storageMovement.StatusID.HasValue)
            {
                db.AddInParameter(command, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "statusID", DbType.Int32, storageMovement.StatusID);
            }
            // Store-in and store-out each come as a date plus a user name. Each half is checked
            // separately, so a date can be sent without its user or the reverse.
            if (!storageMovement.InToStoreOn.HasValue)
            {
                db.AddInParameter(command, "inToStoreOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "inToStoreOn", DbType.DateTime, storageMovement.InToStoreOn);
            }
            if (storageMovement.InToStoreBy == null)
            {
                db.AddInParameter(command, "inToStoreBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "inToStoreBy", DbType.String, storageMovement.InToStoreBy);
            }
            if (!storageMovement.OutOfStoreOn.HasValue)
            {
                db.AddInParameter(command, "outOfStoreOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "outOfStoreOn", DbType.DateTime, storageMovement.OutOfStoreOn);
            }
            if (storageMovement.OutOfStoreBy == null)
            {
                db.AddInParameter(command, "outOfStoreBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "outOfStoreBy", DbType.String, storageMovement.OutOfStoreBy);
            }
            if (storageMovement.Description == null)
            {
                db.AddInParameter(command, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "description", DbType.String, storageMovement.Description);
            }
            if (!storageMovement.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.String, storageMovement.Flags);
            }

            // Creation fields are sent on update too, each with its own presence check.
            if (storageMovement.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, storageMovement.CreatedBy);
            }
            if (!storageMovement.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, storageMovement.CreatedOn);
            }
            if (storageMovement.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, storageMovement.LastUpdatedBy);
            }
            // When LastUpdatedOn has no value, the parameter carries none; this method does not
            // fill in a time itself.
            if (!storageMovement.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, storageMovement.LastUpdatedOn);
            }
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive with no lowercasing, so names must be spelled exactly.
            // For example, "storageItemID" maps to "StorageItemID", but "storageitemid" throws.
            switch (dbParameter)
            {
                case "clientStorageConfigurationID":
                    return "ClientStorageConfigurationID";
                case "coarseFreeDays":
                    return "CoarseFreeDays";
                case "coarseHoldDays":
                    return "CoarseHoldDays";
                case "coarseStorageActionID":
                    return "CoarseStorageActionID";
                case "comments":
                    return "Comments";
                // The audit names createdBy, createdOn, lastUpdatedBy and lastUpdatedOn map to
                // properties whose values the update command sends.
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "jobID":
                    return "JobID";
                case "storageMovementID":
                    return "StorageMovementID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "pulpFreeDays":
                    return "PulpFreeDays";
                case "pulpHoldDays":
                    return "PulpHoldDays";
                case "pulpStorageActionID":
                    return "PulpStorageActionID";
                case "residueFreeDays":
                    return "ResidueFreeDays";
                case "residueHoldDays":
                    return "ResidueHoldDays";
                case "residueStorageActionID":
                    return "ResidueStorageActionID";
                case "sampleTypeID":
                    return "SampleTypeID";
                // From belongsTo on, the cases cover the movement's own fields, each mapped to its
                // capitalized property name.
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "barcode":
                    return "Barcode";
                case "storageItemID":
                    return "StorageItemID";
                case "previousStorageItemID":
                    return "PreviousStorageItemID";
                case "statusID":
                    return "StatusID";
                case "inToStoreOn":
                    return "InToStoreOn";
                case "inToStoreBy":
                    return "InToStoreBy";
                case "outOfStoreOn":
                    return "OutOfStoreOn";
                case "outOfStoreBy":
                    return "OutOfStoreBy";
                case "description":
                    return "Description";
                default:
                    // Any other name throws ArgumentException with a formatted resource message,
                    // passing the raw name as the parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
