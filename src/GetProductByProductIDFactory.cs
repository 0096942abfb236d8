/*
 * Builds one Product from the reader's current row. It uses the same fifteen column-to-property
 * mappings as GetAllFromProductFactory and differs only in being sealed. Every column is located
 * by name, tested with IsDBNull, and only then read through a type-specific getter. The reader is
 * only read, never advanced or disposed, so the calling code decides which row is current.
 */
using System.Data;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to implement the construction of a list of Product object.
	/// </summary>
	internal sealed class GetProductByProductIDFactory : IDomainObjectFactory<Product>
	{
		/// <summary>
		/// A factory that is used construct an ordinary object that will be returned back to the application.
		/// </summary>
		/// <param name="reader">
		/// The data table provided.  This method does not take ownership of this data reader, so do not dispose of it.
		/// </param>
		/// <returns>
		/// A Product object if the data reader contains a valid row, otherwise null.
		/// </returns>
		public Product Construct(IDataReader reader)
		{
			// Each call creates and always returns a separate Product. A row whose columns are all
			// NULL still yields an object rather than null.
			Product product = new Product();
			
			// Lookup by name makes the mapping independent of column order. However, GetOrdinal
			// throws if the result set lacks a column named here.
			int productIDIndex = reader.GetOrdinal("ProductID");
            // Checking for NULL first is required. Calling GetInt32 or the other typed getters on
            // a NULL value throws instead of returning zero or null.
            if (!reader.IsDBNull(productIDIndex))
            {
			    product.ProductID = reader.GetInt32(productIDIndex);
            }

			int divisionIDIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDIndex))
            {
			    // GetInt16 expects the DivisionID column to be a 16-bit integer. Changing that
			    // column's width in the result set means changing this getter too.
			    product.DivisionID = reader.GetInt16(divisionIDIndex);
            }

			int productNameIndex = reader.GetOrdinal("ProductName");
            if (!reader.IsDBNull(productNameIndex))
            {
			    product.ProductName = reader.GetString(productNameIndex);
            }

			int productDescriptionIndex = reader.GetOrdinal("ProductDescription");
            if (!reader.IsDBNull(productDescriptionIndex))
            {
			    product.ProductDescription = reader.GetString(productDescriptionIndex);
            }

			int productCategoryIndex = reader.GetOrdinal("ProductCategory");
            if (!reader.IsDBNull(productCategoryIndex))
            {
			    product.ProductCategory = reader.GetString(productCategoryIndex);
            }

			int productSubCategoryIndex = reader.GetOrdinal("ProductSubCategory");
            if (!reader.IsDBNull(productSubCategoryIndex))
            {
			    product.ProductSubCategory = reader.GetString(productSubCategoryIndex);
            }

			int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            {
			    product.Active = reader.GetBoolean(activeIndex);
            }

			int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
			    // Flags passes through untouched as a 32-bit integer. Any meaning of its
			    // individual bits is left to other code.
			    product.Flags = reader.GetInt32(flagsIndex);
            }

			int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
			    // The audit timestamps are copied unchanged from the reader.
			    product.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

			int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
			    product.CreatedBy = reader.GetString(createdByIndex);
            }

			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
			    product.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
			    product.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

			int uNNumberIndex = reader.GetOrdinal("UNNumber");
            if (!reader.IsDBNull(uNNumberIndex))
            {
			    product.UNNumber = reader.GetString(uNNumberIndex);
            }

			int packingGroupIndex = reader.GetOrdinal("PackingGroup");
            if (!reader.IsDBNull(packingGroupIndex))
            {
			    product.PackingGroup = reader.GetString(packingGroupIndex);
            }

			int productClassIndex = reader.GetOrdinal("ProductClass");
            if (!reader.IsDBNull(productClassIndex))
            {
			    product.ProductClass = reader.GetString(productClassIndex);
            }
			
			// Properties whose columns were NULL keep the values Product's constructor assigned.
			return product;
		}
	}
}
