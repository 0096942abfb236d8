/*
 * Builds the stored procedure call that updates a Status, and maps parameter names in server
 * validation messages back to Status property names. ConstructUpdateCommand sends eleven input
 * parameters, with statusID as the key of the existing row, and uses the same null-or-value
 * pattern for each nullable property. The mapper covers those same eleven names. Any other name
 * throws ArgumentException, whose message is the shared resource text and whose parameter name is
 * the unknown name. Unlike the insert factory, there is no output parameter and nothing to read
 * back after execution.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how a Status object should be Updated in the repository.
    /// </summary>
    /// <remarks>
    /// This class Defines the Update behavior and data of a Status object.
    /// </remarks>
    internal class StatusUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Status>
    {
        /// <summary>
        /// Implements <see cref="IUpdateFactory{TEntity}.ConstructUpdateCommand"/>
        /// </summary>
        /// <param name="db">Database that the DbCommand will be associated with.</param>
        /// <param name="status">Status Entity.</param>
        /// <returns>An instance of DbCommand</returns>
        public DbCommand ConstructUpdateCommand(Database db, Status status)
        {
            // A new command per call, with parameters added below one by one, each by name.
            var command = db.GetStoredProcCommand("UpdateStatus");
            // When CreatedBy is null the parameter is still added, without a value, so the
            // procedure gets the full parameter list.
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
            db.AddInParameter(command, "locationID", DbType.Int32, status.LocationID);
            // StatusID is an input here, carrying the existing key, whereas the insert factory
            // declares it as an output.
            db.AddInParameter(command, "statusID", DbType.Int32, status.StatusID);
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
            // StatusTypeID is passed without a null check, as are LocationID and StatusID.
            db.AddInParameter(command, "statusTypeID", DbType.Int32, status.StatusTypeID);
            return command;
        }

        /// <summary>
        /// Implements <see cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        /// </summary>
        /// <param name="dbParameter">The name of the parameter in the database.</param>
        /// <returns>The name of the property in the business entity class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Example: a message naming statusColor maps to StatusColor. statusID also maps here,
            // since it is an input for updates.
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
                case "statusID":
                    return "StatusID";
                case "statusName":
                    return "StatusName";
                case "statusColor":
                    return "StatusColor";
                case "statusAbbreviation":
                    return "StatusAbbreviation";
                case "statusTypeID":
                    return "StatusTypeID";
                default:
                    // The message is the resource text, and dbParameter becomes the exception's
                    // ParamName rather than part of its message.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
