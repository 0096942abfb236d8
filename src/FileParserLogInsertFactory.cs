using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Registers Input Parameters with the SprocDbCommand <c>InsertFileParserLog</c> instance passed to it in the <see cref="ConstructInsertCommand"/> method.
    /// </summary>
    internal sealed class FileParserLogInsertFactory
                  : IDbToBusinessEntityNameMapper
                   ,IInsertFactory<FileParserLog>
    {
        #region IInsertFactory<FileParserLog> Members

        /// <summary>
        /// Creates the insert command.
        /// </summary>
        /// <param name="db">The database which should be used in creating the command.</param>
        /// <param name="fileParserLog">FileParserLog instance containing data to save back into the database.</param>
        /// <returns>A SprocDbCommand instance for invocation by higher levels in the Repository layer.</returns>
        public DbCommand ConstructInsertCommand(Database db, FileParserLog fileParserLog)
        {
            // Every parameter is registered on each call; a null or empty property is sent as a
            // typed parameter with no value, never left out.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertFileParserLog");
            
            if (fileParserLog.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, fileParserLog.CreatedBy);
            }
            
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
            
            // FileParserID and LocationID are always sent with a value, because here they are
            // passed without a null check.
            db.AddInParameter(dbCommand, "fileParserID", DbType.Int32, fileParserLog.FileParserID);
            
            // SetNewID reads the new key back from this output parameter.
            db.AddOutParameter(dbCommand, "fileParserLogID", DbType.Int32, 4);
            
            if (fileParserLog.FileParserType == null)
            {
                db.AddInParameter(dbCommand, "fileParserType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "fileParserType", DbType.String, fileParserLog.FileParserType);
            }
            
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

            // locationID sits between lastUpdatedOn and parsedFile, keeping the alphabetical order
            // the other parameters follow.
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
            
            return dbCommand;
        }

        /// <summary>
        /// Set the primary key field of the fileParserLog parameter to the value of the primary
        /// key field returned in the DbCommand.
        /// </summary>
        /// <param name="db">The database on which the command has been executed.</param>
        /// <param name="command">The command which has just been executed inserting a new row.</param>
        /// <param name="fileParserLog">The FileParserLog object which has just been inserted.</param>
        public void SetNewID(Database db, DbCommand command, FileParserLog fileParserLog)
        {
            // The cast to int throws if the parameter comes back as DBNull or as a value that is
            // not an int.
            int newFileParserLogID = (int) db.GetParameterValue(command, "fileParserLogID");

            fileParserLog.FileParserLogID = newFileParserLogID;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>A string that represents the business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There is no case for fileParserLogID, so a validation error naming that parameter
            // throws ArgumentException while being mapped.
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
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
