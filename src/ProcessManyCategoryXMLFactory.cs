/*
 * Builds one Category from the current row of a data reader, looking each of its ten columns up by
 * name and skipping any that hold DBNull. Besides the identifying, division and audit columns it
 * reads ActionRequired and Description. DivisionID comes through GetInt16, as in the caveat row
 * factories.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyCategoryXMLFactory : IDomainObjectFactory<Category>
	{
		public Category Construct(IDataReader reader)
		{
			// Properties whose column is DBNull keep the values a new Category starts with.
			Category domainObject = new Category();

			// A result set missing any of the ten columns makes GetOrdinal throw
			// IndexOutOfRangeException, even when that column would have been null.
			int categoryIDOrdinal = reader.GetOrdinal("CategoryID");
			if (!reader.IsDBNull(categoryIDOrdinal))
			{
				domainObject.CategoryID = reader.GetInt32(categoryIDOrdinal);
			}

			int categoryNameOrdinal = reader.GetOrdinal("CategoryName");
			if (!reader.IsDBNull(categoryNameOrdinal))
			{
				domainObject.CategoryName = reader.GetString(categoryNameOrdinal);
			}

			int belongToOrdinal = reader.GetOrdinal("BelongTo");
			if (!reader.IsDBNull(belongToOrdinal))
			{
				domainObject.BelongTo = reader.GetString(belongToOrdinal);
			}

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{
				domainObject.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				domainObject.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				domainObject.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				domainObject.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			// ActionRequired is read with GetString, so the column must hold text.
			int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredOrdinal))
			{
				domainObject.ActionRequired = reader.GetString(actionRequiredOrdinal);
			}

			int descriptionOrdinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(descriptionOrdinal))
			{
				domainObject.Description = reader.GetString(descriptionOrdinal);
			}

			return domainObject;
		}
	}
}
