/*
 * Builds the stored-procedure command that rewrites an existing Document row from every Document
 * field, and turns the procedure's parameter names back into Document property names.
 * ConstructUpdateCommand adds one input parameter per field. For each field that can be null, it
 * picks either a parameter with no value or one that carries the value. The mapper lets shared
 * data-access code report a failing parameter under the matching entity property. The class holds
 * no fields, so the two methods share no state.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Globalization;

    internal class DocumentUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Document> {
        /// <summary>
        /// Returns an unexecuted command for the "UpdateDocument" procedure, and the caller runs
        /// it. Each parameter name must match the procedure's declared name and must also be a case
        /// in MapDbParameterToBusinessEntityProperty.
        /// </summary>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, Document document) {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("UpdateDocument");
            // When the value is null, the overload used adds the parameter with its name and type
            // but no value. When it is not null, the other overload adds the parameter with the
            // value set.
            if (document.BelongsTo == null) {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, document.BelongsTo);
            }
            if (document.CreatedBy == null) {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, document.CreatedBy);
            }
            if ((document.CreatedOn == null)) {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, document.CreatedOn);
            }
            // DocumentID, DocumentTypeID and LocationID are added directly with their current
            // values, with no null check.
            db.AddInParameter(dbCommand, "documentID", DbType.Int32, document.DocumentID);
            db.AddInParameter(dbCommand, "documentTypeID", DbType.Int32, document.DocumentTypeID);
            if (document.FileName == null) {
                db.AddInParameter(dbCommand, "fileName", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "fileName", DbType.String, document.FileName);
            }
            if (document.FilePath == null) {
                db.AddInParameter(dbCommand, "filePath", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "filePath", DbType.String, document.FilePath);
            }
            if ((document.Flags == null)) {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, document.Flags);
            }
            if (document.LastUpdatedBy == null) {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, document.LastUpdatedBy);
            }
            if ((document.LastUpdatedOn == null)) {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, document.LastUpdatedOn);
            }
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, document.LocationID);
            // Template bytes go through AddParameter so the size can be given as -1 rather than a
            // fixed length. The call also sets nullable to true, precision and scale to 0, no
            // source column and the default row version.
            if (document.TemplateFile == null) {
                db.AddInParameter(dbCommand, "templateFile", DbType.Binary);
            } else {
                db.AddParameter(dbCommand, "templateFile", DbType.Binary, -1, ParameterDirection.Input, true, 0, 0, null, DataRowVersion.Default, document.TemplateFile);
            }
            return dbCommand;
        }

        /// <summary>
        /// Turns a procedure parameter name into the Document property it came from, for example
        /// "lastUpdatedOn" into "LastUpdatedOn". The match is exact and case-sensitive.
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
                // Any name outside the twelve cases throws an ArgumentException. Its message is
                // the InvalidParameterName resource and its parameter name is the unmatched input.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
