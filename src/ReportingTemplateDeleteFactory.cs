/*
 * Builds the command that runs the DeleteReportingTemplate stored procedure for one template
 * identifier, and maps that procedure's single parameter name to the entity property. Executing
 * the command is left to the caller.
 */
#region Using Directives

using System.Data;
using System.Data.Common;

using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///-------------------------------------------------------------------------------------------------
    /// Class:			ReportingTemplateDeleteFactory
    /// Description:	Used for deleting Reporting Template
    ///                 Maps the stored procedure DeleteReportingTemplate
    ///-------------------------------------------------------------------------------------------------

    #region ReportingTemplateDeleteFactory

    internal sealed class ReportingTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identifier is sent as a 32-bit integer input. Nothing here checks that the row
        /// exists, so the procedure decides what happens for an unknown identifier.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int ReportingTemplateID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteReportingTemplate");

            db.AddInParameter(cmd, "ReportingTemplateID", DbType.Int32, ReportingTemplateID);

            return cmd;
        }

        /// <summary>
        /// Only the exact, case-sensitive name ReportingTemplateID maps. Any other name throws
        /// ArgumentException with the shared invalid-name message and the rejected name as
        /// ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ReportingTemplateID":
                    return "ReportingTemplateID";

                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #region Constructors

        public ReportingTemplateDeleteFactory()
        {
        }

        #endregion
    }

    #endregion

}
