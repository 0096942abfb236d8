/*
 * Builds the command that runs the UpdateFileParserLog stored procedure from a FileParserLog
 * entity, and maps the procedure's parameter names back to entity property names.
 * ConstructUpdateCommand registers all twelve parameters on each call, in a fixed order. Null
 * strings and empty nullable fields are registered without a value, which Enterprise Library sends
 * as DBNull. In FileParserLogInsertFactory, fileParserLogID is an output parameter that receives
 * the generated key; here it is an input, so the entity must already carry the key, for example
 * one set by SetNewID after Add. FileParserLogRepository.Save passes an instance to
 * HandleSqlException, which uses MapDbParameterToBusinessEntityProperty to name the property in a
 * validation error. The class holds no state.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates an input command for updating a FileParserLog instance.
    /// </summary>
    internal class FileParserLogUpdateFactory : IDbToBusinessEntityNameMapper
                                               ,IUpdateFactory<FileParserLog>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileParserLogUpdateFactory"/> class.
        /// </summary>
        public FileParserLogUpdateFactory()
            : base()
        {
        }

        /// <summary>
        /// Creates the update command.
        /// </summary>
        /// <param name="db">The database which should be used in creating the command.</param>
        /// <param name="fileParserLog">FileParserLog instance containing data to save back into the database.</param>
        /// <returns>A DbCommand instance accepted by other methods in the <see cref="FileParserLogRepository"/> class.</returns>
        public DbCommand ConstructUpdateCommand(Database db, FileParserLog fileParserLog)
        {
            // Each field below has two branches that register the same name and DbType. The
            // procedure therefore sees the same parameter list whether or not a field is set.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateFileParserLog");
            
            // A null string is registered without a value and reaches the procedure as NULL. An
            // empty string is not null and is sent as an empty value.
            if (fileParserLog.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, fileParserLog.CreatedBy);
            }
            
            // Nullable value types are tested with HasValue. With a value, the DateTime is passed
            // boxed; with none, the parameter carries NULL.
            if (!fileParserLog.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, fileParserLog.CreatedOn);
            }
            
            if (fileParserLog.ErrorDescription == null)
            {
                db.AddInParameter(dbCommand, "errorDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "errorDescription", DbType.String, fileParserLog.ErrorDescription);
            }
            
            // FileParserID is sent with no null check, as are fileParserLogID and locationID.
            // Whatever value the entity holds goes to the procedure unchanged.
            db.AddInParameter(dbCommand, "fileParserID", DbType.Int32, fileParserLog.FileParserID);
            
            // This is the entity's existing key, passed as input. FileParserLogInsertFactory
            // registers the same name as an output parameter instead.
            db.AddInParameter(dbCommand, "fileParserLogID", DbType.Int32, fileParserLog.FileParserLogID);
            
            if (fileParserLog.FileParserType == null)
            {
                db.AddInParameter(dbCommand, "fileParserType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "fileParserType", DbType.String, fileParserLog.FileParserType);
            }
            
            // Flags and StatusID are nullable ints. With no value they go as NULL, not as 0.
            if (!fileParserLog.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, fileParserLog.Flags);
            }
            
            if (fileParserLog.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, fileParserLog.LastUpdatedBy);
            }
            
            if (!fileParserLog.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, fileParserLog.LastUpdatedOn);
            }
            
            // LocationID is sent unconditionally, like FileParserID above.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, fileParserLog.LocationID);
            
            if (fileParserLog.ParsedFile == null)
            {
                db.AddInParameter(dbCommand, "parsedFile", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "parsedFile", DbType.String, fileParserLog.ParsedFile);
            }
            
            if (!fileParserLog.StatusID.HasValue)
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32, fileParserLog.StatusID);
            }
            
            // The command is returned unexecuted; running it is left to the caller.
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members
        
        /// <summary>
        /// Maps the database parameter to business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>
        /// A string that represents the business entity property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Example: the procedure raises a validation error whose message is "statusID:text"
            // with the state HandleSqlException checks for. The handler splits at the colon and
            // this switch yields "StatusID". A RepositoryValidationException then carries that
            // property name and "text".
            switch (dbParameter)
            {
                case "createdBy": 
                    return "CreatedBy";
                case "createdOn": 
                    return "CreatedOn";
                case "errorDescription": 
                    return "ErrorDescription";
                case "fileParserID": 
                    return "FileParserID";
                case "fileParserLogID": 
                    return "FileParserLogID";
                case "fileParserType": 
                    return "FileParserType";
                case "flags": 
                    return "Flags";
                case "lastUpdatedBy": 
                    return "LastUpdatedBy";
                case "lastUpdatedOn": 
                    return "LastUpdatedOn";
                case "locationID": 
                    return "LocationID";
                case "parsedFile": 
                    return "ParsedFile";
                case "statusID": 
                    return "StatusID";
                default:
                    // Any name not registered by ConstructUpdateCommand throws, with the unmatched
                    // name as the exception message.
                    throw new ArgumentException(dbParameter);
            }
        }
        
        #endregion

    }
}
