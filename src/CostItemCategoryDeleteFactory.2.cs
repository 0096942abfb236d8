/*
 * Builds the DeleteCostItemCategory stored procedure call for CostItemCategoryRepository.Remove,
 * with the key as its one Int32 parameter. It also maps that parameter name to the entity property
 * when HandleSqlException reports a validation error. The comparison is exact and case sensitive,
 * so only CostItemCategoryID is accepted and any other name throws.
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
    #region class CostItemCategoryDeleteFactory
    sealed class CostItemCategoryDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int CostItemCategoryID)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("DeleteCostItemCategory");


            db.AddInParameter(dbCommand, "CostItemCategoryID", DbType.Int32, CostItemCategoryID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "CostItemCategoryID")
            {
                return "CostItemCategoryID";
            }
            else
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
    #endregion
}
