/*
 * Builds the parameterless GetAllFromCostItemCriteria stored procedure command and ignores the
 * NullableIdentity argument.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.Resources;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromCostItemCriteriaSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        
        public GetAllFromCostItemCriteriaSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromCostItemCriteria");
        }
        
        /// <summary>
        /// The procedure has no parameters, so every name passed in is rejected with
        /// ArgumentException.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
