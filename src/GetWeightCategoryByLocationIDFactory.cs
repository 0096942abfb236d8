/*
 * Maps the current row of an IDataReader, as returned for a location lookup, onto a new
 * WeightCategory. Construct reads the ten columns one at a time by name, never by position. It
 * assigns a property only when the column is not NULL; for a NULL column the property keeps the
 * value the WeightCategory constructor gave it. The reader must already be positioned on a row,
 * and Construct never advances or closes it.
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
    internal sealed class GetWeightCategoryByLocationIDFactory : IDomainObjectFactory<WeightCategory>
    {
        #region IDomainObjectFactory<WeightCategory> Members

        public WeightCategory Construct(IDataReader reader)
        {
            // A fresh object per call, so no values carry over from one row to the next.
            var weightCategory = new WeightCategory();

            var activeOrdinal = reader.GetOrdinal("Active");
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

            // LocationID is read like every other column; Construct does not compare it with the
            // location the query was filtered by.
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

            // A NULL key leaves WeightCategoryID at its default, so the object alone does not show
            // whether the ID was NULL or really held that default value.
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

            // A name missing from the result set fails at GetOrdinal, before IsDBNull runs, so
            // adding a property here also requires that column in the query's output.
            var weightCategoryFlagsOrdinal = reader.GetOrdinal("WeightCategoryFlags");
            if (!reader.IsDBNull(weightCategoryFlagsOrdinal))
            {
                weightCategory.WeightCategoryFlags = reader.GetInt32(weightCategoryFlagsOrdinal);
            }
            return weightCategory;
        }
        #endregion
    }
}
