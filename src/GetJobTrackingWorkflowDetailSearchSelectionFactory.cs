/*
 * Turns a GetJobTrackingWorkflowDetailSearchIdentity into a command for the
 * GetJobTrackingWorkflowDetailSearch stored procedure, binding its five fields as parameters. When
 * the procedure reports a validation error, the mapper turns these same camel-case names back into
 * the identity's property names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobTrackingWorkflowDetailSearchSelectionFactory : ISelectionFactory<GetJobTrackingWorkflowDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetJobTrackingWorkflowDetailSearchIdentity> Members

        public GetJobTrackingWorkflowDetailSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetJobTrackingWorkflowDetailSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobTrackingWorkflowDetailSearch");

            // All five parameters are added whatever their values, so a null criterion is passed
            // to the procedure rather than left out.
            db.AddInParameter(command, "jobTrackingWorkflowID", DbType.Int64, domainObject.JobTrackingWorkflowID);
            db.AddInParameter(command, "isValid", DbType.Boolean, domainObject.IsValid);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case pairs a parameter name added above with the identity property of the same
            // name in Pascal case; for example, pageSize becomes PageSize.
            switch (dbParameter)
            {
                case "jobTrackingWorkflowID":
                    return "JobTrackingWorkflowID";
                case "isValid":
                    return "IsValid";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }

            // The formatted resource text becomes the message, and the unknown name is passed as
            // the exception's parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
