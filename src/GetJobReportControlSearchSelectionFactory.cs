/*
 * Turns a GetJobReportControlSearchIdentity into a command for the "GetJobReportControlSearch"
 * stored procedure with three inputs. It also maps each lower-camel parameter name back to its
 * PascalCase property.
 */
using System;
using System.Globalization;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that provides the mapping and database argument generation methods for the "GetJobReportControlSearch" Select Factory.
	/// </summary>
	internal sealed class GetJobReportControlSearchSelectionFactory: ISelectionFactory<GetJobReportControlSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetJobReportControlSearchSelectionFactory() { }

		/// <summary>
		/// domainObject must not be null, because its properties are read directly.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetJobReportControlSearchIdentity domainObject)
		{
            //Create Command
			DbCommand command = db.GetStoredProcCommand("GetJobReportControlSearch");
            //Add Parameters
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			// The nullable values are passed through unchanged. No default page or size is
			// supplied here, so a missing value reaches AddInParameter as null.
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // The string switch is case-sensitive: "currentPage" yields "CurrentPage", but
            // "CurrentPage" hits the default branch and throws.
            switch (dbParameter)
            {
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
                default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
