using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the single-key lookup command and maps its one parameter name for validation errors.
    /// </summary>
    internal sealed class GetReportingTemplateDetailByReportingTemplateDetailIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, Int32 ReportingTemplateDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetReportingTemplateDetailByReportingTemplateDetailID");
            // The parameter name is capitalised here, unlike the camel-case names used by the
            // comment factories. The mapper below matches this exact spelling.
            db.AddInParameter(dbCommand, "ReportingTemplateDetailID", DbType.Int32, ReportingTemplateDetailID);
            return dbCommand;
        }//Method - ConstructSelectCommand

        /// <summary>
        /// Only "ReportingTemplateDetailID" maps, and it keeps the same name. Any other name throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ReportingTemplateDetailID":
                    return "ReportingTemplateDetailID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }//Method - MapDbParameterToBusinessEntityProperty

        #endregion
    }//Class - GetReportingTemplateDetailByReportingTemplateDetailIDSelectionFactory
}//Namespace
