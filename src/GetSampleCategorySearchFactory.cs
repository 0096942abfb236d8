/*
 * Maps each row returned by the sample category search onto a new SampleCategory, copying nine
 * named columns and skipping those that are NULL. The caller positions the reader on each row and
 * keeps ownership of it. Paging and sorting are done by the procedure; only the nine entity
 * columns are read here, so any other columns in the result are ignored.
 */
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class GetSampleCategorySearchFactory  - line 20
// Method Construct(IDataReader) - line 25
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleCategorySearchFactory : IDomainObjectFactory<SampleCategory>
    {
        #region IDomainObjectFactory<SampleCategory> Members

        public SampleCategory Construct(IDataReader reader)
        {
            SampleCategory sampleCategory = new SampleCategory();

			// Columns are found by name, so their order in the result does not matter, but a
			// missing name makes GetOrdinal throw.
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				sampleCategory.Active = reader.GetBoolean(activeOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				sampleCategory.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				sampleCategory.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				sampleCategory.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				sampleCategory.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				sampleCategory.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			int sampleCategoryDescriptionOrdinal = reader.GetOrdinal("SampleCategoryDescription");
			if (!reader.IsDBNull(sampleCategoryDescriptionOrdinal))
			{
				sampleCategory.SampleCategoryDescription = reader.GetString(sampleCategoryDescriptionOrdinal);
			}
			int sampleCategoryIDOrdinal = reader.GetOrdinal("SampleCategoryID");
			if (!reader.IsDBNull(sampleCategoryIDOrdinal))
			{
				sampleCategory.SampleCategoryID = reader.GetInt32(sampleCategoryIDOrdinal);
			}
			int sampleCategoryNameOrdinal = reader.GetOrdinal("SampleCategoryName");
			if (!reader.IsDBNull(sampleCategoryNameOrdinal))
			{
				sampleCategory.SampleCategoryName = reader.GetString(sampleCategoryNameOrdinal);
			}

            int sampleCategoryFlagsOrdinal = reader.GetOrdinal("SampleCategoryFlags");
            if (!reader.IsDBNull(sampleCategoryFlagsOrdinal))
            {
                // SampleCategoryFlags is read as a plain int; a NULL leaves the property at the
                // value a new SampleCategory starts with.
                sampleCategory.SampleCategoryFlags = reader.GetInt32(sampleCategoryFlagsOrdinal);
            }

            return sampleCategory;
        }

        #endregion
    }
}
