/*
 * Turns one row of the GetCostItemCategoryByCostItemCategoryID stored procedure into a
 * CostItemCategory, and builds the command that runs that procedure.
 * CostItemCategoryRepository.GetCostItemCategoryByCostItemCategoryID passes the selection factory,
 * the row factory and the key to FindOne. The selection factory supplies the command, and the row
 * factory is applied to the result. When that call raises a SqlException, the same selection
 * factory is handed to HandleSqlException as the name mapper.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region class GetCostItemCategoryByCostItemCategoryIDFactory
    sealed class GetCostItemCategoryByCostItemCategoryIDFactory : IDomainObjectFactory<CostItemCategory>
    { 
        /// <summary>
        /// Reads each column by name, so the column order in the result set does not matter, but a
        /// column missing from it makes GetOrdinal throw. A NULL column leaves the property as the
        /// new object has it. For example, a row with Flags NULL and CreatedBy filled sets
        /// CreatedBy and leaves Flags untouched.
        /// </summary>
        public CostItemCategory Construct(IDataReader reader)
        {
            CostItemCategory costItemCategory = new CostItemCategory();

            int columnIndex;
            columnIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(columnIndex))
            {
                if (!reader.IsDBNull(columnIndex))
                {
                    costItemCategory.Active = reader.GetBoolean(columnIndex);
                }

            }

            columnIndex = reader.GetOrdinal("CostItemCategoryCode");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CostItemCategoryCode = reader.GetString(columnIndex);
            }

            columnIndex = reader.GetOrdinal("CostItemCategoryDesc");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CostItemCategoryDesc = reader.GetString(columnIndex);
            }

            columnIndex = reader.GetOrdinal("CostItemCategoryID");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CostItemCategoryID = reader.GetInt32(columnIndex);
            }

            columnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.Flags = reader.GetInt32(columnIndex);
            }

            columnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.CreatedBy = reader.GetString(columnIndex);
            }

            columnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(columnIndex))
            {
                if (!reader.IsDBNull(columnIndex))
                {
                    // GetDateTime returns a plain DateTime, and the cast lifts it to the nullable
                    // type the property holds.
                    costItemCategory.CreatedOn = (DateTime?)reader.GetDateTime(columnIndex);
                }

            }

            columnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(columnIndex))
            {
                costItemCategory.LastUpdatedBy = reader.GetString(columnIndex);
            }

            columnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(columnIndex))
            {
                if (!reader.IsDBNull(columnIndex))
                {
                    costItemCategory.LastUpdatedOn = (DateTime?)reader.GetDateTime(columnIndex);
                }

            }

            return costItemCategory;
        }

    }
    #endregion

    #region class GetCostItemCategoryByCostItemCategoryIDSelectionFactory
    sealed class GetCostItemCategoryByCostItemCategoryIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory_int Members

        public DbCommand ConstructSelectCommand(Database db, int costItemCategoryID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetCostItemCategoryByCostItemCategoryID");

            // This name must match the stored procedure's parameter, and it is also the only name
            // the mapper below accepts.
            db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32, costItemCategoryID);

            return dbCommand;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// HandleSqlException calls this on a validation error and looks up the text before the
        /// first ':' of the error message. Only costItemCategoryID is known, and it maps to itself
        /// with its casing unchanged. Any other name throws an ArgumentException that carries that
        /// name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "costItemCategoryID")
            {
                return "costItemCategoryID";
            }
            else
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
    #endregion
}
