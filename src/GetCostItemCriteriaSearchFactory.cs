/*
 * Maps one row of the GetCostItemCriteriaSearch result set into a CostItemCriteria for
 * CostItemCriteriaRepository.GetCostItemCriteriaSearch. Besides the seven entity columns, it reads
 * RCount and copies it onto each entity as it arrives. Each column is looked up by name and
 * skipped when null, so a missing value keeps the property's default.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.Resources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCostItemCriteriaSearchFactory : IDomainObjectFactory<CostItemCriteria>
    {
        
        public CostItemCriteria Construct(IDataReader reader)
        {
			CostItemCriteria costItemCriteria = new CostItemCriteria();
            // RCount must exist in the result set, because GetOrdinal fails on an unknown column;
            // when RCount is null, the entity's RCount keeps its default.
            var rCountOrdinal = reader.GetOrdinal("RCount");	//Integer
            if (!reader.IsDBNull(rCountOrdinal))
            {
                costItemCriteria.RCount = reader.GetInt32(rCountOrdinal);
            }				
            // The remaining columns are the same ones the get-all and by-ID factories read.
            var costItemCriteriaIDOrdinal = reader.GetOrdinal("CostItemCriteriaID");	//Integer
            if (!reader.IsDBNull(costItemCriteriaIDOrdinal))
            {
                costItemCriteria.CostItemCriteriaID = reader.GetInt32(costItemCriteriaIDOrdinal);
            }				
            var costItemIDOrdinal = reader.GetOrdinal("CostItemID");	//Integer
            if (!reader.IsDBNull(costItemIDOrdinal))
            {
                costItemCriteria.CostItemID = reader.GetInt32(costItemIDOrdinal);
            }				
            var tableNameOrdinal = reader.GetOrdinal("TableName");	//String
            if (!reader.IsDBNull(tableNameOrdinal))
            {
                costItemCriteria.TableName = reader.GetString(tableNameOrdinal);
            }				
            var fieldNameOrdinal = reader.GetOrdinal("FieldName");	//String
            if (!reader.IsDBNull(fieldNameOrdinal))
            {
                costItemCriteria.FieldName = reader.GetString(fieldNameOrdinal);
            }				
            var valueOrdinal = reader.GetOrdinal("Value");	//String
            if (!reader.IsDBNull(valueOrdinal))
            {
                costItemCriteria.Value = reader.GetString(valueOrdinal);
            }				
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");	//String
            if (!reader.IsDBNull(createdByOrdinal))
            {
                costItemCriteria.CreatedBy = reader.GetString(createdByOrdinal);
            }				
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");	//DateTime?
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                // When the CreatedOn column is null, CreatedOn stays null on the entity.
                costItemCriteria.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }				
            return costItemCriteria;
		}
    }
} 
