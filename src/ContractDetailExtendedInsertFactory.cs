/*
 * Builds the stored-procedure command that inserts one ContractDetailExtended row, then copies the
 * generated key back onto the entity. The repository's Add passes this factory and the entity to
 * the base repository. When a SqlException is caught, the same factory acts as the name mapper, so
 * its parameter names must match both the procedure and the switch below. ConstructInsertCommand
 * must build the command and the command must run before SetNewID is called, because the new key
 * only exists in the output parameter after execution.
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
    /// A factory for constructing <see cref="ContractDetailExtended"/> insert commands.
    /// </summary>
    internal sealed class ContractDetailExtendedInsertFactory : IInsertFactory<ContractDetailExtended>
    {
        
        /// <summary>
        /// Constructs the insert command for the specified <see cref="ContractDetailExtended"/> object.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="contractDetailExtended">The <see cref="ContractDetailExtended"/> object to be inserted.</param>
        public DbCommand ConstructInsertCommand(Database db, ContractDetailExtended contractDetailExtended)
        {
            // Every parameter name added below must match the procedure's own parameter names,
            // because they are bound by name.
            DbCommand command = db.GetStoredProcCommand("InsertContractDetailExtended");

            // ContractID is added without a null check, unlike the fields that follow, so the
            // parameter always carries whatever the entity holds.
            db.AddInParameter(command, "contractID", DbType.Int32, contractDetailExtended.ContractID);
            // Each nullable field follows one pattern: a null property takes the AddInParameter
            // overload that has no value argument, and any other value is passed in. Either way
            // the parameter is added, so the procedure always receives all ten inputs plus the
            // output.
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
                // SequenceNo is sent as Int16, which matches the GetInt16 read in the reader
                // factories, so the stored value has to fit a 16-bit integer.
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
                // Both date fields are sent as DbType.DateTime and are read back with GetDateTime
                // by the reader factories.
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
            // The size 4 is the byte width of an Int32; the procedure places the new identity in
            // this output parameter for SetNewID to read.
            db.AddOutParameter(command, "contractDetailExtendedID", DbType.Int32, 4);

            return command;
        }
        
        /// <summary>
        /// Sets the new identity value of the specified <see cref="ContractDetailExtended"/> object after executing the specified command.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="command">The insert command.</param>
        /// <param name="contractDetailExtended">The <see cref="ContractDetailExtended"/> object to be updated.</param>
        public void SetNewID(Database db, DbCommand command, ContractDetailExtended contractDetailExtended)
        {
            // The unboxing cast to int needs the procedure to have assigned the output parameter,
            // because a DBNull value cannot be cast to int.
            int newID = (int)db.GetParameterValue(command, "ContractDetailExtendedID");
            // Writing the key onto the same object lets the caller pass it straight to Save or
            // Remove without reloading it.
            contractDetailExtended.ContractDetailExtendedID = newID;
        }

        /// <summary>
        /// Maps the given database parameter to name of the <see cref="ContractDetailExtended"/> class's property.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>Name of the <see cref="ContractDetailExtended"/> class's property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Translates a procedure parameter name into an entity property name. The repository
            // takes the text before the first ':' of a validation error message and passes it
            // here, so "sequenceNo" becomes "SequenceNo" in the RepositoryValidationException it
            // throws.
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

                // Any name that is not listed, including one that differs only in case, raises an
                // ArgumentException in place of the validation exception the repository was
                // building.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
