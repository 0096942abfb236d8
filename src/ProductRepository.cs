using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

	/// <summary>
	/// Product data access through stored procedures. Each method turns a SqlException into a
	/// repository exception through HandleSqlException.
	/// </summary>
	public sealed class ProductRepository : Repository<Product>
	{
		#region Public Methods
		
		/// <summary>
		/// Initializes a new instance of the ProductRepository class.
		/// </summary>
		/// <param name="databaseName">Name of the database.</param>
		public ProductRepository(string databaseName) : base(databaseName) { }

		/// <summary>
		/// Get all Products.
		/// </summary>
		/// <returns>All records.</returns>
		public List<Product> GetAllFromProduct()
		{
			ISelectionFactory<NullableIdentity> customSelectionFactory = new GetAllFromProductSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(customSelectionFactory, new GetAllFromProductFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the fallback return after the catch is
                // never reached through this path.
                HandleSqlException(ex, customSelectionFactory);
            }
            return new List<Product>();
		}
			
		/// <summary>
		/// Get By Primary Key
		/// </summary>
		/// <param name="ProductIDField">Product ID</param>
		/// <returns>Matching record.</returns>
		public Product GetProductByProductID(int ProductIDField)
		{
			ISelectionFactory<int> customSelectionFactory = new GetProductByProductIDSelectionFactory();
            try
            {
                // FindOne's result is returned as it is, so whatever it gives for a missing ID
                // reaches the caller unchanged.
                return FindOne(customSelectionFactory, new GetProductByProductIDFactory(), ProductIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, customSelectionFactory);
            }
            // Reached only if HandleSqlException returns, which it never does; it exists to
            // satisfy the compiler's return rule.
            return new Product();
		}
			
		/// <summary>
		/// Search Products, one page at a time.
		/// </summary>
		/// <returns>Matching records.</returns>
		public List<Product> GetProductSearch(int? productID, short? divisionID, string productName, string productDescription, string productCategory, string productSubCategory, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy, string uNNumber)
		{
			ISelectionFactory<GetProductSearchIdentity> customSelectionFactory = new GetProductSearchSelectionFactory();
            try
            {
                GetProductSearchIdentity getProductSearchIdentity = new GetProductSearchIdentity(productID, divisionID, productName, productDescription, productCategory, productSubCategory, active, flags, currentPage, pageSize, sortBy, uNNumber);
                return Find(customSelectionFactory, new GetProductSearchFactory(), getProductSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, customSelectionFactory);
            }
            return new List<Product>();
		}
			
		/// <summary>
		/// Add a new Product.
		/// </summary>
		/// <param name="product">The record to insert.</param>
		public void Add(Product product)
		{
			ProductInsertFactory insertFactory = new ProductInsertFactory();
            try
            {
                // On success, the insert factory's SetNewID writes the generated ProductID back
                // into the passed product.
                Add(insertFactory, product);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
		}
		
		/// <summary>
		/// Remove a Product.
		/// </summary>
		/// <param name="ProductID">Product ID</param>
		public void Remove(int ProductID)
		{
			IDeleteFactory<System.Int32> deleteFactory = new ProductDeleteFactory();
            try
            {
			    // The base Remove is called explicitly with the factory to avoid resolving to this
			    // one-argument overload.
			    this.Remove(deleteFactory, ProductID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
		}
		
		/// <summary>
		/// Update the Product.
		/// </summary>
		/// <param name="product">The record to save.</param>
		public void Save(Product product)
		{
			ProductUpdateFactory updateFactory = new ProductUpdateFactory();
            try
            {
                Save(updateFactory, product);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
		}
		
		/// <summary>
		/// Process many Products given as XML.
		/// </summary>
		/// <param name="itemXML">The records as XML.</param>
		public List<Product> ProcessManyProductXML(string itemXML)
		{
			ISelectionFactory<string> customSelectionFactory = new ProcessManyProductXMLSelectionFactory();
            try
            {
                return Find(customSelectionFactory, new ProcessManyProductXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, customSelectionFactory);
            }
            return new List<Product>();
		}
		#endregion Public Methods
		
		#region Boilerplate Code Region
		/// <summary>
		/// Custom exception Handler.
		/// </summary>
		/// <param name="ex">SQL Exception.</param>
		/// <param name="mapper">mapper object instance.</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the number SQL Server gives to RAISERROR calls that pass a message text
			// instead of a message ID. State then selects the kind of error.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch(ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
					{
						// State 1 expects a message of the form "parameterName:text". A message
						// without a colon makes errorParts[1] throw IndexOutOfRangeException.
						string[] errorParts = ex.Errors[0].Message.Split(':');
						// The parameter name goes through the mapper, so an unmapped name throws
						// ArgumentException here instead.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorParts[0]), errorParts[1], ex);
					}
					// State 2 means the row changed underneath the caller, reported as a
					// concurrency violation.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// We don't know what happened so we wrap the original exception.
			throw new RepositoryFailureException(ex);
		}
		#endregion Boilerplate Code Region
    }
}
