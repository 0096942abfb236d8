/*
 * Builds the stored procedure call that inserts a Status, and afterwards copies the generated key
 * back onto the entity. ConstructInsertCommand adds one parameter per property, with statusID
 * declared as an output. SetNewID then reads that output from the same command once it has run, so
 * both calls must use one DbCommand, in that order. MapDbParameterToBusinessEntityProperty turns a
 * procedure parameter name taken from a server validation message back into a property name. It
 * covers every input parameter added here, while statusID, the output, has no case.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how a Status object should be Inserted in the repository.
    /// </summary>
    /// <remarks>
    /// This class Defines the Insert behavior and data of a Status object.
    /// </remarks>
    internal sealed class StatusInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Status>
    {
        #region IInsertFactory<Status> Members

        /// <summary>
        /// Implements <see cref="IInsertFactory{T}.ConstructInsertCommand"/>.
        /// </summary>
        /// <param name="db">Database that the DbCommand will be associated with.</param>
        /// <param name="status">Status Entity.</param>
        /// <returns>An instance of DbCommand</returns>
        public DbCommand ConstructInsertCommand(Database db, Status status)
        {
            // A new command per call; the caller executes it and then passes the same instance to
            // SetNewID.
            var command = db.GetStoredProcCommand("InsertStatus");
            // Each nullable property still gets its parameter, added without a value when the
            // property is null, so the procedure receives the full parameter list either way.
            if (status.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, status.CreatedBy);
            }
            if (status.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, status.CreatedOn);
            }
            if (status.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, status.Flags);
            }
            if (status.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, status.LastUpdatedBy);
            }
            if (status.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, status.LastUpdatedOn);
            }
            // LocationID is sent as it is, with no null check.
            db.AddInParameter(command, "locationID", DbType.Int32, status.LocationID);
            // The value the procedure writes into this output parameter is picked up later by
            // SetNewID.
            db.AddOutParameter(command, "statusID", DbType.Int32, status.StatusID);
            if (status.StatusName == null)
            {
                db.AddInParameter(command, "statusName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "statusName", DbType.String, status.StatusName);
            }
            if (status.StatusColor == null)
            {
                db.AddInParameter(command, "statusColor", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "statusColor", DbType.String, status.StatusColor);
            }
            if (status.StatusAbbreviation == null)
            {
                db.AddInParameter(command, "statusAbbreviation", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "statusAbbreviation", DbType.String, status.StatusAbbreviation);
            }
            // StatusTypeID is also passed straight through, with no null check.
            db.AddInParameter(command, "statusTypeID", DbType.Int32, status.StatusTypeID);
            return command;
        }

        /// <summary>
        /// Must be called only after the insert command has executed, since output parameter values
        /// are filled in by execution. If the procedure leaves the output as DBNull, the int cast
        /// throws InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Status status)
        {
            var statusID = (int)db.GetParameterValue(command, "statusID");
            // Writing the key onto the same Status lets the caller use the object as the stored
            // record right after Add.
            status.StatusID = statusID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Implements <see cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        /// </summary>
        /// <param name="dbParameter">The name of the parameter in the database.</param>
        /// <returns>The name of the property in the business entity class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Example: a validation message naming statusName yields StatusName. statusID has no
            // case because it is an output here, so a message naming it falls to the default and
            // throws.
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
                case "statusName":
                    return "StatusName";
                case "statusColor":
                    return "StatusColor";
                case "statusAbbreviation":
                    return "StatusAbbreviation";
                case "statusTypeID":
                    return "StatusTypeID";
                default:
                    // The ArgumentException carries only the unrecognised name as its message.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
