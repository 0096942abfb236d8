/*
 * Turns a GetJobTemplateStandardSearchIdentity into the search stored procedure call, with one
 * input parameter per filter, paging setting and sort setting. It also maps each parameter name
 * back to the identity's property name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTemplateStandardSearchSelectionFactory : ISelectionFactory<GetJobTemplateStandardSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Constructors

		public GetJobTemplateStandardSearchSelectionFactory()
		{
		}

		#endregion Constructors

		#region Methods

		public DbCommand ConstructSelectCommand(Database db, GetJobTemplateStandardSearchIdentity domainObject)
		{
			var command = db.GetStoredProcCommand("GetJobTemplateStandardSearch");

			// Values are passed as they are, nulls included, without the value-less overload that
			// the insert factory uses for null fields. What an unset filter or page setting means
			// is left to the procedure.
			db.AddInParameter(command, "jobTemplateStandardID", DbType.Int32, domainObject.JobTemplateStandardID);
			db.AddInParameter(command, "jobTemplateID", DbType.Int32, domainObject.JobTemplateID);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "digestCode", DbType.String, domainObject.DigestCode);
			db.AddInParameter(command, "standardID", DbType.Int32, domainObject.StandardID);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			// sortBy is sent as plain text; its accepted values are defined by the procedure and
			// are not checked here.
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive: "locationID" maps to "LocationID", while "LocationID"
			// falls to the default and throws ArgumentException.
			switch (dbParameter)
			{
				case "jobTemplateStandardID":
					return "JobTemplateStandardID";
				case "jobTemplateID":
					return "JobTemplateID";
				case "locationID":
					return "LocationID";
				case "digestCode":
					return "DigestCode";
				case "standardID":
					return "StandardID";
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

		#endregion Methods
	}
}
