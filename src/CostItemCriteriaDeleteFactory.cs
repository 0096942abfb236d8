/*
 * Builds the DeleteCostItemCriteria stored procedure call with the key as its one Int32 parameter,
 * and maps that parameter name for validation errors. The comparison is exact and case sensitive.
 * CostItemCriteriaID maps to itself, and any other name, including costItemCriteriaID, throws
 * ArgumentException.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region class CostItemCriteriaDeleteFactory
    sealed class CostItemCriteriaDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int CostItemCriteriaID)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("DeleteCostItemCriteria");


            db.AddInParameter(dbCommand, "CostItemCriteriaID", DbType.Int32, CostItemCriteriaID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "CostItemCriteriaID")
            {
                return "CostItemCriteriaID";
            }
            else
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
    #endregion
}
