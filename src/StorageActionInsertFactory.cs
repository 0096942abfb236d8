/*
 * Prepares the stored-procedure call that inserts a StorageAction, and copies the generated key
 * back afterwards. ConstructInsertCommand adds one parameter per entity field. It uses the
 * overload without a value when a string is null or a nullable has no value, and registers
 * storageActionID as an output parameter. The caller must execute that command before calling
 * SetNewID, which reads the output and writes it onto the same entity.
 * MapDbParameterToBusinessEntityProperty translates the input parameter names back to property
 * names.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// StorageAction insert factory.
    /// </summary>
    internal sealed class StorageActionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StorageAction>
    {
        #region IInsertFactory<StorageAction> Members

        /// <summary>
        /// Constructs an INSERT DbCommand object.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="storageAction">The storageAction.</param>
        /// <returns>A DbCommand object.</returns>
        public DbCommand ConstructInsertCommand(Database db, StorageAction storageAction)
        {
            // The command is created here but not run, so it holds no connection yet.
            DbCommand command = db.GetStoredProcCommand("InsertStorageAction");

            // A null string takes the overload that supplies no value. The parameter is still
            // declared with its type, so the procedure's parameter list is the same whatever the
            // entity holds.
            if (storageAction.CreatedBy == null)
            {
                // No value is given in this branch; only the parameter's name and type are
                // declared.
                db.AddInParameter(command, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String, storageAction.CreatedBy);
            }

            // Nullable fields are tested with HasValue. An empty CreatedOn, Flags or LastUpdatedOn
            // goes through the valueless overload, just as the null strings do.
            if (!storageAction.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, storageAction.CreatedOn);
            }

            if (!storageAction.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", System.Data.DbType.Int32, storageAction.Flags);
            }

            if (storageAction.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, storageAction.LastUpdatedBy);
            }

            if (!storageAction.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, storageAction.LastUpdatedOn);
            }

            // LocationID is added without any null branch, and its value goes straight into the
            // parameter.
            db.AddInParameter(command, "locationID", System.Data.DbType.Int32, storageAction.LocationID);

            if (storageAction.StorageActionDescription == null)
            {
                db.AddInParameter(command, "storageActionDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "storageActionDescription", System.Data.DbType.String, storageAction.StorageActionDescription);
            }

            // This is an output parameter only; SetNewID reads it once the command has run.
            db.AddOutParameter(command, "storageActionID", System.Data.DbType.Int32, storageAction.StorageActionID);

            if (storageAction.StorageActionName == null)
            {
                db.AddInParameter(command, "storageActionName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "storageActionName", System.Data.DbType.String, storageAction.StorageActionName);
            }

            // The same command instance must be executed and then passed to SetNewID for the new
            // key to reach the entity.
            return command;
        }

        /// <summary>
        /// Sets the new id.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="command">The command.</param>
        /// <param name="storageAction">The storageAction.</param>
        public void SetNewID(Database db, DbCommand command, StorageAction storageAction)
        {
            // This reads the output value after execution. The unboxing cast to int succeeds only
            // if the procedure set an integer; a DBNull or unset value makes it throw.
            int storageActionID = (int)db.GetParameterValue(command, "storageActionID");
            // The key is written onto the entity passed in, so the caller's own object now carries
            // its ID.
            storageAction.StorageActionID = storageActionID;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a DB parameter.
        /// </summary>
        /// <param name="dbParameter">The original DB parameter.</param>
        /// <returns>A string value indicating the correspondent matched parameter by BusinessEntityProperty.</returns>
        /// <exception cref="System.ArgumentException"></exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps camel-case parameter names to Pascal-case property names. There is no case for
            // storageActionID, so asking for it reaches the default branch and throws.
            switch (dbParameter)
            {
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
                case "locationID":
                    return "LocationID";
                case "storageActionDescription":
                    return "StorageActionDescription";
                case "storageActionName":
                    return "StorageActionName";
                // Unknown names, including differently cased ones, throw an ArgumentException with
                // the name as ParamName.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
