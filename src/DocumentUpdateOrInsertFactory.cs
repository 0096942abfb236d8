/*
 * Builds the command for the "UpdateOrInsertDocument" procedure from a Document, and maps that
 * procedure's parameter names back to Document properties. No document identifier is added to the
 * command. Every field except the template is passed exactly as it is, null or not. The mapper
 * accepts the same twelve names as the update-only factory.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Globalization;

    internal class DocumentUpdateOrInsertFactory : IUpdateFactory<Document>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Each field but the template is added with its current value in a single call, so a null
        /// property arrives as a null value rather than through the overload without a value. This
        /// code does not decide between update and insert; the procedure does.
        /// </summary>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, Document document) {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("UpdateOrInsertDocument");
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, document.BelongsTo);
            db.AddInParameter(dbCommand, "createdBy", DbType.String, document.CreatedBy);
            db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, document.CreatedOn);
            db.AddInParameter(dbCommand, "documentTypeID", DbType.Int32, document.DocumentTypeID);
            db.AddInParameter(dbCommand, "fileName", DbType.String, document.FileName);
            db.AddInParameter(dbCommand, "filePath", DbType.String, document.FilePath);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, document.Flags);
            db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, document.LastUpdatedBy);
            db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, document.LastUpdatedOn);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, document.LocationID);
            // When TemplateFile is not null, the bytes are added with size -1 and nullable set to
            // true. When it is null, the parameter is added with only its name and binary type.
            if (document.TemplateFile == null) {
                db.AddInParameter(dbCommand, "templateFile", DbType.Binary);
            } else {
                db.AddParameter(dbCommand, "templateFile", DbType.Binary, -1, ParameterDirection.Input, true, 0, 0, null, DataRowVersion.Default, document.TemplateFile);
            }
            return dbCommand;
        }

        /// <summary>
        /// Exact, case-sensitive lookup from parameter name to property name. An unknown name
        /// throws an ArgumentException that names that input.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "belongsTo":
                    return "BelongsTo";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "documentID":
                    return "DocumentID";
                case "documentTypeID":
                    return "DocumentTypeID";
                case "fileName":
                    return "FileName";
                case "filePath":
                    return "FilePath";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "templateFile":
                    return "TemplateFile";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
