/*
 * Builds the stored-procedure command that updates one InstrumentRunDetail row, and maps database
 * parameter names back to entity property names for error reporting. ConstructUpdateCommand adds
 * one input parameter per entity field, including instrumentRunDetailID, which here is an input
 * that identifies the row rather than an output as in the insert factory.
 * MapDbParameterToBusinessEntityProperty serves the repository's SQL error handling: when the
 * procedure raises a validation error, the text before the first colon of the message is passed
 * in, and the returned name is put into a RepositoryValidationException. The parameter names in
 * both methods therefore have to match each other and the procedure.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This class is used for building an update fetory that will modify a <see cref="InstrumentRunDetail"/> entity.
    /// </summary>
    internal class InstrumentRunDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InstrumentRunDetail>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentRunDetailUpdateFactory" /> class.
        /// </summary>
        public InstrumentRunDetailUpdateFactory()
        {
        }

        /// <summary>
        /// Constructs an update command for the <see cref="InstrumentRunDetail"/> entity.
        /// </summary>
        /// <param name="db">The database for the command.</param>
        /// <param name="instrumentRunDetail">The entity to update.</param>
        /// <returns>A <see cref="DbCommand"/> if success; otherwise <b>null</b>.</returns>
        public DbCommand ConstructUpdateCommand(Database db, InstrumentRunDetail instrumentRunDetail)
        {
            // Only the command is built here; executing it is left to the caller, which receives
            // the command with every parameter attached.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateInstrumentRunDetail");
            // For each nullable field, a null value adds the parameter without a value rather than
            // omitting it, so the procedure still receives every parameter it expects by name.
            if (instrumentRunDetail.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, instrumentRunDetail.CreatedBy);
            }

            if (instrumentRunDetail.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, instrumentRunDetail.CreatedOn);
            }

            if (instrumentRunDetail.FileName == null)
            {
                db.AddInParameter(updateCommand, "fileName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "fileName", DbType.String, instrumentRunDetail.FileName);
            }

            if (instrumentRunDetail.Flags == null)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, instrumentRunDetail.Flags);
            }

            // The key and foreign key are added without a null test; the value the entity holds is
            // what identifies the row to update.
            db.AddInParameter(updateCommand, "instrumentRunDetailID", DbType.Int32, instrumentRunDetail.InstrumentRunDetailID);

            db.AddInParameter(updateCommand, "instrumentRunID", DbType.Int32, instrumentRunDetail.InstrumentRunID);

            // Active and ProcessStepID are likewise passed straight through with no null branch.
            db.AddInParameter(updateCommand, "active", DbType.Boolean, instrumentRunDetail.Active);

            // LastUpdatedBy and LastUpdatedOn follow the same null rule; nothing here fills them
            // in, so the entity must carry the values wanted in the row.
            if (instrumentRunDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, instrumentRunDetail.LastUpdatedBy);
            }

            if (instrumentRunDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, instrumentRunDetail.LastUpdatedOn);
            }

            db.AddInParameter(updateCommand, "processStepID", DbType.Int32, instrumentRunDetail.ProcessStepID);

            if (instrumentRunDetail.ProcessStepMode == null)
            {
                db.AddInParameter(updateCommand, "processStepMode", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "processStepMode", DbType.String, instrumentRunDetail.ProcessStepMode);
            }

            if (instrumentRunDetail.SequenceNo == null)
            {
                db.AddInParameter(updateCommand, "sequenceNo", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequenceNo", DbType.Int32, instrumentRunDetail.SequenceNo);
            }

            if (instrumentRunDetail.StatusID == null)
            {
                db.AddInParameter(updateCommand, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "statusID", DbType.Int32, instrumentRunDetail.StatusID);
            }

            if (instrumentRunDetail.ProcessFile == null)
            {
                db.AddInParameter(updateCommand, "processFile", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "processFile", DbType.String, instrumentRunDetail.ProcessFile);
            }

            // Parameters are added by name, so the order in which they were attached does not need
            // to match the procedure's declaration.
            return updateCommand;
        }

        /// <summary>
        /// Called to retrieve the <see cref="InstrumentRunDetail"/> property that maps to the db parameter name.
        /// </summary>
        /// <param name="dbParameter">The databse parameter name.</param>
        /// <returns>The property name of the <see cref="InstrumentRunDetail"/> entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Receives the part of a validation message before its first colon; a name not listed
            // here throws ArgumentException, and that exception is what leaves the repository's
            // error handler instead of the validation exception.
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "fileName":
                    return "FileName";

                case "flags":
                    return "Flags";

                // Unlike the insert mapping, the row key is included, since it is an input
                // parameter of this update command.
                case "instrumentRunDetailID":
                    return "InstrumentRunDetailID";

                case "instrumentRunID":
                    return "InstrumentRunID";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "processStepID":
                    return "ProcessStepID";

                case "processStepMode":
                    return "ProcessStepMode";

                case "active":
                    return "active";

                case "sequenceNo":
                    return "SequenceNo";

                case "statusID":
                    return "StatusID";

                case "processFile":
                    return "ProcessFile";

                // The resource message is formatted with the current culture and dbParameter
                // becomes the exception's parameter name.
                default:
                    var ex = new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName), dbParameter);
                    throw ex;
            }
        }
    }
}
