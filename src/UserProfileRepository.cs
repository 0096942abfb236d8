/*
 * Offers user profile search, listing, lookup by id, insert, delete and update by pairing a
 * command factory with a row factory or entity and passing both to the generic Repository base
 * class. Each public method catches only SqlException and hands it, with the factory that built
 * the failing command, to HandleSqlException, which always throws. That factory doubles as the
 * mapper from procedure parameter names to entity property names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods to retrieve and persist UserProfile domain 
    /// objects to and from a data source.
    /// </summary>
    public sealed class UserProfileRepository 
        : Repository<UserProfile> 
    {
        private string databaseName;

        #region Constructors
	
        /// <summary>
        /// Constructs a UserProfileRepository with a specific database.
        /// </summary>
        /// <param name="DatabaseName">Name of the database to persist and retrieve UserProfiles from.</param>
        public UserProfileRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region Find Overrides
        #region Select Methods

        /// <summary>
        /// The six arguments go into one GetUserProfileSearchIdentity so Find can pass them as a
        /// single value; GetUserProfileSearchFactory maps each row and also fills RCount.
        /// </summary>
        public List<UserProfile> GetUserProfileSearch(Nullable<long> nameValueSetDetailId, string userName, string optionValue, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            // Created before the try so the catch block can pass it to HandleSqlException as the
            // parameter-name mapper.
            ISelectionFactory<GetUserProfileSearchIdentity> selectionFactory = new GetUserProfileSearchSelectionFactory();
            
            try
            {
                GetUserProfileSearchIdentity identity = new GetUserProfileSearchIdentity(nameValueSetDetailId, userName, optionValue, currentPage, pageSize, sortBy);
                return Find<GetUserProfileSearchIdentity>(selectionFactory, new GetUserProfileSearchFactory(), identity);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<UserProfile>();
        }

        public List<UserProfile> GetAllFromUserProfile()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromUserProfileSelectionFactory();
            
            try
            {
                // The GetAllFromUserProfile selection is keyed by NullableIdentity, so a new one
                // fills Find's identity argument.
                NullableIdentity identity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromUserProfileFactory(), identity);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<UserProfile>();
        }

        /// <summary>
        /// Looks up one profile through the generic FindOne, with the id bound as an Int64
        /// parameter and the row mapped by GetUserProfileByUserProfileIdFactory.
        /// </summary>
        public UserProfile GetUserProfileByUserProfileId(Int64 userProfileIdField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetUserProfileByUserProfileIdSelectionFactory();
            try
            {
                return FindOne<Int64>(selectionFactory, new GetUserProfileByUserProfileIdFactory(), userProfileIdField);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new UserProfile();
        }

        #endregion

        #region Insert/Update Methods

        /// <summary>
        /// Adds a UserProfile to the repository's data store.
        /// </summary>
        /// <param name="userProfile">UserProfile to be added.</param>
        public void Add(UserProfile userProfile)
        {
            // The insert factory declares userProfileId as an output parameter, and its SetNewID
            // copies that value into the profile's UserProfileId.
            UserProfileInsertFactory insertFactory = new UserProfileInsertFactory();
            try
            {
                // With two arguments this binds to the base class's Add, not to this one-argument
                // method.
                Add(insertFactory, userProfile);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, insertFactory);
            }
        }

        /// <summary>
        /// Removes a UserProfile from the repository's data store.
        /// </summary>
        /// <param name="userProfileId">userProfileId of UserProfile to be removed.</param>
        public void Remove(Int64 userProfileId)
        {
            IDeleteFactory<Int64> deleteFactory = new UserProfileDeleteFactory();
            try
            {
                Remove<Int64>(deleteFactory, userProfileId);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, deleteFactory);
            }
        }

		/// <summary>
        /// Updates a UserProfile within the repository's data store.
        /// </summary>
        /// <param name="userProfile">UserProfile to be updated.</param>
        public void Save(UserProfile userProfile)
        {
            // UserProfileUpdateFactory sends the profile's UserProfileId with the other three
            // fields, so Save depends on that id already being set.
            UserProfileUpdateFactory updateFactory = new UserProfileUpdateFactory();

            try
            {
                Save(updateFactory, userProfile);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, updateFactory);
            }
        }

        #endregion
        #endregion

        #region Exception Handling Methods

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
              // Only procedure-raised errors, marked by the SqlUserRaisedError number, are
              // examined further; any other number goes straight to RepositoryFailureException.
              if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
              {   

                  // The state picks the exception: ValidationError and ConcurrencyViolationError
                  // each throw their own type, and any other state falls through to the generic
                  // failure.
                  switch (ex.State)
                  {
                      case SQLServer.ErrorCodes.ValidationError:
                          // Only the first error is used, and its message must be a parameter
                          // name, a colon and a text. For example, "userName:too long" splits into
                          // "userName" and "too long", and with UserProfileInsertFactory as mapper
                          // "userName" becomes "UserName". Text after a second colon is dropped,
                          // and a name the mapper lacks makes it throw ArgumentException.
                          string[] error = ex.Errors[0].Message.Split(new Char[] { ':' });
                          throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(error[0]), error[1], ex);
                      case SQLServer.ErrorCodes.ConcurrencyViolationError:
                          throw new ConcurrencyViolationException(ex.Message, ex);
                  }
              }
              throw new RepositoryFailureException(ex);       
        }
    }
    #endregion
}
