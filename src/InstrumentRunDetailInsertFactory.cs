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
    /// Class that provides methods for loading instances of the 
    /// <see cref="InstrumentRunDetail"/> class from the InstrumentRunDetail table
    /// in the LIMSDAL database. This class constructs an
    /// insert factory for inserting new rows in the table and 
    /// mapping of the insert statement's database parameter names to
    /// to <see cref="InstrumentRunDetail"/> object's structure. 
    /// </summary>
    internal sealed class InstrumentRunDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InstrumentRunDetail>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentRunDetailInsertFactory" /> class.
        /// </summary>
        public InstrumentRunDetailInsertFactory() { }

        /// <summary>
        /// Constructs an insert command that inserts a new
        /// row in the InstrumentRunDetail table in the LIMSDAL database.  
        /// </summary>
        /// <param name="db">A reference to the LIMSDAL database that
        /// contains the InstrumentRunDetail table.</param>
        /// <param name="instrumentRunDetail"> An instance of an<see cref="InstrumentRunDetail"/> 
        /// that represents a row in the <i>InstrumentRunDetail</i> table. </param>
        /// <returns>A <see cref="DbCommand"/> that represents a insert command that can be used to
        /// create a new row in the InstrumentRunDetail table.
        /// </returns>
        public DbCommand ConstructInsertCommand(Database db, InstrumentRunDetail instrumentRunDetail)
        {

            // The stored procedure name and every parameter name below must match the database
            // definition exactly; a renamed parameter is also reported back by name through
            // MapDbParameterToBusinessEntityProperty.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertInstrumentRunDetail");
            // A null property adds the parameter with no value instead of skipping it, so the
            // procedure still receives every parameter it declares.
            if (instrumentRunDetail.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String, instrumentRunDetail.CreatedBy);
            }

            // CreatedOn is compared with null, so a missing timestamp goes out as an untyped
            // parameter rather than as a default DateTime value.
            if (instrumentRunDetail.CreatedOn == null)
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, instrumentRunDetail.CreatedOn);
            }

            if (instrumentRunDetail.FileName == null)
            {
                db.AddInParameter(insertCommand, "fileName", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "fileName", DbType.String, instrumentRunDetail.FileName);
            }

            // Flags follows the same rule: a null value still adds the parameter, only without a
            // value.
            if (instrumentRunDetail.Flags == null)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, instrumentRunDetail.Flags);
            }

            // This is an output parameter; the value passed in is not used as input, and SetNewID
            // reads the generated key back from it after the procedure runs.
            db.AddOutParameter(insertCommand, "instrumentRunDetailID", DbType.Int32, instrumentRunDetail.InstrumentRunDetailID);

            // InstrumentRunID and ProcessStepID are always sent with a value, with no null branch,
            // so the entity must carry them before insert.
            db.AddInParameter(insertCommand, "instrumentRunID", DbType.Int32, instrumentRunDetail.InstrumentRunID);

            if (instrumentRunDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, instrumentRunDetail.LastUpdatedBy);
            }

            if (instrumentRunDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, instrumentRunDetail.LastUpdatedOn);
            }

            db.AddInParameter(insertCommand, "processStepID", DbType.Int32, instrumentRunDetail.ProcessStepID);

            // Active is always sent with the entity's value, with no null branch.
            db.AddInParameter(insertCommand, "active", DbType.Boolean, instrumentRunDetail.Active);

            if (instrumentRunDetail.ProcessStepMode == null)
            {
                db.AddInParameter(insertCommand, "processStepMode", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "processStepMode", DbType.String, instrumentRunDetail.ProcessStepMode);
            }

            if (instrumentRunDetail.SequenceNo == null)
            {
                db.AddInParameter(insertCommand, "sequenceNo", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "sequenceNo", DbType.Int32, instrumentRunDetail.SequenceNo);
            }

            if (instrumentRunDetail.StatusID == null)
            {
                db.AddInParameter(insertCommand, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "statusID", DbType.Int32, instrumentRunDetail.StatusID);
            }

            if (instrumentRunDetail.ProcessFile == null)
            {
                db.AddInParameter(insertCommand, "processFile", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "processFile", DbType.String, instrumentRunDetail.ProcessFile);
            }

            return insertCommand;
        }

        /// <summary>
        /// Updates an <see cref="InstrumentRunDetail"/>'s unique identifier
        /// after the successful creation of a new database row for the entity.
        /// </summary>
        /// <param name="db">A reference to the database where the row was inserted.</param>
        /// <param name="command">The command that was used to create the new row.</param>
        /// <param name="instrumentRunDetail">The entity requested to be
        /// saved.</param>
        public void SetNewID(Database db, DbCommand command, InstrumentRunDetail instrumentRunDetail)
        {
            // The cast to Int32 fails if the procedure leaves the output parameter as DBNull, so
            // the procedure must always set it on a successful insert.
            Int32 newInstrumentRunDetailID = (Int32)db.GetParameterValue(command, "instrumentRunDetailID");
            instrumentRunDetail.InstrumentRunDetailID = newInstrumentRunDetailID;
        }

        /// <summary>
        /// Provides a name mapping for insert SP command parameters. This 
        /// mapping captures the differences between the parameter names in the 
        /// database and the related <see cref="InstrumentRunDetail"/> 
        /// business entity property names.
        /// </summary>
        /// <param name="dbParameter">The database insert command's parameter
        /// name for which to return a corresponding <see cref="InstrumentRunDetail"/> 
        /// business entity property name.</param>
        /// <returns>A <see cref="string"/> that is the name of
        /// an <see cref="InstrumentRunDetail"/>entity's property.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown whenever <i>dbParameter</i> 
        /// is not a valid insert command parameter name.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only input parameters are listed; instrumentRunDetailID is an output parameter, so a
            // validation error naming it ends in ArgumentException here.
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

                case "sequenceNo":
                    return "SequenceNo";

                case "statusID":
                    return "StatusID";

                case "processFile":
                    return "ProcessFile";

                case "active":
                    return "Active";

                // An unknown name is reported as ArgumentException with the unmatched name as the
                // parameter name, not as a mapped validation error.
                default:
                    var ex = new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName), dbParameter);
                    throw ex;
            }
        }
    }
}
