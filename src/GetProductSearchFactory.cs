/*
 * Maps one row of the product search results into a Product by copying sixteen columns by name.
 * These include RCount, which ProcessManyProductXMLFactory does not read. A column is copied only
 * when it holds no database null; otherwise the property keeps the default from the Product
 * constructor. Every named column must be present in the result, because GetOrdinal throws for an
 * unknown name. ProductRepository.GetProductSearch pairs this factory with
 * GetProductSearchSelectionFactory and hands both to Find.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal class GetProductSearchFactory : IDomainObjectFactory<Product>
	{
		#region IDomainObjectFactory<Product> Members

		public Product Construct(IDataReader reader)
		{
			Product product = new Product();


            // RCount is read from each row and set on that row's Product. It is not among the
            // parameters that the insert or update commands send to the database.
            int RCountIndex = reader.GetOrdinal("RCount");
			if(!reader.IsDBNull(RCountIndex)) {
			product.RCount = reader.GetInt32(RCountIndex);
			}

            int ProductIDIndex = reader.GetOrdinal("ProductID");
			if(!reader.IsDBNull(ProductIDIndex)) {
			product.ProductID = reader.GetInt32(ProductIDIndex);
			}

            int DivisionIDIndex = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(DivisionIDIndex)) {
			// DivisionID is read with GetInt16, so the column must be a 16-bit integer; the typed
			// getter throws when the column holds a different type. This matches the Int16
			// parameter type used for this value by the search, insert and update commands.
			product.DivisionID = reader.GetInt16(DivisionIDIndex);
			}

            int ProductNameIndex = reader.GetOrdinal("ProductName");
			if(!reader.IsDBNull(ProductNameIndex)) {
			product.ProductName = reader.GetString(ProductNameIndex);
			}

            int ProductDescriptionIndex = reader.GetOrdinal("ProductDescription");
			if(!reader.IsDBNull(ProductDescriptionIndex)) {
			product.ProductDescription = reader.GetString(ProductDescriptionIndex);
			}

            int ProductCategoryIndex = reader.GetOrdinal("ProductCategory");
			if(!reader.IsDBNull(ProductCategoryIndex)) {
			product.ProductCategory = reader.GetString(ProductCategoryIndex);
			}

            int ProductSubCategoryIndex = reader.GetOrdinal("ProductSubCategory");
			if(!reader.IsDBNull(ProductSubCategoryIndex)) {
			product.ProductSubCategory = reader.GetString(ProductSubCategoryIndex);
			}

            int ActiveIndex = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ActiveIndex)) {
			// Active is read with GetBoolean, which matches the Boolean parameter type used for
			// this value by the search, insert and update commands.
			product.Active = reader.GetBoolean(ActiveIndex);
			}

            int FlagsIndex = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(FlagsIndex)) {
			product.Flags = reader.GetInt32(FlagsIndex);
			}

            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(CreatedOnIndex)) {
			product.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}

            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(CreatedByIndex)) {
			product.CreatedBy = reader.GetString(CreatedByIndex);
			}

            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(LastUpdatedOnIndex)) {
			product.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(LastUpdatedByIndex)) {
			product.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}

            int UNNumberIndex = reader.GetOrdinal("UNNumber");
			if(!reader.IsDBNull(UNNumberIndex)) {
			product.UNNumber = reader.GetString(UNNumberIndex);
			}

            int PackingGroupIndex = reader.GetOrdinal("PackingGroup");
			if(!reader.IsDBNull(PackingGroupIndex)) {
			product.PackingGroup = reader.GetString(PackingGroupIndex);
			}

            int ProductClassIndex = reader.GetOrdinal("ProductClass");
			if(!reader.IsDBNull(ProductClassIndex)) {
			product.ProductClass = reader.GetString(ProductClassIndex);
			}
			return product;
		}

		#endregion
	}
}
