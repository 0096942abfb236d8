using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of the Language Repository 
    /// </summary>
    public sealed class LanguageRepository : Repository<Language>
    {
        public LanguageRepository(string databaseName)
            : base(databaseName)
        {
        }


        /// <summary>
        /// Gets all the objects that match the selection factory.
        /// </summary>
        /// <returns>
        /// A list of all the domain objects that match the selection factory.
        /// </returns>
        public List<Language> GetAllFromLanguage()
        {
            // The factory is created outside the try so the catch can use it as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromLanguageSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetAllFromLanguageFactory(), new NullableIdentity(), null);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so the return below is unreachable.
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<Language>();
        }


        /// <summary>
        /// Gets the language by language ID.
        /// </summary>
        /// <returns>
        /// The Language object .
        /// </returns>     
        public Language GetLanguageByLanguageID(int LanguageIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetLanguageByLanguageIDSelectionFactory();
            try
            {
                // Returns whatever FindOne yields for the ID.
                return FindOne(selectionFactory, new GetLanguageByLanguageIDFactory(), LanguageIDField, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            // Never reached, because HandleSqlException always throws.
            return new Language();
        }


        /// <summary>
        /// Gets the list of languages by the search criteria.
        /// </summary>
        /// <returns>
        /// The Language objects .
        /// </returns>
        public List<Language> GetLanguageSearch(int? languageID, string languageName, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetLanguageSearchIdentity> selectionFactory = new GetLanguageSearchSelectionFactory();
            try
            {
                // Paging and sort values pass through as given, and each result row carries
                // RCount.
                return Find(selectionFactory, new GetLanguageSearchFactory(), new GetLanguageSearchIdentity(languageID, languageName, flags, currentPage, pageSize, sortBy), null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<Language>();
        }


        /// <summary>
        /// Add a specified language to the repository.
        /// </summary>
        /// <param name="language">The language that should be added.</param>
        public void Add(Language language)
        {
            // The insert factory also writes the new ID back onto the language through SetNewID.
            LanguageInsertFactory insertFactory = new LanguageInsertFactory();
            try
            {
                base.Add(insertFactory, language, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, insertFactory);
            }
        }
        
        /// <summary>
        /// Remove a specified language from the repository.
        /// </summary>
        /// <param name="LanguageID">The ID of the language that should be removed.</param>
        public void Remove(int LanguageID)
        {
            IDeleteFactory<int> deleteFactory = new LanguageDeleteFactory();
            try
            {
                base.Remove(deleteFactory, LanguageID, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteFactory);
            }
        }

        /// <summary>
        /// Save a specified language to the repository.
        /// </summary>
        /// <param name="language">The language that should be saved.</param>
        public void Save(Language language)
        {
            LanguageUpdateFactory updateFactory = new LanguageUpdateFactory();
            try
            {
                base.Save(updateFactory, language, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }

        /// <summary>
        /// Checks the exception number and state and throws a custom exception.
        /// </summary>
        /// <param name="ex">Sql exception thrown by the data source.</param>
        /// <param name="mapper">The name mapper to use to map DB parameters to business domain fields.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors (number 50000) are translated into validation or concurrency
            // exceptions.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first message must be "parameter:text"; without a colon segments[1]
                        // throws IndexOutOfRangeException.
                        string[] segments = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(segments[0]), segments[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 means the row changed since it was read.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Any other error becomes a general failure, with the SqlException kept as the inner
            // exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
