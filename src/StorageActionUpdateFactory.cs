/*
 * Builds the stored-procedure command that writes a StorageAction's fields back to the database.
 * ConstructUpdateCommand adds one input parameter per field, using the overload without a value
 * when a string is null or a nullable has no value. It sends StorageActionID as an input, so the
 * procedure receives the entity's ID. MapDbParameterToBusinessEntityProperty turns each of the
 * nine parameter names into its property name. The command is returned unexecuted, and the class
 * keeps no state.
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
    /// StorageAction update factory.
    /// </summary>
    internal class StorageActionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StorageAction>
    {
        #region IUpdateFactory<StorageAction> Members

        /// <summary>
        /// Constructs an UPDATE DbCommand object.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="storageAction">The storageAction.</param>
        /// <returns>A DbCommand object.</returns>
        public DbCommand ConstructUpdateCommand(Database db, StorageAction storageAction)
        {
            // The command only names the procedure. Execution, and any check of rows affected,
            // happen outside this factory.
            DbCommand command = db.GetStoredProcCommand("UpdateStorageAction");

            // Null handling is the same as in the insert factory. Every parameter is declared,
            // with or without a value, so the procedure always gets the full list.
            if (storageAction.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String, storageAction.CreatedBy);
            }

            // An empty nullable is sent through the valueless overload. It is not replaced by a
            // default date or number.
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

            // LocationID is passed as it stands, with no null branch.
            db.AddInParameter(command, "locationID", System.Data.DbType.Int32, storageAction.LocationID);

            if (storageAction.StorageActionDescription == null)
            {
                db.AddInParameter(command, "storageActionDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "storageActionDescription", System.Data.DbType.String, storageAction.StorageActionDescription);
            }

            // Here storageActionID is an input, where the insert factory declares it as an output.
            // Whatever ID the entity holds is sent, so it must already be set.
            db.AddInParameter(command, "storageActionID", System.Data.DbType.Int32, storageAction.StorageActionID);

            if (storageAction.StorageActionName == null)
            {
                db.AddInParameter(command, "storageActionName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "storageActionName", System.Data.DbType.String, storageAction.StorageActionName);
            }

            // The command goes back unexecuted. This factory has no step that reads values back
            // after it runs.
            return command;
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
            // The switch is case-sensitive and covers all nine parameters added above,
            // storageActionID included.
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
                // This case makes the key name resolvable here, while the insert mapper throws for
                // it.
                case "storageActionID":
                    return "StorageActionID";
                case "storageActionName":
                    return "StorageActionName";
                // Any other name throws an ArgumentException with the name as ParamName.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion

    }
}
