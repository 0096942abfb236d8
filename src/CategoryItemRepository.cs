using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository implementation to used to restrieve CategoryItem business entity from a database.
	/// </summary>
	public sealed class CategoryItemRepository : Repository<CategoryItem>
	{
		/// <summary>
		/// Initializes a new instance of the CategoryItemRepository class using the database defined in the config file by the given name.
		/// </summary>
		/// <param name="databaseName">The name of the database to connect to.</param>
		public CategoryItemRepository(string databaseName)
			: base(databaseName)
		{
		}

		/// <summary>
		/// This method defines the GetCategoryItem query need to be executed on database object
		/// </summary>
		/// <returns>Resultset list of the CategoryItem class.</returns>
		public List<CategoryItem> GetAllFromCategoryItem()
		{
			// Each query catches only SqlException. HandleSqlException always throws, so the
			// empty-list fallbacks are reached only when the compiler requires them.
			ISelectionFactory<NullableIdentity> categoryItemSelectionFactory = new GetAllFromCategoryItemSelectionFactory();
			try
			{
				NullableIdentity categoryItemIdentity = new NullableIdentity();
				return Find(categoryItemSelectionFactory, new GetAllFromCategoryItemFactory(), categoryItemIdentity );
			} catch (SqlException ex) { 
				HandleSqlException(ex, categoryItemSelectionFactory);
			}
			return new List<CategoryItem>();
		}


		/// <summary>
		/// This method defines the GetCategoryItemByCategoryItemID query need to be executed on database object
		/// </summary>
		/// <param name="CategoryItemIDField">"field class CategoryItemID of CategoryItem"</param>
		/// <returns>Resultset list of the CategoryItem class.</returns>	
		public CategoryItem GetCategoryItemByCategoryItemID(int CategoryItemIDField)
		{
			ISelectionFactory<int> categoryItemSelectionFactory = new GetCategoryItemByCategoryItemIDSelectionFactory();
			try
			{
				// The id lookup uses its own row factory, unlike the calibration repository, which
				// shares one factory for every query.
				return FindOne(categoryItemSelectionFactory, new GetCategoryItemByCategoryItemIDFactory(), CategoryItemIDField);
			} catch (SqlException ex) { 
				HandleSqlException(ex, categoryItemSelectionFactory);
			}
			return new CategoryItem();
		}		

		/// <summary>
		/// This method defines the GetCategoryItemSearch query need to be executed on database object
		/// </summary>
		/// <param name="categoryItemID">"Category Item ID"</param>
		/// <param name="categoryID">"Category ID"</param>
		/// <param name="belongTo">"Elements ID"</param>
		/// <param name="recordID">"HoleNo ............"</param>	
		/// <param name="currentPage">"current Page of the  report"</param>
		/// <param name="pageSize">"page size of the report"</param>		
		/// <param name="sortBy">"sort by of the report"</param>	
		/// <param name="categoryName">"category name to filter the specific category item for example holeno"</param>	
		/// <returns>Resultset list of the CategoryItem class.</returns>	
		public List<CategoryItem> GetCategoryItemSearch(int? categoryItemID, int? categoryID, string belongTo, string recordID, int? currentPage, int? pageSize, string sortBy, string categoryName)
		{
			ISelectionFactory<GetCategoryItemSearchIdentity> categoryItemSelectionFactory = new GetCategoryItemSearchSelectionFactory();
            try
            {
                // Null arguments become NULL filters. categoryName narrows the search to one
                // category by its name.
                GetCategoryItemSearchIdentity categoryItemIdentity = new GetCategoryItemSearchIdentity(categoryItemID, categoryID, belongTo, recordID, currentPage, pageSize, sortBy, categoryName);
                return Find(categoryItemSelectionFactory, new GetCategoryItemSearchFactory(), categoryItemIdentity);
            } catch (SqlException ex) { 
				    HandleSqlException(ex, categoryItemSelectionFactory);
			    }
			    return new List<CategoryItem>();
		}


		/// <summary>
		/// Adds the supplied business entity to the database, using the given DbCommand.
		/// </summary>
		/// <param name="categoryItem">CategoryItem business entity object.</param>
		public void Add(CategoryItem categoryItem)
		{
			CategoryItemInsertFactory factory = new CategoryItemInsertFactory();
			try
			{
				// Calls the base Add with the insert factory, which writes the generated id back
				// onto categoryItem.
				Add(factory, categoryItem);
			} catch (SqlException ex) 
			{ 
				HandleSqlException(ex, factory);
			}
		}


		/// <summary>
		/// Removes the CategoryItem with the given ID from the database using a defined DeleteCategoryItemgFactory.
		/// </summary>
		/// <param name="CategoryItemID">CategoryItem object CategoryItemID field.</param>
		public void Remove(int CategoryItemID)
		{
			IDeleteFactory<int> factory = new CategoryItemDeleteFactory();
    		try
			{
				Remove(factory, CategoryItemID);
			} catch (SqlException ex) 
			{ 
				HandleSqlException(ex, factory);
			}
		}		
		
		
		
		/// <summary>
		/// Saves a CategoryItem business entity to the database using a defined CategoryItem UpdateFactory.
		/// </summary>
		/// <param name="categoryItem">CategoryItem business entity to be Saved to the database</param>		
		/// <exception cref="RepositoryFailureException">If CategoryItem with the same ID already exists in the database.</exception>
		public void Save(CategoryItem categoryItem)
		{
			CategoryItemUpdateFactory factory = new CategoryItemUpdateFactory();
			try
			{
				Save(factory, categoryItem);
			} catch (SqlException ex) { 
				HandleSqlException(ex, factory);
			}
		}


		/// <summary>
		/// This method defines the PrcoessManyCategoryItemXML Stored procedure need to be executed on database object
		/// </summary>
		/// <param name="itemXML">"Category Item XML"</param>
		/// <returns>Resultset list of the CategoryItem class.</returns>	
		public List<CategoryItem> ProcessManyCategoryItemXML(string itemXML)
		{
		  // The XML string is passed straight to the selection factory, and the returned rows are
		  // read back as CategoryItem entities.
		  ISelectionFactory<string> categoryItemSelectionFactory = new ProcessManyCategoryItemXMLSelectionFactory();
			try
			{
				return Find(categoryItemSelectionFactory, new ProcessManyCategoryItemXMLFactory(),itemXML);
			} catch (SqlException ex) { 
				HandleSqlException(ex, categoryItemSelectionFactory);
			}
			return new List<CategoryItem>();
		}

		/// <summary>
		/// Has the same logic as the calibration repository's handler: state 1 is a validation
		/// error, state 2 is a concurrency conflict, and everything else is a general failure. This
		/// method always throws.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)// If validation error
			{
				switch (ex.State)
				{
				case SQLServer.ErrorCodes.ValidationError :
					// Provide details of the validation error.
					var errorDetails = ex.Errors[0].Message.Split(':');
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
				case SQLServer.ErrorCodes.ConcurrencyViolationError :
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		} 
	}
}
