/*
 * Reads every CostItemCategory row through the GetAllFromCostItemCategory stored procedure.
 * CostItemCategoryRepository.GetAllFromCostItemCategory gives Find the selection factory, the row
 * factory and an empty NullableIdentity. Find runs the command and turns each row into an entity
 * with Construct. On a SqlException, the selection factory doubles as the name mapper for
 * HandleSqlException.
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
    #region class GetAllFromCostItemCategoryFactory
    class GetAllFromCostItemCategoryFactory : IDomainObjectFactory<CostItemCategory>
    { 
        /// <summary>
        /// Reads columns in the same way as the single-row factory: a NULL leaves the property as
        /// constructed, and a column absent from the result set makes GetOrdinal throw. For
        /// example, a row with Active 1, Flags NULL and LastUpdatedOn set gives Active true, leaves
        /// Flags untouched, and gives LastUpdatedOn that date.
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

    #region class GetAllFromCostItemCategorySelectionFactory
    sealed class GetAllFromCostItemCategorySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory_NullableIdentity Members

        /// <summary>
        /// The nullableIdentity argument is not read. The procedure is given no parameters, so the
        /// command is returned as created.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {

            return db.GetStoredProcCommand("GetAllFromCostItemCategory");
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The command carries no parameters, so there is no name to map and every call throws an
        /// ArgumentException carrying the given name. A validation error from this procedure
        /// therefore leaves HandleSqlException as that ArgumentException rather than as a
        /// RepositoryValidationException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
    #endregion
}
