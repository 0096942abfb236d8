/*
 * Creates the command for the get-by-key procedure, binding the requested key as a single 64-bit
 * input parameter. Its name mapper recognises only that one parameter name.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Get - BO: CrossStandardCalculationTemplateDetail

    internal sealed class GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, long CrossStandardCalculationTemplateDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailID");
            // This parameter name is PascalCase, unlike the camelCase names used by the insert and
            // update factories.
            db.AddInParameter(command, "CrossStandardCalculationTemplateDetailID", DbType.Int64, CrossStandardCalculationTemplateDetailID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only an exact match is accepted. The camelCase
            // "crossStandardCalculationTemplateDetailID" used elsewhere falls through to the
            // ArgumentException.
            if (dbParameter == "CrossStandardCalculationTemplateDetailID")
                return "CrossStandardCalculationTemplateDetailID";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion //Public Methods
    }
    #endregion //Get - BO: CrossStandardCalculationTemplateDetail
}
