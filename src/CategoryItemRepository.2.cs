using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This is a domain responsibility object.
    /// This class is responsibile for doing all the data base 
    /// manipulations.
    /// Do not place any business logic here.
    /// </summary>
    public sealed class CategoryItemRepository : Repository<CategoryItem>
    {
        /// <summary>
        /// Purpose : CategoryItemRepository constructor
        /// Parameters : = DatabaseName
        /// Unit Test Cases : 
        /// ---------------
        ///    1. Pass DatabaseName. Object should be created with out any exception
        /// </summary>
        public CategoryItemRepository(string databaseName) 
            : base(databaseName) 
            {
              
            }
        /// <summary>
        /// Purpose : Get all the CategoryItem's 
        /// Return value : returns the list of object of type CategoryItem        
        /// Unit Test Cases : 
        /// ---------------
        ///    1. Pass no parameter. - Assert for the total count of CategoryItem object - database should have more than or equal to 1 record 
        /// </summary>
        public List<CategoryItem> GetAllFromCategoryItem ()
        {      
            // The factory is created outside the try block so the catch can use it as the name
            // mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCategoryItemSelectionFactory();                        
            try
            {
                // The procedure takes no input, so the identity is only a placeholder for Find.
                Generic.NullableIdentity domainObject = new NullableIdentity();
                return Find (selectionFactory, new GetAllFromCategoryItemFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below is never reached.
                HandleSqlException(ex, selectionFactory);
            }               
            return new List<CategoryItem>();
        }

        /// <summary>
        /// Purpose : Gets the CategoryItem object for given primary key
        /// Return Value :  returns CategoryItem object             
        /// Unit Test Case : 
        /// ---------------  
        ///     1. Pass a valid Primary Key value
        /// </summary>
        public CategoryItem GetCategoryItemByCategoryItemID ( int categoryItemID )
        {      
            ISelectionFactory<int> selectionFactory = new GetCategoryItemByCategoryItemIDSelectionFactory();                        
            try
            {
              // The key is bound as the CategoryItemID parameter by the selection factory.
              return FindOne ( selectionFactory, new GetCategoryItemByCategoryItemIDFactory( ), categoryItemID );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }               
            // Only reached if HandleSqlException returns, which the shown code never does.
            return new CategoryItem();
        }

        /// <summary>
        /// Purpose : Search the CategoryItem
        /// Return Value :  returns list of CategoryItem object
        /// Unit Test Case : 
        /// ---------------
        ///     1. Pass valid parameters                
        /// </summary>
        public List<CategoryItem> GetCategoryItemSearch ( Nullable<int> categoryItemID, Nullable<int> categoryID, string belongTo, string recordID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy ,string categoryName)
        {      
            ISelectionFactory<GetCategoryItemSearchIdentity> selectionFactory = new GetCategoryItemSearchSelectionFactory();                        
            try
            {
                // The constructor order puts categoryName last, matching this method's own
                // parameter order; keep both in step.
                GetCategoryItemSearchIdentity domainObject = 
                    new GetCategoryItemSearchIdentity ( categoryItemID, categoryID, belongTo, recordID, currentPage, pageSize, sortBy, categoryName);
                return Find (selectionFactory, new GetCategoryItemSearchFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                // Errors raised by GetCategoryItemSearch are mapped back to identity property
                // names.
                HandleSqlException(ex, selectionFactory);
            }               
            return new List<CategoryItem>();
        }

        /// <summary>
        /// Purpose : Process the CategoryItem's passed as XML
        /// Return value : returns the list of object of type CategoryItem
        /// </summary>
        public List<CategoryItem> ProcessManyCategoryItemXML(string itemXML)
        {
            // The rows that come back are read with ProcessManyCategoryItemXMLFactory, which also
            // reads ActionRequired.
            ISelectionFactory<string> selectionFactory = new ProcessManyCategoryItemXMLSelectionFactory();
            try
            {
                // The XML string goes to the procedure unchanged.
                return Find(selectionFactory, new ProcessManyCategoryItemXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                // Any error number other than 50000 becomes a RepositoryFailureException.
                HandleSqlException(ex, selectionFactory);
            }

            // Only reached if HandleSqlException returns.
            return new List<CategoryItem>();
        }
     }
}
