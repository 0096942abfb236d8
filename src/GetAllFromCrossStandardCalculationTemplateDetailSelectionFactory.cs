/*
 * Supplies the command for the GetAll stored procedure, which takes no parameters, and ignores the
 * NullableIdentity argument. Because there are no parameter names to map, its mapper rejects every
 * name.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetAll - BO: CrossStandardCalculationTemplateDetail

    internal sealed class GetAllFromCrossStandardCalculationTemplateDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromCrossStandardCalculationTemplateDetail");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name raises ArgumentException, so a validation error from this procedure
            // surfaces as ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion // Public Methods
    }
    #endregion //GetAll - BO: CrossStandardCalculationTemplateDetail
}
