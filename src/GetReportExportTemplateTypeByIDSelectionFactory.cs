/*
 * Builds the GetReportExportTemplateTypeByID stored procedure command, with its single Int32 input
 * parameter taken from the requested ID.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetReportExportTemplateTypeByIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
		public DbCommand ConstructSelectCommand(Database db, int idObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetReportExportTemplateTypeByID");
			db.AddInParameter(cmd, "reportExportTemplateTypeID", DbType.Int32, idObject);
			return cmd;
		}
		/// <summary>
		/// Only reportExportTemplateTypeID is recognized, and it is returned unchanged in camel
		/// case; any other name throws ArgumentException with that name as the parameter name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			{
				switch(dbParameter)
				{ 
						case "reportExportTemplateTypeID":
							return "reportExportTemplateTypeID";
						default:
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
				}
			}
		}
	}
}
