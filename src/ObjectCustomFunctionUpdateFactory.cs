/*
 * Builds the stored-procedure command that saves changes to an existing ObjectCustomFunction, and
 * translates that procedure's parameter names back to entity property names.
 * ObjectCustomFunctionRepository.Save passes an instance of this class to the base Save. When a
 * SqlException is caught, it hands the same instance to HandleSqlException as the name mapper. A
 * validation error raised by the procedure carries a message whose part before the first colon is
 * looked up here, so the parameter names added in the command and the cases in the switch must
 * match exactly.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System.Data.Common;

    internal class ObjectCustomFunctionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ObjectCustomFunction>
    {
        /// <summary>
        /// Constructs the UpdateCommand.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="objectCustomFunction">An object with the parameter values.</param>
        public DbCommand ConstructUpdateCommand(Database db, ObjectCustomFunction objectCustomFunction)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateObjectCustomFunction");


            // Each optional value follows the same pattern. The parameter is always added by name,
            // so the procedure gets the full set on every call. When the entity has no value, the
            // parameter is added with its type only and no value.
            if (objectCustomFunction.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, objectCustomFunction.CreatedBy);
            }

            if (!objectCustomFunction.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, objectCustomFunction.CreatedOn);
            }

            // The ID values are added without a null check, so they are always passed as given.
            db.AddInParameter(command, "customFunctionID", DbType.Int32, objectCustomFunction.CustomFunctionID);

            if (objectCustomFunction.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, objectCustomFunction.LastUpdatedBy);
            }

            if (!objectCustomFunction.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, objectCustomFunction.LastUpdatedOn);
            }

            db.AddInParameter(command, "objectCustomFunctionID", DbType.Int32, objectCustomFunction.ObjectCustomFunctionID);

            if (objectCustomFunction.Type == null)
            {
                db.AddInParameter(command, "type", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "type", DbType.String, objectCustomFunction.Type);
            }

            if (objectCustomFunction.Value == null)
            {
                db.AddInParameter(command, "value", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "value", DbType.String, objectCustomFunction.Value);
            }


            return command;
        }

        /// <summary>
        /// Maps a database object name to a ObjectCustomFunction property name.
        /// </summary>
        /// <param name="dbParameter">The database object to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Worked example: a validation message "value:Too long" splits into "value" and "Too
            // long". Here "value" maps to "Value", which becomes the property named in the
            // RepositoryValidationException. Keys are compared exactly, including case.
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "customFunctionID":
                    return "CustomFunctionID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "objectCustomFunctionID":
                    return "ObjectCustomFunctionID";
                case "type":
                    return "Type";
                case "value":
                    return "Value";
                // Any name not listed here throws ArgumentException, including a differently cased
                // one. That exception then escapes from HandleSqlException before it can throw the
                // validation exception.
                default:
                    throw new ArgumentException(
                                              string.Format(
                                                  CultureInfo.CurrentCulture,
                                                  GenericResources.InvalidParameterName),
                                              dbParameter);
            }
        }
    }
}
