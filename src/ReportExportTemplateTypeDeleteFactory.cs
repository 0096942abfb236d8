/*
 * Builds the DeleteReportExportTemplateType stored procedure command for one record ID and maps
 * its single parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ReportExportTemplateTypeDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, Int32 reportExportTemplateTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteReportExportTemplateType");

            // The ID is the only parameter, so the procedure has nothing but
            // reportExportTemplateTypeID to identify the row.
            db.AddInParameter(dbCommand, "reportExportTemplateTypeID", DbType.Int32, reportExportTemplateTypeID);

			return dbCommand;
		}

		//Implements IDbToBusinessEntityNameMapper to get DbParameter name to BusinessEntity property name
		#region IDbToBusinessEntityNameMapper Members
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)

		{
			{
				// Returns reportExportTemplateTypeID unchanged; any other name throws
				// ArgumentException.
				switch(dbParameter)
				{ 
						case "reportExportTemplateTypeID":
							return "reportExportTemplateTypeID";
						default:
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
				}
			}

			}
		#endregion
	}
}
