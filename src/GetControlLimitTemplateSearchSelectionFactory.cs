/*
 * Builds the GetControlLimitTemplateSearch command from a GetControlLimitTemplateSearchIdentity,
 * with one input parameter per identity property, eleven in all. It also maps those parameter
 * names back to the identity's property names for the repository's validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetControlLimitTemplateSearchSelectionFactory : ISelectionFactory<GetControlLimitTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetControlLimitTemplateSearchSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetControlLimitTemplateSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetControlLimitTemplateSearch");
			// Unlike the update factory, values pass straight through with no HasValue or null
			// check. An unset filter therefore reaches AddInParameter as a null value rather than
			// through the value-less overload.
			db.AddInParameter(command, "controlLimitTemplateID", DbType.Int64, domainObject.ControlLimitTemplateID);
			db.AddInParameter(command, "name", DbType.String, domainObject.Name);
			db.AddInParameter(command, "sQCChartType", DbType.Int32, domainObject.SQCChartType);
			db.AddInParameter(command, "sQCLimitTypeID", DbType.Int32, domainObject.SQCLimitTypeID);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The mapping matches the parameter names above exactly: "pageSize" maps to "PageSize"
			// when a procedure error reads "pageSize:...". Any name not listed, including a
			// differently cased one, ends in an ArgumentException.
			switch (dbParameter)
			{
				case "controlLimitTemplateID":
					return "ControlLimitTemplateID";
				case "name":
					return "Name";
				case "sQCChartType":
					return "SQCChartType";
				case "sQCLimitTypeID":
					return "SQCLimitTypeID";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
