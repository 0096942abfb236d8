/*
 * Builds a Product from a row returned by the XML batch procedure, copying sixteen named columns
 * whenever they are not database null. Besides the fields the insert and update commands send, it
 * reads ActionRequired, and it does not read RCount. ProductRepository.ProcessManyProductXML pairs
 * this factory with ProcessManyProductXMLSelectionFactory, so every column read here must be
 * returned by that procedure, or GetOrdinal throws.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal class ProcessManyProductXMLFactory : IDomainObjectFactory<Product>
	{
		#region IDomainObjectFactory<Product> Members

		/// <summary>
		/// Each field is read by name. A null column skips its assignment, so that field keeps its
		/// constructor default rather than being set to an empty value.
		/// </summary>
		public Product Construct(IDataReader reader)
		{
			Product product = new Product();
            int ProductIDIndex = reader.GetOrdinal("ProductID");
			if(!reader.IsDBNull(ProductIDIndex)) {
			product.ProductID = reader.GetInt32(ProductIDIndex);
			}

            int DivisionIDIndex = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(DivisionIDIndex)) {
			// DivisionID is read with GetInt16, which matches the Int16 parameter type that the
			// insert and update commands use for it.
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

            int ActionRequiredIndex = reader.GetOrdinal("ActionRequired");
			if(!reader.IsDBNull(ActionRequiredIndex)) {
			// ActionRequired is read as a string. It is not among the parameters sent by the
			// insert or update commands.
			product.ActionRequired = reader.GetString(ActionRequiredIndex);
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
