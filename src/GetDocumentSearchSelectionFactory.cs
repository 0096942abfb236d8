/*
 * Turns a GetDocumentSearchIdentity into the GetDocumentSearch stored-procedure command and maps
 * that procedure's parameter names back to property names for validation errors.
 * DocumentRepository.GetDocumentSearch passes this factory to Find. Find runs the command and
 * builds each row with GetDocumentSearchFactory, which also reads RCount and TemplateFile. On a
 * SqlException the same instance serves HandleSqlException as the name mapper, so the names added
 * here and the case labels below must stay in step.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetDocumentSearchSelectionFactory
    /// </summary>
    internal sealed class GetDocumentSearchSelectionFactory : ISelectionFactory<GetDocumentSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetDocumentSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Each of the seven parameters is added on every call with its property as the value, even
        /// when that value is null. The parameter names added here must match the procedure's
        /// parameter names.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetDocumentSearchIdentity domainObject)
        {
            // Get the stored procedure command
            DbCommand dbCommand = db.GetStoredProcCommand("GetDocumentSearch");

            // DocumentID
            db.AddInParameter(
                dbCommand,
                "documentID",
                DbType.Int32,
                domainObject.DocumentID);

            // LocationID
            db.AddInParameter(
                dbCommand,
                "locationID",
                DbType.Int32,
                domainObject.LocationID);

            // BelongsTo
            db.AddInParameter(
                dbCommand,
                "belongsTo",
                DbType.String,
                domainObject.BelongsTo);

            // DocumentTypeID
            db.AddInParameter(
                dbCommand,
                "documentTypeID",
                DbType.Int32,
                domainObject.DocumentTypeID);

            // CurrentPage
            db.AddInParameter(
                dbCommand,
                "currentPage",
                DbType.Int32,
                domainObject.CurrentPage);

            // PageSize
            db.AddInParameter(
                dbCommand,
                "pageSize",
                DbType.Int32,
                domainObject.PageSize);

            // SortBy
            db.AddInParameter(
                dbCommand,
                "sortBy",
                DbType.String,
                domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// HandleSqlException splits the first error message at each colon and passes the text
        /// before the first colon here. For "documentTypeID: value required" the name is
        /// "documentTypeID", which returns "DocumentTypeID". A space before the name would match no
        /// case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // DocumentID
                case "documentID":
                    return "DocumentID";
                // LocationID
                case "locationID":
                    return "LocationID";
                // BelongsTo
                case "belongsTo":
                    return "BelongsTo";
                // DocumentTypeID
                case "documentTypeID":
                    return "DocumentTypeID";
                // CurrentPage
                case "currentPage":
                    // CurrentPage, PageSize and SortBy are properties of
                    // GetDocumentSearchIdentity, not of Document.
                    return "CurrentPage";
                // PageSize
                case "pageSize":
                    return "PageSize";
                // SortBy
                case "sortBy":
                    return "SortBy";
                default:
          // Any name outside these seven, including a differently cased one, throws here. The
          // ArgumentException then replaces the validation exception that HandleSqlException was
          // building.
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                                    dbParameter);
            }
        }
    }
}
