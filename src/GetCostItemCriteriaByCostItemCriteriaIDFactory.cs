/*
 * Maps the current reader row from GetCostItemCriteriaByCostItemCriteriaID into a CostItemCriteria
 * for the repository's FindOne call. Columns are found by name. Any column holding a database null
 * is skipped, leaving that property at its default. The mapping matches the get-all factory column
 * for column.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.Resources;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCostItemCriteriaByCostItemCriteriaIDFactory : IDomainObjectFactory<CostItemCriteria>
    {
        public CostItemCriteria Construct(IDataReader reader)
        {
            var costItemCriteria = new CostItemCriteria();
            // Every named column must be present in the result set, because GetOrdinal fails on an
            // unknown name.
            var costItemCriteriaIDOrdinal = reader.GetOrdinal("CostItemCriteriaID");    //Integer
            // The typed getters cannot read DBNull, so each column is checked first.
            if (!reader.IsDBNull(costItemCriteriaIDOrdinal))
            {
                costItemCriteria.CostItemCriteriaID = reader.GetInt32(costItemCriteriaIDOrdinal);
            }
            var costItemIDOrdinal = reader.GetOrdinal("CostItemID");    //Integer
            if (!reader.IsDBNull(costItemIDOrdinal))
            {
                costItemCriteria.CostItemID = reader.GetInt32(costItemIDOrdinal);
            }
            var tableNameOrdinal = reader.GetOrdinal("TableName");    //String
            if (!reader.IsDBNull(tableNameOrdinal))
            {
                costItemCriteria.TableName = reader.GetString(tableNameOrdinal);
            }
            var fieldNameOrdinal = reader.GetOrdinal("FieldName");    //String
            if (!reader.IsDBNull(fieldNameOrdinal))
            {
                costItemCriteria.FieldName = reader.GetString(fieldNameOrdinal);
            }
            var valueOrdinal = reader.GetOrdinal("Value");    //String
            if (!reader.IsDBNull(valueOrdinal))
            {
                costItemCriteria.Value = reader.GetString(valueOrdinal);
            }
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");    //String
            if (!reader.IsDBNull(createdByOrdinal))
            {
                costItemCriteria.CreatedBy = reader.GetString(createdByOrdinal);
            }
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");    //DateTime?
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                // When the CreatedOn column is null, CreatedOn stays null on the entity.
                costItemCriteria.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            return costItemCriteria;
        }
    }
}
