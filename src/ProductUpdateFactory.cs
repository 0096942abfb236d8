/*
 * Builds the update stored procedure command for an existing Product, sending all fifteen fields
 * as input parameters, including the product's ID. Unlike the insert command, it has no output
 * parameter and nothing to read back after execution. Its mapper turns the parameter name found in
 * a database validation message into a Product property name. ProductRepository.HandleSqlException
 * then raises RepositoryValidationException for that property.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal class ProductUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Product>
	{
		#region IUpdateFactory<Product> Members

		public DbCommand ConstructUpdateCommand(Database db, Product product)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateProduct");

			// The ID identifies the row to change. It and DivisionID are always sent with their
			// values and have no null branch.
			db.AddInParameter(command, "productID", System.Data.DbType.Int32, product.ProductID);
			db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, product.DivisionID);
			// A field that can be null is added without a value when it is null, and with its
			// value otherwise. The procedure therefore always receives every named parameter.
			if (product.ProductName == null)
			{
				db.AddInParameter(command, "productName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "productName", System.Data.DbType.String, product.ProductName);
			}
			if (product.ProductDescription == null)
			{
				db.AddInParameter(command, "productDescription", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "productDescription", System.Data.DbType.String, product.ProductDescription);
			}
			if (product.ProductCategory == null)
			{
				db.AddInParameter(command, "productCategory", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "productCategory", System.Data.DbType.String, product.ProductCategory);
			}
			if (product.ProductSubCategory == null)
			{
				db.AddInParameter(command, "productSubCategory", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "productSubCategory", System.Data.DbType.String, product.ProductSubCategory);
			}
			if (product.Active == null)
			{
				db.AddInParameter(command, "active", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "active", System.Data.DbType.Boolean, product.Active);
			}
			if (product.Flags == null)
			{
				db.AddInParameter(command, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", System.Data.DbType.Int32, product.Flags);
			}
			// CreatedOn and CreatedBy are sent on update as well, carrying whatever the Product
			// holds; nothing here fills in or preserves the audit fields.
			if (product.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, product.CreatedOn);
			}
			if (product.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", System.Data.DbType.String, product.CreatedBy);
			}
			if (product.LastUpdatedOn == null)
			{
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, product.LastUpdatedOn);
			}
			if (product.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, product.LastUpdatedBy);
			}
			if (product.UNNumber == null)
			{
				db.AddInParameter(command, "uNNumber", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "uNNumber", System.Data.DbType.String, product.UNNumber);
			}
			if (product.PackingGroup == null)
			{
				db.AddInParameter(command, "packingGroup", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "packingGroup", System.Data.DbType.String, product.PackingGroup);
			}
			if (product.ProductClass == null)
			{
				db.AddInParameter(command, "productClass", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "productClass", System.Data.DbType.String, product.ProductClass);
			}
			return command;
		}

		/// <summary>
		/// Every parameter sent by the update command has a case here.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// For example, an error raised with message flags:... reaches HandleSqlException,
			// which splits the message on the colon and calls this method with flags. It gets
			// Flags back and throws RepositoryValidationException naming Flags, with the text
			// after the colon as the message.
			switch(dbParameter)
			{
				case "productID":
				return "ProductID";
				case "divisionID":
				return "DivisionID";
				case "productName":
				return "ProductName";
				case "productDescription":
				return "ProductDescription";
				case "productCategory":
				return "ProductCategory";
				case "productSubCategory":
				return "ProductSubCategory";
				case "active":
				return "Active";
				case "flags":
				return "Flags";
				case "createdOn":
				return "CreatedOn";
				case "createdBy":
				return "CreatedBy";
				case "lastUpdatedOn":
				return "LastUpdatedOn";
				case "lastUpdatedBy":
				return "LastUpdatedBy";
				case "uNNumber":
				return "UNNumber";
				case "packingGroup":
				return "PackingGroup";
				case "productClass":
				return "ProductClass";
			}
			// A name with no case throws ArgumentException from inside the handler, so that
			// exception, not the validation exception, reaches the caller.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}


		#endregion
	}
}
