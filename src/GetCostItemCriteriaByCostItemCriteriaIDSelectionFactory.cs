/*
 * Builds the GetCostItemCriteriaByCostItemCriteriaID stored procedure command for one ID. When
 * CostItemCriteriaRepository handles a SqlException, it maps the command's single parameter name
 * back to the entity property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.Resources;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class GetCostItemCriteriaByCostItemCriteriaIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        
        public GetCostItemCriteriaByCostItemCriteriaIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, int CostItemCriteriaID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetCostItemCriteriaByCostItemCriteriaID");
            // Here the parameter name starts with a capital letter, unlike in the update and
            // search factories, and the mapper below must use the same spelling.
            db.AddInParameter(dbCommand, "CostItemCriteriaID", DbType.Int32, CostItemCriteriaID);
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Only this exact spelling is accepted; any other name throws ArgumentException.
            if (dbParameter == "CostItemCriteriaID")
            {
                return "CostItemCriteriaID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
        #endregion
	}
} 
