/*
 * Builds one WeightCategory from the row an IDataReader is currently on. The caller must have
 * advanced the reader with Read, and calls Construct once per row. Each column is found by name,
 * checked for DBNull, and then read with the getter that matches the property's type, so the
 * column order of the result set does not matter. A NULL column leaves the property at whatever
 * the new WeightCategory holds by default.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

using System.Text;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;


using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, so one instance can build any number of rows.
    /// </summary>
    internal class GetAllFromWeightCategoryFactory : IDomainObjectFactory<WeightCategory>
    {
        #region IDomainObjectFactory<WeightCategory> Members
        
        public WeightCategory Construct(IDataReader reader)
        {
            var weightCategory = new WeightCategory();
            
            // GetOrdinal throws IndexOutOfRangeException when the result set has no column with
            // this name, so the query feeding this factory must return all ten names read below.
            var activeOrdinal = reader.GetOrdinal("Active");
            // The IsDBNull check has to come first, because calling GetBoolean on a NULL value
            // throws instead of returning a default.
            if (!reader.IsDBNull(activeOrdinal))
            {
                weightCategory.Active = reader.GetBoolean(activeOrdinal);
            }
            
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                weightCategory.CreatedBy = reader.GetString(createdByOrdinal);
            }
            
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                weightCategory.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            
            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                weightCategory.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            
            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                weightCategory.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            
            var locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                weightCategory.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            
            var weightCategoryDescriptionOrdinal = reader.GetOrdinal("WeightCategoryDescription");
            if (!reader.IsDBNull(weightCategoryDescriptionOrdinal))
            {
                weightCategory.WeightCategoryDescription = reader.GetString(weightCategoryDescriptionOrdinal);
            }
            
            var weightCategoryIDOrdinal = reader.GetOrdinal("WeightCategoryID");
            if (!reader.IsDBNull(weightCategoryIDOrdinal))
            {
                weightCategory.WeightCategoryID = reader.GetInt32(weightCategoryIDOrdinal);
            }
            
            var weightCategoryNameOrdinal = reader.GetOrdinal("WeightCategoryName");
            if (!reader.IsDBNull(weightCategoryNameOrdinal))
            {
                weightCategory.WeightCategoryName = reader.GetString(weightCategoryNameOrdinal);
            }
            
            var weightCategoryFlagsOrdinal = reader.GetOrdinal("WeightCategoryFlags");
            if (!reader.IsDBNull(weightCategoryFlagsOrdinal))
            {
                // GetInt32 needs a 32-bit integer column; a column of another type makes the typed
                // getter throw InvalidCastException.
                weightCategory.WeightCategoryFlags = reader.GetInt32(weightCategoryFlagsOrdinal);
            }
            return weightCategory;
        }
        #endregion
        
    }
}
