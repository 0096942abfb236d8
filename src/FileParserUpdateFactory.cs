/*
 * Builds the UpdateFileParser stored-procedure command that FileParserRepository.Save hands to the
 * base repository. It also translates procedure parameter names back into FileParser property
 * names. Every procedure parameter is added on each call, so the command's parameter set is the
 * same whatever the entity holds. When the procedure raises a validation error, HandleSqlException
 * splits the message at ':' and passes the part before it to
 * MapDbParameterToBusinessEntityProperty. The names in the switch must therefore match the names
 * added in ConstructUpdateCommand. Unlike the insert factory, the key fileParserID is an input
 * here and is also mapped.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// This class is the ado.net update command factory for the UpdateFileParser stored procedure.
    /// </summary>
    internal class FileParserUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<FileParser>
    {
        #region Public Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public FileParserUpdateFactory() { }
        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Construct a DbCommand isntance from the input instance and generate SQL execution on an instance of the update delegate. 
        /// </summary>
        /// <param name="db">Input database to use in constructing command parameters.</param>
        /// <param name="fileParser">File Parser to update.</param>
        /// <returns>A DbCommand configured to perform an update on a FileParser.</returns>
        public DbCommand ConstructUpdateCommand(Database db, FileParser fileParser)
        {
            // Nothing is checked on fileParser before use; a null entity makes the first property
            // read below throw NullReferenceException.
            DbCommand cmd = db.GetStoredProcCommand("UpdateFileParser");

            // Each nullable field uses one of two AddInParameter overloads: without a value when
            // the entity has none, otherwise with the value, so the parameter is declared either
            // way. For example, Active == null adds 'active' with no value, while Active == true
            // adds it carrying true.
            if (!fileParser.Active.HasValue)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, fileParser.Active);
            }

            // Text fields follow the same pattern with a null test instead of HasValue; an empty
            // string is not null and is sent as a value.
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

            // The key of the row to update is sent as given, with no null branch; unlike in the
            // insert command it is an input, and nothing is read back from it afterwards.
            db.AddInParameter(cmd, "fileParserID", DbType.Int32, fileParser.FileParserID);

            if (!fileParser.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, fileParser.Flags);
            }

            // InstrumentImportTemplateID and LocationID are passed straight through, without the
            // null test the other fields get.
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
            
            // EmailAlertAddress is the last parameter added; any parameter added here needs a
            // matching case in the mapper below, or a validation error naming it ends in
            // ArgumentException.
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
        /// Maps the database parameter name to the business entity property name.
        /// </summary>
        /// <param name="dbParameter">Database Parameter.</param>
        /// <returns>Business Entity Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch compares names exactly and case-sensitively. Worked example: a validation
            // message 'locationID:value not allowed' splits into 'locationID' and 'value not
            // allowed'. 'locationID' maps to 'LocationID', which HandleSqlException puts into a
            // RepositoryValidationException together with the text after the colon.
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
                // fileParserID is mapped because the update sends it as an input parameter, which
                // a validation error can name.
                case "fileParserID":
                    return "FileParserID";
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
                    // Any other name throws ArgumentException carrying that name, including one
                    // differing only in case, such as 'LocationID'. When reached from
                    // HandleSqlException, this exception is what the caller sees.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion Methods
    }
}
