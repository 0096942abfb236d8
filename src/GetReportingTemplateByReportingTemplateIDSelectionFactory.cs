/*
 * Builds the command that runs the GetReportingTemplateByReportingTemplateID stored procedure for
 * a single identifier, and maps that procedure's one parameter name back to the entity property.
 * GetReportingTemplateByReportingTemplateIDFactory turns the rows it returns into entities.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///-------------------------------------------------------------------------------------------------
    /// Class:			GetReportingTemplateByReportingTemplateIDSelectionFactory
    /// Description:	Used for selecting ReportingTemplate by parameter(s)
    ///                 Maps the stored procedure GetReportingTemplateByReportingTemplateID
    ///-------------------------------------------------------------------------------------------------

    #region GetReportingTemplateByReportingTemplateIDSelectionFactory

    internal sealed class GetReportingTemplateByReportingTemplateIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identifier is sent as a 32-bit integer input. Because the argument is a plain int,
        /// it can never be null here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int ReportingTemplateID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetReportingTemplateByReportingTemplateID");

            db.AddInParameter(cmd, "ReportingTemplateID", DbType.Int32, ReportingTemplateID);

            return cmd;
        }

        /// <summary>
        /// Only the exact, case-sensitive name ReportingTemplateID is recognised. Any other name
        /// throws ArgumentException with the shared invalid-name message, and the rejected name is
        /// passed as ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ReportingTemplateID":
                    return "ReportingTemplateID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #region Constructors

        public GetReportingTemplateByReportingTemplateIDSelectionFactory()
        {
        }

        #endregion

    }

    #endregion

}
