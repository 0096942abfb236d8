/*
 * Builds the command for the spec comment search stored procedure, adding six input parameters
 * taken one for one from a GetSpecCommentSearchIdentity. It also maps those parameter names back
 * to the identity's properties when an error names one.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetSpecCommentSearchSelectionFactory
    /// </summary>
	internal sealed class GetSpecCommentSearchSelectionFactory : ISelectionFactory<GetSpecCommentSearchIdentity>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="domainObject"></param>
        /// <returns></returns>
		public DbCommand ConstructSelectCommand(Database db, GetSpecCommentSearchIdentity domainObject)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("GetSpecCommentSearch");

			// Values go in as they stand, null included, with no null branch; the identity's
			// nullable ints are typed Int32 and its strings String.
			db.AddInParameter(selectCommand, "specCommentID", DbType.Int32, domainObject.SpecCommentID);

			db.AddInParameter(selectCommand, "specCommentCode", DbType.String, domainObject.SpecCommentCode);

			db.AddInParameter(selectCommand, "specCommentText", DbType.String, domainObject.SpecCommentText);

			db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

			db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);

			db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);

			return selectCommand;

		}

        /// <summary>
        /// Map
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive on the lower-camel names added above: for example
			// "pageSize" maps to "PageSize", while "PageSize" falls to the default and throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "specCommentID":
					return "SpecCommentID";

				case "specCommentCode":
					return "SpecCommentCode";

				case "specCommentText":
					return "SpecCommentText";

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
