using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Transactions;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides access to the ProductGrade database table.
	/// </summary>
	public sealed class ProductGradeRepository : Repository<ProductGrade>
	{
		/// <summary>
		/// Constructs the repository.
		/// </summary>
		/// <param name="databaseName">Specifies the name of the database to use when performing access.</param>
		public ProductGradeRepository(string databaseName) : base(databaseName)
		{
		}

		/// <summary>
		/// Returns the contents of the ProductGrade database table.
		/// </summary>
		/// <returns>
		/// A list of ProductGrade object.
		/// </returns>
		public List<ProductGrade> GetAllFromProductGrade()
		{
		    // NullableIdentity carries no criteria. It only fills the identity argument that Find
		    // requires.
		    ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromProductGradeSelectionFactory();
            GetAllFromProductGradeFactory domainObjectFactory = new GetAllFromProductGradeFactory();

            try
            {
		        NullableIdentity nullableIdentity = new NullableIdentity();

			    return Find(selectionFactory, domainObjectFactory, nullableIdentity);
            }
            catch (SqlException sqlEx)
            {
                // HandleSqlException always throws, so the return after the catch block is never
                // reached through this path.
                HandleSqlException(sqlEx, selectionFactory);
            }

            // This line is only reachable if HandleSqlException returns without throwing, which
            // the current code never does.
            return new List<ProductGrade>();
		}

		/// <summary>
		/// Access a ProductGrade row from the database.
		/// </summary>
		public ProductGrade GetProductGradeByProductGradeID(int ProductGradeIDField)
		{
		    ISelectionFactory<int> selectionFactory = new GetProductGradeByProductGradeIDSelectionFactory();
            GetProductGradeByProductGradeIDFactory domainObjectFactory = new GetProductGradeByProductGradeIDFactory();

            try
            {
			    // Find and FindOne come from the base Repository. What FindOne does when no row
			    // matches is decided there.
			    return FindOne(selectionFactory, domainObjectFactory, ProductGradeIDField);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }

            // Like the other fallbacks after a catch, this empty entity is returned only if the
            // handler returns instead of throwing.
            return new ProductGrade();
		}

		/// <summary>
		/// Returns a list of ProductGrade matching the search criteria.
		/// </summary>
		/// <param name='productGradeID'>Refers to the product grade ID.</param>
		/// <param name='divisionID'>Refers to the division ID.</param>
		/// <param name='productID'>Refers to the product ID.</param>
		/// <param name='gradeID'>Refers to the grade ID.</param>
		/// <param name='orderNo'>Refers to the order number.</param>
		/// <param name='uNNumber'>Refers to the UN number.</param>
		/// <param name='active'>Refers to the active flag.</param>
		/// <param name='flags'>Refers to the flags value.</param>
		/// <param name='currentPage'>Refers to the page of results to return.</param>
		/// <param name='pageSize'>Refers to the number of results per page.</param>
		/// <param name='sortBy'>Refers to the sort expression for the results.</param>
		/// <returns>List of ProductGrade object</returns>
		public List<ProductGrade> GetProductGradeSearch(int? productGradeID, short? divisionID, int? productID, 
					int? gradeID, short? orderNo, 
					string uNNumber, bool? active, int? flags,int? currentPage, int? pageSize, string sortBy)
		{
		    ISelectionFactory<GetProductGradeSearchIdentity> selectionFactory = new GetProductGradeSearchSelectionFactory();
            GetProductGradeSearchFactory domainObjectFactory = new GetProductGradeSearchFactory();
            
            try
            {
			    // All criteria, including the paging and sort values, travel in one identity
			    // object. The selection factory turns that object into procedure parameters.
			    GetProductGradeSearchIdentity getProductGradeSearchIdentity = new GetProductGradeSearchIdentity(productGradeID,
			    		 divisionID,  productID, gradeID,  orderNo,  uNNumber,  active,  flags, currentPage, pageSize, sortBy);

			    return Find(selectionFactory, domainObjectFactory, getProductGradeSearchIdentity);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<ProductGrade>();
		}

		/// <summary>
		/// Add a ProductGrade into the database.
		/// </summary>
	    public void Add(ProductGrade productGrade)
		{
		    // The concrete insert factory type is kept here rather than the interface. SetNewID is
		    // not part of the interface, and the base Add relies on it.
		    ProductGradeInsertFactory insertFactory = new ProductGradeInsertFactory();
            
            try
            {
                Add(insertFactory, productGrade);
            }
            catch(SqlException sqlEx)
            {
                HandleSqlException(sqlEx, insertFactory);
            }
		}

		/// <summary>
		/// Remove a ProductGrade from the database.
		/// </summary>
	    public void Remove(int ProductGradeID)
		{
		    IDeleteFactory<int> deleteFactory = new ProductGradeDeleteFactory();
            
            try
            {
                Remove(deleteFactory, ProductGradeID);
            }
            catch(SqlException sqlEx)
            {
                HandleSqlException(sqlEx, deleteFactory);
            }
		}

		/// <summary>
		/// Save the ProductGrade in the database.
		/// </summary>
		public void Save(ProductGrade productGrade)
		{
		    ProductGradeUpdateFactory updateFactory = new ProductGradeUpdateFactory();

            try
            {
                Save(updateFactory, productGrade);
            }
            catch(SqlException sqlEx)
            {
                HandleSqlException(sqlEx, updateFactory);
            }
		}

		/// <summary>
		/// Uses an XML string of ProductGrades to perform multiple INSERT and UPDATE actions.
		/// </summary>
		/// <param name="itemXML">String of serialized ProductGrades used for performing multiple actions.</param>
		/// <returns>
		/// A list of ProductGrades that was INSERTED or UPDATED.
		/// </returns>
		public List<ProductGrade> ProcessManyProductGradeXML(string itemXML)
		{
		    ISelectionFactory<string> selectionFactory = new ProcessManyProductGradeXMLSelectionFactory();
            ProcessManyProductGradeXMLFactory domainObjectFactory = new ProcessManyProductGradeXMLFactory();

            try
            {
		        // The whole XML document is passed as a single string. The procedure returns the
		        // rows it inserted or updated, which come back as the result list.
		        return Find(selectionFactory, domainObjectFactory, itemXML);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<ProductGrade>();
		}  
        /// <summary>
        /// Converts a SqlException into a repository exception, and never returns normally. Error
        /// 50000 is the number SQL Server gives a RAISERROR that uses a message string. Within it,
        /// state 1 marks a validation failure and state 2 a concurrency violation. Every other
        /// error, including 50000 with any other state, becomes a RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if(SQLServer.ErrorCodes.SqlUserRaisedError == ex.Number)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        //validation failure
                        string[] str = ex.Errors[0].Message.Split(new char[] {':'} );
                        // The first error message is expected in the form "parameter:text". For
                        // "orderNo:must be positive", str[0] is "orderNo" and str[1] is "must be
                        // positive". A message without a colon makes str[1] throw
                        // IndexOutOfRangeException. An unmapped parameter name makes the mapper
                        // throw ArgumentException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(str[0]), str[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        //concurrency violation
                        ConcurrencyViolationException concurrencyViolationException = new ConcurrencyViolationException(ex.Message, ex);
                        throw concurrencyViolationException;
                }
            }

            throw new RepositoryFailureException(ex);
        }
	}
}
