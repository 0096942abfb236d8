/*
 * Builds the InsertStorageMovement procedure call from a StorageMovement, reads the generated
 * identifier back into the entity, and maps parameter names to property names for validation
 * errors. StorageMovementRepository.Add runs it through the base Add and routes any SqlException
 * to HandleSqlException with this factory as the mapper. storageMovementID is an output parameter,
 * so SetNewID only finds the new value once the command has executed. The parameter names in
 * ConstructInsertCommand, the one read in SetNewID and the case labels in the mapper have to
 * agree; an unrecognised name in a validation message turns into an ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs an Insert command for a storage movement.
    /// </summary>
    internal sealed class StorageMovementInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StorageMovement>
    {
        #region IInsertFactory<StorageMovement> Members

        public DbCommand ConstructInsertCommand(Database db, StorageMovement storageMovement)
        {
            // Each call builds a fresh command; nothing is kept between inserts.
            DbCommand command = db.GetStoredProcCommand("InsertStorageMovement");
            // Declared as an output parameter: its value is read back by SetNewID once the
            // procedure has run.
            db.AddOutParameter(command, "storageMovementID", DbType.Int32, storageMovement.StorageMovementID);
            // Each optional string is checked for null and each nullable value for HasValue; the
            // parameter is added either way, so the command carries the same seventeen parameters
            // for every movement.
            if (storageMovement.BelongsTo == null)
                db.AddInParameter(command, "belongsTo", DbType.String);
            else
                db.AddInParameter(command, "belongsTo", DbType.String, storageMovement.BelongsTo);
            // RecordID is the one input field passed straight through without a null or HasValue
            // test.
            db.AddInParameter(command, "recordID", DbType.Int64, storageMovement.RecordID);
              
            if (storageMovement.Barcode == null)
                db.AddInParameter(command, "barcode", DbType.String);
            else
                db.AddInParameter(command, "barcode", DbType.String, storageMovement.Barcode);
                
            if (!storageMovement.StorageItemID.HasValue)
                db.AddInParameter(command, "storageItemID", DbType.Int32);
            else
                db.AddInParameter(command, "storageItemID", DbType.Int32, storageMovement.StorageItemID.Value);

            if (!storageMovement.PreviousStorageItemID.HasValue)
                db.AddInParameter(command, "previousStorageItemID", DbType.Int32);
            else
                db.AddInParameter(command, "previousStorageItemID", DbType.Int32, storageMovement.PreviousStorageItemID.Value);

            if (!storageMovement.StatusID.HasValue)
                db.AddInParameter(command, "statusID", DbType.Int32);
            else
                db.AddInParameter(command, "statusID", DbType.Int32, storageMovement.StatusID.Value);
            
            // The procedure parameter is outOfStore while the property is OutOfStoreOn; the mapper
            // below translates it back, and GetAllFromStorageMovementFactory reads the matching
            // OutOfStore column.
            if (!storageMovement.OutOfStoreOn.HasValue)
                db.AddInParameter(command, "outOfStore", DbType.DateTime);
            else
                db.AddInParameter(command, "outOfStore", DbType.DateTime, storageMovement.OutOfStoreOn.Value);

            if (storageMovement.OutOfStoreBy == null)
                db.AddInParameter(command, "outOfStoreBy", DbType.String);
            else
                db.AddInParameter(command, "outOfStoreBy", DbType.String, storageMovement.OutOfStoreBy);

            // Same naming split as outOfStore: inToStore on the procedure side, InToStoreOn on the
            // entity.
            if (!storageMovement.InToStoreOn.HasValue)
                db.AddInParameter(command, "inToStore", DbType.DateTime);
            else
                db.AddInParameter(command, "inToStore", DbType.DateTime, storageMovement.InToStoreOn.Value);

            if (storageMovement.InToStoreBy == null)
                db.AddInParameter(command, "inToStoreBy", DbType.String);
            else
                db.AddInParameter(command, "inToStoreBy", DbType.String, storageMovement.InToStoreBy);

            if (storageMovement.Description == null)
                db.AddInParameter(command, "description", DbType.String);
            else
                db.AddInParameter(command, "description", DbType.String, storageMovement.Description);
                     
            if (!storageMovement.Flags.HasValue)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, storageMovement.Flags.Value);

            if (storageMovement.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, storageMovement.CreatedBy);

            if (!storageMovement.CreatedOn.HasValue)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, storageMovement.CreatedOn.Value);

            if (storageMovement.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, storageMovement.LastUpdatedBy);

            if (!storageMovement.LastUpdatedOn.HasValue)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, storageMovement.LastUpdatedOn.Value);

            // Returned without being executed; SetNewID later reads the output parameter from this
            // same command object.
            return command;

        }

        /// <summary>
        /// The output parameter only holds the generated identifier once the procedure has run.
        /// Writing it back lets the caller keep using the same object, for example to Save or
        /// Remove it by its new StorageMovementID.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, StorageMovement storageMovement)
        {
            // The unboxing cast requires an int; if the procedure leaves the output as DBNull the
            // cast throws InvalidCastException and the entity keeps its old identifier.
            int newId = (int)db.GetParameterValue(command, "storageMovementID");
                storageMovement.StorageMovementID = newId;
        }

        /// <summary>
        /// Matching is exact and case sensitive; a message beginning "outOfStore:" yields
        /// OutOfStoreOn, and one beginning "barcode:" yields Barcode.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
                case "outOfStore":
                    return "OutOfStoreOn";
                case "outOfStoreBy":
                    return "OutOfStoreBy";
                case "inToStore":
                    return "InToStoreOn";
                case "inToStoreBy":
                    return "InToStoreBy";
                case "description":
                    return "Description";
                default:
                    // An unlisted name raises ArgumentException carrying that name as its
                    // parameter name, and this takes the place of the
                    // RepositoryValidationException that HandleSqlException was building.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
