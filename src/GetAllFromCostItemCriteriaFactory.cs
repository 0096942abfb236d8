/*
 * Builds one CostItemCriteria from the current row of a data reader for the get-all query. Each
 * column is looked up by name. A database null leaves the matching property at its default instead
 * of being read. It reads the same seven columns as the by-ID factory.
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
    internal class GetAllFromCostItemCriteriaFactory : IDomainObjectFactory<CostItemCriteria>
    {
        public CostItemCriteria Construct(IDataReader reader)
        {
            var costItemCriteria = new CostItemCriteria();
            // GetOrdinal throws when a column is missing, so the procedure's result set must
            // include every column named here.
            var costItemCriteriaIDOrdinal = reader.GetOrdinal("CostItemCriteriaID");    //Integer
            // The typed getters cannot read DBNull, so each column is checked before it is read.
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
                // When the CreatedOn column is null, CreatedOn stays unset on the entity.
                costItemCriteria.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            return costItemCriteria;
        }
    }
}
