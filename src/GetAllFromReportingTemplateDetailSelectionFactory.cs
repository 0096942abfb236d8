/*
 * Builds the command for the GetAllFromReportingTemplateDetail stored procedure, which takes no
 * parameters.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state; both members work only from their arguments.
    /// </summary>
    internal sealed class GetAllFromReportingTemplateDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The NullableIdentity argument is ignored, and the command carries no parameters.
            return db.GetStoredProcCommand("GetAllFromReportingTemplateDetail");
        }//Method - ConstructSelectCommand

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name is rejected with ArgumentException, since this command has no parameters
            // that a database error could name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }//Method - MapDbParameterToBusinessEntityProperty

        #endregion
    }//Class - GetAllFromReportingTemplateDetailSelectionFactory
}//Namespace
