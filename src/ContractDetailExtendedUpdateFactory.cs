/*
 * Builds the stored-procedure command that overwrites one existing ContractDetailExtended row,
 * found by its ContractDetailExtendedID, with every field currently held on the entity. The
 * repository's Save passes this factory and the entity to the base repository. The same object
 * maps parameter names to property names when a SqlException carries a validation error. Unlike
 * the insert factory, it sends the key as an input and declares no output parameter, so nothing is
 * written back to the entity.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for constructing update commands for <see cref="ContractDetailExtended"/>.
    /// </summary>
    internal class ContractDetailExtendedUpdateFactory : IUpdateFactory<ContractDetailExtended>
    {
        
        /// <summary>
        /// Constructs the update command for the specified <see cref="ContractDetailExtended"/> object.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="contractDetailExtended">The <see cref="ContractDetailExtended"/> object to be updated.</param>
        public DbCommand ConstructUpdateCommand(Database db, ContractDetailExtended contractDetailExtended)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateContractDetailExtended");

            // The key is sent as given with no check, so the entity must already carry the
            // identity set by Add or by a load.
            db.AddInParameter(command, "contractDetailExtendedID", DbType.Int32, contractDetailExtended.ContractDetailExtendedID);
            db.AddInParameter(command, "contractID", DbType.Int32, contractDetailExtended.ContractID);
            // Every field is sent on each update, not only the changed ones. A null property takes
            // the overload with no value, so the procedure always receives all eleven inputs.
            if (contractDetailExtended.BelongsTo == null)
            {
                db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "belongsTo", DbType.String, contractDetailExtended.BelongsTo);
            }
            if (contractDetailExtended.RecordID == null)
            {
                db.AddInParameter(command, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "recordID", DbType.String, contractDetailExtended.RecordID);
            }
            if (contractDetailExtended.SequenceNo == null)
            {
                db.AddInParameter(command, "sequenceNo", DbType.Int16);
            }
            else
            {
                // Sent as Int16, matching the GetInt16 read in the reader factories.
                db.AddInParameter(command, "sequenceNo", DbType.Int16, contractDetailExtended.SequenceNo);
            }
            if (contractDetailExtended.Active == null)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, contractDetailExtended.Active);
            }
            if (contractDetailExtended.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, contractDetailExtended.Flags);
            }
            if (contractDetailExtended.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, contractDetailExtended.CreatedBy);
            }
            if (contractDetailExtended.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, contractDetailExtended.CreatedOn);
            }
            if (contractDetailExtended.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, contractDetailExtended.LastUpdatedBy);
            }
            if (contractDetailExtended.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, contractDetailExtended.LastUpdatedOn);
            }
            // No output parameter is declared. A concurrency error raised by the procedure with
            // the matching state reaches the caller as a ConcurrencyViolationException thrown by
            // the repository.
            return command;
        }
        
        /// <summary>
        /// Maps the given database parameter to name of the <see cref="ContractDetailExtended"/> class's property.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>Name of the <see cref="ContractDetailExtended"/> class's property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used when the repository splits a validation message at ':'; for example "flags:..."
            // maps to the property name "Flags".
            switch (dbParameter)
            {
                case "contractDetailExtendedID":
                    return "ContractDetailExtendedID";
                case "contractID":
                    return "ContractID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "sequenceNo":
                    return "SequenceNo";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // An unlisted name, including a case variant, raises an ArgumentException in place
                // of the validation exception.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
