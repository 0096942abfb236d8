/*
 * Builds the GetReportExportTemplateTypeSearch stored procedure command from a
 * GetReportExportTemplateTypeSearchIdentity, adding one input parameter per criterion. It also
 * maps those parameter names back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetReportExportTemplateTypeSearchSelectionFactory : ISelectionFactory<GetReportExportTemplateTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
		#region ISelectionFactory<GetReportExportTemplateTypeSearchIdentity> Members

		/// <summary>
		/// All eight parameters are always added, with the property values as they are, nulls
		/// included; the name and sort criteria are typed String and the rest Int32.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetReportExportTemplateTypeSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetReportExportTemplateTypeSearch");
			db.AddInParameter(cmd, "reportExportTemplateTypeID", DbType.Int32,domainObject.ReportExportTemplateTypeID);
			db.AddInParameter(cmd, "reportExportTemplateTypeName", DbType.String,domainObject.ReportExportTemplateTypeName);
			db.AddInParameter(cmd, "locationID", DbType.Int32,domainObject.LocationID);
			db.AddInParameter(cmd, "flags", DbType.Int32,domainObject.Flags);
			db.AddInParameter(cmd, "flagsOperator", DbType.Int32,domainObject.FlagsOperator);
			// currentPage and pageSize are passed through without range checks, so rules for zero
			// or negative values rest with the stored procedure.
			db.AddInParameter(cmd, "currentPage", DbType.Int32,domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32,domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String,domainObject.SortBy);
			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Each of the eight known parameter names maps to itself unchanged; an unknown name throws
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			{
				switch(dbParameter)
				{ 
						case "reportExportTemplateTypeID":
							return "reportExportTemplateTypeID";
						case "reportExportTemplateTypeName":
							return "reportExportTemplateTypeName";
						case "locationID":
							return "locationID";
						case "flags":
							return "flags";
						case "flagsOperator":
							return "flagsOperator";
						case "currentPage":
							return "currentPage";
						case "pageSize":
							return "pageSize";
						case "sortBy":
							return "sortBy";
						default:
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
				}
			}
		}
		#endregion
	}
}
