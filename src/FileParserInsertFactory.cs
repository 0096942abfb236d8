using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the ado.net insert command factory for the InsertFileParser storedprocedure.
    /// </summary>
    internal sealed class FileParserInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FileParser>
    {
        #region Public Constructors

        /// <summary>
        /// Standard constructor
        /// </summary>
        public FileParserInsertFactory() { }
        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Construct a DbCommand isntance from the input instance and generate SQL execution on an instance of the insert delegate. 
        /// </summary>
        /// <param name="db">Database to use in constructing command parameters.</param>
        /// <param name="fileParser">File Parser to insert.</param>
        /// <returns>Database command.</returns>
        public DbCommand ConstructInsertCommand(Database db, FileParser fileParser)
        {
            // The parameters are added by name, so their order here does not have to follow the
            // procedure's declared order.
            DbCommand cmd = db.GetStoredProcCommand("InsertFileParser");

            // A null value adds the parameter with no value, so the procedure still gets every
            // parameter it declares.
            if (!fileParser.Active.HasValue)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, fileParser.Active);
            }

            if (fileParser.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, fileParser.CreatedBy);
            }

            if (!fileParser.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, fileParser.CreatedOn);
            }

            if (fileParser.DestinationPath == null)
            {
                db.AddInParameter(cmd, "destinationPath", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "destinationPath", DbType.String, fileParser.DestinationPath);
            }

            // SetNewID reads the new key back from this output parameter after the insert.
            db.AddOutParameter(cmd, "fileParserID", DbType.Int32, 4);

            if (!fileParser.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, fileParser.Flags);
            }

            // InstrumentImportTemplateID and LocationID are passed as they are, with no null
            // branch like the other fields.
            db.AddInParameter(cmd, "instrumentImportTemplateID", DbType.Int32, fileParser.InstrumentImportTemplateID);

            if (fileParser.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, fileParser.LastUpdatedBy);
            }

            if (!fileParser.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, fileParser.LastUpdatedOn);
            }

            db.AddInParameter(cmd, "locationID", DbType.Int32, fileParser.LocationID);

            if (fileParser.SourceFileType == null)
            {
                db.AddInParameter(cmd, "sourceFileType", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "sourceFileType", DbType.String, fileParser.SourceFileType);
            }

            if (fileParser.SourcePath == null)
            {
                db.AddInParameter(cmd, "sourcePath", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "sourcePath", DbType.String, fileParser.SourcePath);
            }

            if (fileParser.ArchivePath == null)
            {
                db.AddInParameter(cmd, "archivePath", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "archivePath", DbType.String, fileParser.ArchivePath);
            }
            
            // EmailAlertAddress is sent to the procedure.
            if (fileParser.EmailAlertAddress == null)
            {
                db.AddInParameter(cmd, "emailAlertAddress", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "emailAlertAddress", DbType.String, fileParser.EmailAlertAddress);
            }

            return cmd;
        }

        /// <summary>
        /// Set the business rule ID (aka pseudokey) provided by the input SQL parameter into the 
        /// business rule business entity. 
        /// </summary>
        /// <param name="db">Database to use in constructing command parameters.</param>
        /// <param name="command">The instance of the SQL command to get the input parameter value from.</param>
        /// <param name="fileParser">File Parser whose id is to be set.</param>
        public void SetNewID(Database db, DbCommand command, FileParser fileParser)
        {
            // This direct cast throws if the parameter value is DBNull or is not a boxed int.
            int fileParserID = (int)db.GetParameterValue(command, "fileParserID");
            fileParser.FileParserID = fileParserID;
        }

        /// <summary>
        /// Maps the database parameter name to the business entity property name.
        /// </summary>
        /// <param name="dbParameter">Database Parameter.</param>
        /// <returns>Business Entity Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This maps the parameter name taken from a validation error raised by the procedure
            // to the entity property name shown to the caller.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "destinationPath":
                    return "DestinationPath";
                case "flags":
                    return "Flags";
                case "instrumentImportTemplateID":
                    return "InstrumentImportTemplateID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "sourceFileType":
                    return "SourceFileType";
                case "sourcePath":
                    return "SourcePath";
                case "archivePath":
                    return "ArchivePath";
                case "emailAlertAddress":
                    return "EmailAlertAddress";
                default:
                    // Unmapped names include fileParserID; a validation error on it throws an
                    // ArgumentException from inside the exception handler.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion Methods
    }
}
