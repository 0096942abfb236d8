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
    /// Repository for item categories. Every public method catches only SqlException and hands it
    /// to HandleSqlException, which always throws, so the fallback returns after each catch are
    /// never reached at run time.
    /// </summary>
    public sealed class CategoryRepository : Repository<Category>
    {
        /// <summary>
        /// Purpose : CategoryRepository constructor
        /// Parameters : = DatabaseName
        /// Unit Test Cases : 
        /// ---------------
        ///    1. Pass DatabaseName. Object should be created with out any exception
        /// </summary>
        public CategoryRepository(string databaseName) 
            : base(databaseName) 
            {
              
            }
        /// <summary>
        /// Purpose : Get all the Category's 
        /// Return value : returns the list of object of type Category        
        /// Unit Test Cases : 
        /// ---------------
        ///    1. Pass no parameter. - Assert for the total count of Category object - database should have more than or equal to 1 record 
        /// </summary>
        public List<Category> GetAllFromCategory ()
        {      
            // The factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCategorySelectionFactory();                        
            try
            {
                // The stored procedure takes no parameters, so an empty identity is passed only to
                // satisfy the generic Find signature.
                NullableIdentity domainObject = new NullableIdentity();
   
                return Find (selectionFactory, new GetAllFromCategoryFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so control never falls through to the empty
                // list below.
                HandleSqlException(ex, selectionFactory);
            }               
            // Only reached if HandleSqlException returns, which the shown code never does.
            return new List<Category>();
        }

        /// <summary>
        /// Purpose : Gets the Category object for given primary key
        /// Return Value :  returns Category object             
        /// Unit Test Case : 
        /// ---------------  
        ///     1. Pass a valid Primary Key value
        /// </summary>
        public Category GetCategoryByCategoryID ( int CategoryIDField )
        {      
            ISelectionFactory<int> selectionFactory = new GetCategoryByCategoryIDSelectionFactory();                        
            try
            {
              // FindOne is called with the plain key; the selection factory adds it as the
              // CategoryID parameter.
              return FindOne ( selectionFactory, new GetCategoryByCategoryIDFactory( ), CategoryIDField );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }               
            // Only reached if HandleSqlException returns; callers should not rely on getting a
            // blank Category here.
            return new Category();
        }

        /// <summary>
        /// Purpose : Search the Category
        /// Return Value :  returns list of Category object
        /// Unit Test Case : 
        /// ---------------
        ///     1. Pass valid parameters                
        /// </summary>
        public List<Category> GetCategorySearch ( Nullable<int> categoryID, string categoryName, string belongTo, Nullable<short> divisionID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy )
        {      
            // Null filter values are passed through unchanged and reach the stored procedure as
            // null parameters.
            ISelectionFactory<GetCategorySearchIdentity> selectionFactory = new GetCategorySearchSelectionFactory();                        
            try
            {
                // Argument order must match the identity constructor, since several neighbouring
                // parameters share a type.
                GetCategorySearchIdentity domainObject = 
                    new GetCategorySearchIdentity ( categoryID, categoryName, belongTo, divisionID, currentPage, pageSize, sortBy);
                return Find (selectionFactory, new GetCategorySearchFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }               
            return new List<Category>();
        }
        /// <summary>
        /// Purpose : Add new category
        /// Unit Test Cases : 
        /// ---------------
        ///     1. Pass atleast required parameters
        ///     2. Pass all the fields with valid data
        ///     3. Pass all the fields with invalid data 
        ///     4. attempt to add category without one of the required parameters
        ///     5. attempt to add category with invalid data to check constraints.
        /// </summary>
        public void Add(Category category)
        {
            // After a successful insert, the base Add is expected to call SetNewID on this
            // factory, which copies the generated key into category.CategoryID.
            CategoryInsertFactory insertFactory = new CategoryInsertFactory();
            try
            {
                Add(insertFactory, category);
            }

            catch (SqlException ex)
            {
                // Validation errors raised by InsertCategory are mapped back to Category property
                // names by the insert factory.
                HandleSqlException(ex, insertFactory);
            }
               
        }   
        /// <summary>
        /// Purpose : Delete existing category instance
        /// Unit Test Cases : 
        /// ---------------
        ///    1. Pass valid primary key
        /// </summary>
        public void Remove (int CategoryID )
        {
            // A delete failure surfaces as a repository exception, never as a raw SqlException.
            IDeleteFactory<int> deleteFactory = new CategoryDeleteFactory ();
            try
            {
                Remove ( deleteFactory, CategoryID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }   
      
         /// <summary>
        /// Purpose : Updates existing category instance
        /// Unit Test Cases : 
        /// ---------------
        ///     1. Pass valid data to update all fields
        /// </summary>
        public void Save ( Category category)
        {
            CategoryUpdateFactory updateFactory = new CategoryUpdateFactory();
            try
            {
               // A state 2 error raised by UpdateCategory becomes a ConcurrencyViolationException.
               Save(updateFactory, category);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        /// <summary>
        /// Purpose : Process the Category's passed as XML
        /// Return value : returns the list of object of type Category
        /// </summary>
        public List<Category> ProcessManyCategoryXML(string itemXML)
        {
            // itemXML is passed to the ProcessManyCategoryXML procedure as a single string
            // parameter; it is not parsed or checked here.
            ISelectionFactory<string> selectionFactory = new ProcessManyCategoryXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new ProcessManyCategoryXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Category>();
        }
        /// <summary>
        /// Purpose : Converts the sql exception into the matching repository exception
        /// Parameters : ex - the sql exception, mapper - maps the db parameter to the business entity property
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Errors raised with message number 50000 come from the stored procedures themselves.
            // Any other error number becomes a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 is a validation error whose message has the form
                    // "parameterName:message".
                    case SQLServer.ErrorCodes.ValidationError:
                        // The parameter name must come before the first colon. Only the part
                        // between the first and second colons is kept, and a message with no colon
                        // throws IndexOutOfRangeException.
                        string[] messageParts = ex.Errors[0].Message.Split(new char[] { ':' });
                        // The mapper throws ArgumentException when it does not know the parameter
                        // name, and that exception replaces this one.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 marks a concurrency conflict; the whole SQL message is passed
                        // on.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Also reached for number 50000 with any state other than 1 or 2.
            throw new RepositoryFailureException(ex);
        }
     }
}
