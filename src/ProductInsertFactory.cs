/*
 * Builds the insert stored procedure command for a Product: fourteen input parameters plus one
 * Int32 output parameter for the new ID. SetNewID reads that output back and stores it on the
 * Product, so it must run on the command after it has executed. The mapper turns each parameter
 * name into its Product property name. ProductRepository.HandleSqlException uses this when the
 * database raises a validation error naming a parameter before a colon.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal sealed class ProductInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Product>
	{
		#region IInsertFactory<Product> Members

		public DbCommand ConstructInsertCommand(Database db, Product product)
		{
			DbCommand command = db.GetStoredProcCommand("InsertProduct");

			// ProductID is not sent as an input; the procedure returns it through the output
			// parameter added last. DivisionID is sent with its value directly and has no null
			// branch, unlike the fields that follow.
			db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, product.DivisionID);
			// Each field that can be null uses one of two overloads. When the field is null, the
			// parameter is added without a value argument; otherwise it is added with the value.
			// Either way the parameter name is always on the command, so the procedure receives
			// the full list.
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
			// The two audit dates and the two user names are taken from the Product exactly as
			// given; nothing here fills them in.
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
			// The output parameter is sized to 4 bytes, the width of an Int32, and the procedure
			// writes the new product ID into it.
			db.AddOutParameter(command, "productID", System.Data.DbType.Int32, 4);
			return command;
		}

		/// <summary>
		/// Reads the output value after execution and casts it straight to int. If the value is a
		/// database null, or the command has not run, the cast throws instead of setting an ID. The
		/// ID is written onto the Product passed in here.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, Product product)
		{
			int tempInt32 = (int) db.GetParameterValue(command, "ProductID");
			product.ProductID = tempInt32;
		}

		/// <summary>
		/// Every parameter sent by the insert command has a case here.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// For example, a validation message beginning with createdBy maps to CreatedBy. The
			// output name productID is also listed, so an error raised against it maps to
			// ProductID.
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
			// An unknown name raises ArgumentException, with the name as the parameter name and a
			// format string from GenericResources as the message.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}


		#endregion
	}
}
