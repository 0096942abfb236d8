using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Concrete repository class that provides a number and variety of tailored methods for retrieving,
    /// adding, updating and removing objects of type FormFormSourceSetting from the database.
	/// </summary>
	public sealed class FormFormSourceSettingRepository : Repository<FormFormSourceSetting>
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="FormFormSourceSettingRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Name of the LIMSSettings database.</param>
		public FormFormSourceSettingRepository(string databaseName) : base(databaseName) { }

        /// <summary>
        /// Tailored repository method for retrieving a collection of FormFormSourceSetting objects by using the parameter provided.
        /// </summary>
        /// <returns>A collection of FormFormSourceSetting objects</returns>
        public List<FormFormSourceSetting> GetAllFromFormFormSourceSetting()
        {
            // The factory is created before the try block so the catch can pass it on as the
            // mapper.
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromFormFormSourceSettingSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                
                return Find(selectFactory, new GetAllFromFormFormSourceSettingFactory(), nullableIdentity);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            // Reached only if HandleSqlException returns, which it never does because every path
            // in it throws.
            return new List<FormFormSourceSetting>();
        }
        /// <summary>
        /// Tailored repository method for retrieving a FormFormSourceSetting object by using the parameter provided.
        /// </summary>
        /// <param name="FormFormSourceSettingIDField"> Parameter used to select object.</param>
        /// <returns>A FormFormSourceSetting object</returns>
        public FormFormSourceSetting GetFormFormSourceSettingByFormFormSourceSettingID(int FormFormSourceSettingIDField)
        {
            ISelectionFactory<int> selectFactory = new GetFormFormSourceSettingByFormFormSourceSettingIDSelectionFactory();
            try
            {
                
                // Uses the repository's FindOne with the int identity as the selection key.
                return FindOne(selectFactory, new GetFormFormSourceSettingByFormFormSourceSettingIDFactory(), FormFormSourceSettingIDField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            // Reached only if HandleSqlException returns, which it never does.
            return new FormFormSourceSetting();
        }
        /// <summary>
        /// Tailored repository method for retrieving a collection of FormFormSourceSetting objects by using each identity field as a filtering parameter.
        /// </summary>
        /// <param name="formFormSourceSettingID"> Filter parameter.</param>
        /// <param name="formSourceSettingID"> Filter parameter.</param>
        /// <param name="formID"> Filter parameter.</param>
        /// <param name="flags"> Filter parameter.</param>
        /// <param name="currentPage"> Paging parameter.</param>
        /// <param name="pageSize"> Paging parameter.</param>
        /// <param name="sortBy"> Sorting parameter.</param>
        /// <returns>A collection of FormFormSourceSetting objects</returns>
        public List<FormFormSourceSetting> GetFormFormSourceSettingSearch(int? formFormSourceSettingID, int? formSourceSettingID, int? formID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetFormFormSourceSettingSearchIdentity> selectFactory = new GetFormFormSourceSettingSearchSelectionFactory();
            try
            {
                // The search identity receives its arguments in positional order, so swapping two
                // int? arguments compiles without error.
                GetFormFormSourceSettingSearchIdentity getFormFormSourceSettingSearchIdentity = new GetFormFormSourceSettingSearchIdentity(formFormSourceSettingID, formSourceSettingID, formID, flags, currentPage, pageSize, sortBy);
                
                return Find(selectFactory, new GetFormFormSourceSettingSearchFactory(), getFormFormSourceSettingSearchIdentity);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            // Reached only if HandleSqlException returns, which it never does.
            return new List<FormFormSourceSetting>();
        }
        /// <summary>
        /// Tailored repository method for adding a new instance of FormFormSourceSetting to the repository.
        /// </summary>
        /// <param name="formFormSourceSetting">The instance of FormFormSourceSetting to add.</param>
        public void Add(FormFormSourceSetting formFormSourceSetting)
        {
            FormFormSourceSettingInsertFactory insertFactory = new FormFormSourceSettingInsertFactory();
            try
            {
                // This calls the base Add, which takes a factory; the overload with one argument
                // is this method itself.
                Add(insertFactory, formFormSourceSetting);
            }
            catch(SqlException ex)
            {
                // The insert factory is passed on as the mapper, so names of rejected insert
                // fields can be mapped.
                HandleSqlException(ex, insertFactory);
            }
        }
        /// <summary>
        /// Tailored repository method for removing an instance of FormFormSourceSetting from the repository.
        /// </summary>
        /// <param name="FormFormSourceSettingID">The ID of the FormFormSourceSetting to remove.</param>
        public void Remove(int FormFormSourceSettingID)
        {
            IDeleteFactory<int> deleteFormFormSourceSettingFactory = new FormFormSourceSettingDeleteFactory();
            try
            {
                Remove(deleteFormFormSourceSettingFactory, FormFormSourceSettingID);
            }
            catch(SqlException ex)
            {
                // The delete factory maps only the ID, so any other reported field throws
                // ArgumentException.
                HandleSqlException(ex, deleteFormFormSourceSettingFactory);
            }
        }
        /// <summary>
        /// Tailored repository method for saving an instance of FormFormSourceSetting to the repository.
        /// </summary>
        /// <param name="formFormSourceSetting">The instance of FormFormSourceSetting to save.</param>
		public void Save(FormFormSourceSetting formFormSourceSetting)
		{
            FormFormSourceSettingUpdateFactory updateFactory = new FormFormSourceSettingUpdateFactory();
            try
            {
                Save(updateFactory, formFormSourceSetting);
            }
            catch(SqlException ex)
            {
                // The update factory is passed on as the mapper for names of rejected update
                // fields.
                HandleSqlException(ex, updateFactory);
            }
		}
		
		/// <summary>
        /// Handles the SqlException. If the exception is raise from a trigger validation message, 
        /// it extracts the field name and rethrows a RepositoryValidationException.
        /// If the exception is a concurrency violation, it rethrows a ConcurrencyViolationException.
        /// In all other cases, it just rethrows a RepositoryFailureException.
        /// </summary>
        /// <param name="ex">The original SqlException.</param>
        /// <param name="mapper">The mapper object that is used to map dbparameters to business entity property names.</param> 
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to RAISERROR with a message string; the
            // state number chooses the branch.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                
                // Any state other than 1 or 2 falls through to RepositoryFailureException.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects "Name:Text". A message with no colon makes parts[1] throw
                        // IndexOutOfRangeException. A colon inside the text cuts the message
                        // there, so only the part after the first colon and before the second is
                        // kept.
                        string[] parts = ex.Errors[0].Message.Split(':');                   //RuleID:FieldError
                        // An unmapped name throws ArgumentException here, before any validation
                        // exception is built.
                        var field = mapper.MapDbParameterToBusinessEntityProperty(parts[0]);
                        throw new RepositoryValidationException(field, parts[1], ex);                                
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other error, and 50000 raised with any other state, ends here, so this method
            // never returns normally.
            throw new RepositoryFailureException(ex);
        }
	}
}
