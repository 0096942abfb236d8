/*
 * Builds the "GetDocumentSearch" command from a GetDocumentSearchIdentity, and maps the
 * procedure's seven parameter names back to that identity's properties. Filter and paging values
 * are copied as they are, nulls included. The procedure alone decides how a missing criterion is
 * treated.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;

    internal sealed class GetDocumentSearchSelectionFactory : ISelectionFactory<GetDocumentSearchIdentity>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// domainObject must not be null, because each parameter line reads one of its properties.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetDocumentSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetDocumentSearch");
			// Both outcomes of each conditional give the same DbType, so every field has a fixed
			// parameter type. The nullable value itself is passed in the same call.
			db.AddInParameter(dbCommand, "documentID", ((domainObject.DocumentID == null) ? DbType.Int32 : DbType.Int32), domainObject.DocumentID);
			db.AddInParameter(dbCommand, "locationID", ((domainObject.LocationID == null) ? DbType.Int32 : DbType.Int32), domainObject.LocationID);
			db.AddInParameter(dbCommand, "belongsTo", ((domainObject.BelongsTo == null) ? DbType.String : DbType.String), domainObject.BelongsTo);
			db.AddInParameter(dbCommand, "documentTypeID", ((domainObject.DocumentTypeID == null) ? DbType.Int32 : DbType.Int32), domainObject.DocumentTypeID);
			db.AddInParameter(dbCommand, "currentPage", ((domainObject.CurrentPage == null) ? DbType.Int32 : DbType.Int32), domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", ((domainObject.PageSize == null) ? DbType.Int32 : DbType.Int32), domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", ((domainObject.SortBy == null) ? DbType.String : DbType.String), domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Case-sensitive mapping from the seven camel-case parameter names to the identity's
        /// property names. Any other input throws an ArgumentException that names it.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "documentID":
					return "DocumentID";
				case "locationID":
					return "LocationID";
				case "belongsTo":
					return "BelongsTo";
				case "documentTypeID":
					return "DocumentTypeID";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
    }
}
