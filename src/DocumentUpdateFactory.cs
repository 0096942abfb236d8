using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class used to construct the command required to update a document's information in the LIMS database.
    /// </summary>
    internal sealed class DocumentUpdateFactory :
        IDbToBusinessEntityNameMapper,
        IUpdateFactory<Document>
    {

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentUpdateFactory"/> class.
        /// </summary>
        public DocumentUpdateFactory()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Constructs the command required to update information about a document in the LIMS database.
        /// </summary>
        /// <param name="db">The database object that encapsulates the database connectivity methods.</param>
        /// <param name="document">The Document business entity that is to be used to update information about the document in the database.</param>
        /// <returns>A <see cref="DbCommand" /> object that can be used to update information about a document in the LIMS database.</returns>
        public DbCommand ConstructUpdateCommand(Database db, Document document)
        {
            // Get the stored procedure command.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateDocument");

            // DocumentID
            db.AddInParameter(
                dbCommand,
                "documentID",
                DbType.Int32,
                document.DocumentID);

            // BelongsTo
            if (document.BelongsTo == null)
                db.AddInParameter(
                    dbCommand,
                    "belongsTo",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "belongsTo",
                    DbType.String,
                    document.BelongsTo);

            // CreatedBy
            if (document.CreatedBy == null)
                db.AddInParameter(
                    dbCommand,
                    "createdBy",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "createdBy",
                    DbType.String,
                    document.CreatedBy);

            // CreatedOn
            if (document.CreatedOn == null)
                db.AddInParameter(
                    dbCommand,
                    "createdOn",
                    DbType.DateTime);
            else
                db.AddInParameter(
                    dbCommand,
                    "createdOn",
                    DbType.DateTime,
                    document.CreatedOn);

            // DocumentTypeID
            db.AddInParameter(
                dbCommand,
                "documentTypeID",
                DbType.Int32,
                document.DocumentTypeID);

            // FileName
            if (document.FileName == null)
                db.AddInParameter(
                    dbCommand,
                    "fileName",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "fileName",
                    DbType.String,
                    document.FileName);

            // FilePath
            if (document.FilePath == null)
                db.AddInParameter(
                    dbCommand,
                    "filePath",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "filePath",
                    DbType.String,
                    document.FilePath);

            // Flags
            if (document.Flags == null)
                db.AddInParameter(
                    dbCommand,
                    "flags",
                    DbType.Int32);
            else
                db.AddInParameter(
                    dbCommand,
                    "flags",
                    DbType.Int32,
                    document.Flags);

            // LastUpdatedBy
            if (document.LastUpdatedBy == null)
                db.AddInParameter(
                    dbCommand,
                    "lastUpdatedBy",
                    DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "lastUpdatedBy",
                    DbType.String,
                    document.LastUpdatedBy);

            // LastUpdatedOn
            if (document.LastUpdatedOn == null)
                db.AddInParameter(
                    dbCommand,
                    "lastUpdatedOn",
                    DbType.DateTime);
            else
                db.AddInParameter(
                    dbCommand,
                    "lastUpdatedOn",
                    DbType.DateTime,
                    document.LastUpdatedOn);

            // LocationID
            db.AddInParameter(
                dbCommand,
                "locationID",
                DbType.Int32,
                document.LocationID);

            // TemplateFile
            db.AddInParameter(
                dbCommand,
                "templateFile",
                DbType.Binary,
                document.TemplateFile);

            // Unlike the insert command, this command adds TemplateFile without a null check or an
            // explicit size, so a null array is handed to the library as is.
            return dbCommand;
        }


        /// <summary>
        /// Maps the name of a DbParameter object to the corresponding property name of the Document class.
        /// </summary>
        /// <param name="dbParameter">The full name of the DbParameter is used as an input parameter to the method, as string object.</param>
        /// <returns>A string object representing the property name corresponding to the input parameter, if the latter is found.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // We are looking for input parameters provided to the stored procedure.
            // The objective is to find the corresponding public property contained within the class.
            // We return the string name of the mapped property.
            switch (dbParameter)
            {
                // DocumentID
                case "documentID":
                    // Only names that occur in UpdateDocument validation messages need a case; an
                    // unmatched name ends in ArgumentException.
                    return "DocumentID";
                // BelongsTo
                case "belongsTo":
                    return "BelongsTo";
                // CreatedBy
                case "createdBy":
                    return "CreatedBy";
                // CreatedOn
                case "createdOn":
                    return "CreatedOn";
                // DocumentTypeID
                case "documentTypeID":
                    return "DocumentTypeID";
                // FileName
                case "fileName":
                    return "FileName";
                // FilePath
                case "filePath":
                    return "FilePath";
                // Flags
                case "flags":
                    return "Flags";
                // LastUpdatedBy
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                // LastUpdatedOn
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // LocationID
                case "locationID":
                    return "LocationID";
                // TemplateFile
                case "templateFile":
                    return "TemplateFile";
                // Any parameter added to the command without a case here turns its validation
                // error into an ArgumentException.
                default:
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                                    dbParameter);
            }
        }
        #endregion
    }
}
