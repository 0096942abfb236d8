/*
 * Builds the stored procedure command for a paged product search, with one input parameter for
 * each property of GetProductSearchIdentity. It also maps parameter names back to Product property
 * names. ProductRepository.HandleSqlException uses that mapping when SQL Server reports a
 * user-raised error in the validation state whose message begins with a parameter name followed by
 * a colon.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal sealed class GetProductSearchSelectionFactory : ISelectionFactory<GetProductSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetProductSearchIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, GetProductSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetProductSearch");

			// Parameters are added by name, so the names must match the procedure's own parameter
			// names. Nullable values are passed through unchanged, including when they are null.
			db.AddInParameter(command, "productID", System.Data.DbType.Int32, domainObject.ProductID);
			db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "productName", System.Data.DbType.String, domainObject.ProductName);
			db.AddInParameter(command, "productDescription", System.Data.DbType.String, domainObject.ProductDescription);
			db.AddInParameter(command, "productCategory", System.Data.DbType.String, domainObject.ProductCategory);
			db.AddInParameter(command, "productSubCategory", System.Data.DbType.String, domainObject.ProductSubCategory);
			db.AddInParameter(command, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "flags", System.Data.DbType.Int32, domainObject.Flags);
			db.AddInParameter(command, "uNNumber", System.Data.DbType.String, domainObject.UNNumber);
			db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			return command;
		}

		/// <summary>
		/// Called by HandleSqlException with the text before the first colon of the error message.
		/// For example, a message productName:... arrives here as productName, ProductName is
		/// returned, and the handler throws RepositoryValidationException for that property with
		/// the text after the colon. A name with no case throws ArgumentException, and that
		/// exception is what leaves the handler instead.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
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
				case "currentPage":
				return "CurrentPage";
				case "pageSize":
				return "PageSize";
				case "sortBy":
				return "SortBy";
			}
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}


		#endregion
	}
}
