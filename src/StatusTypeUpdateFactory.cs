/*
 * Builds the stored procedure call that updates an existing StatusType, and translates parameter
 * names found in server validation messages back into StatusType property names.
 * ConstructUpdateCommand adds eight input parameters by name, and statusTypeID goes in as an
 * ordinary input carrying the entity's existing key. The mapper's switch has a case for each of
 * those eight names and throws ArgumentException for any other. A parameter added to the command
 * without a matching case would therefore turn its validation errors into ArgumentException.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how a StatusType object should be Updated in the repository.
    /// </summary>
    /// <remarks>
    /// This class Defines the Update behavior and data of a StatusType object.
    /// </remarks>
    internal class StatusTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StatusType>
    {
        /// <summary>
        /// Implements <see cref="IUpdateFactory{TEntity}.ConstructUpdateCommand"/>
        /// </summary>
        /// <param name="db">Database that the DbCommand will be associated with.</param>
        /// <param name="statusType">StatusType Entity.</param>
        /// <returns>An instance of DbCommand</returns>
        public DbCommand ConstructUpdateCommand(Database db, StatusType statusType)
        {
            // Created fresh on each call; running the command is left to the caller.
            var command = db.GetStoredProcCommand("UpdateStatusType");
            // Null properties still get their parameter, added without a value, so the procedure
            // receives all eight parameters no matter which properties are set.
            if (statusType.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, statusType.CreatedBy);
            }
            if (statusType.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, statusType.CreatedOn);
            }
            if (statusType.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, statusType.Flags);
            }
            if (statusType.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, statusType.LastUpdatedBy);
            }
            if (statusType.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, statusType.LastUpdatedOn);
            }
            // LocationID is sent without a null check.
            db.AddInParameter(command, "locationID", DbType.Int32, statusType.LocationID);
            // StatusTypeID is an input here, carrying the key of the record being updated.
            db.AddInParameter(command, "statusTypeID", DbType.Int32, statusType.StatusTypeID);
            // StatusTypeName follows the same pattern as the other nullable properties: no value
            // when null, else the string.
            if (statusType.StatusTypeName == null)
            {
                db.AddInParameter(command, "statusTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "statusTypeName", DbType.String, statusType.StatusTypeName);
            }
            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Implements <see cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        /// </summary>
        /// <param name="dbParameter">The name of the parameter in the database.</param>
        /// <returns>The name of the property in the business entity class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Example: a validation message naming statusTypeName maps to StatusTypeName, while a
            // name such as statusID has no case here and throws.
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
                case "statusTypeID":
                    return "StatusTypeID";
                case "statusTypeName":
                    return "StatusTypeName";
                default:
                    // The exception message is the unrecognised name itself.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
