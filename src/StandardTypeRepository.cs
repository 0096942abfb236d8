namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Repository class for StandardType
    /// </summary>
    public sealed class StandardTypeRepository : Repository<StandardType>
    {
        /// <summary>
        /// Kept alongside the base class, which also receives the same name.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Repository class constructor
        /// </summary>
        /// <param name="databaseName">Database.</param>
        public StandardTypeRepository(string databaseName) 
        : 
        base(databaseName)
        {
            this.databaseName = databaseName;
        } 

        /// <summary>
        /// Retrieves all StandardType.
        /// </summary>
        /// <returns>A strongly typed IList of StandardType containing all StandardType.</returns>
        public List<StandardType> GetAllFromStandardType()
        {
            // The factory is created before the try so the catch can use it as the mapper.
            ISelectionFactory<NullableIdentity> getAllFromStandardTypeSelectionFactory = new GetAllFromStandardTypeSelectionFactory();
            try {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(getAllFromStandardTypeSelectionFactory, new GetAllFromStandardTypeFactory(), nullableIdentity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, getAllFromStandardTypeSelectionFactory);
            }

            // HandleSqlException always throws, so SQL errors never produce this empty list.
            return new List<StandardType>();
        }       

        /// <summary>
        /// Retrieves a StandardType by StandardType id.
        /// </summary>
        /// <param name="standardTypeIDField">id of StandardType.</param>
        /// <returns>StandardType corresponding to StandardType id.</returns>
        public StandardType GetStandardTypeByStandardTypeID(Int32 standardTypeIDField)
        {
            ISelectionFactory<Int32> getStandardTypeByStandardTypeIDSelectionFactory = new GetStandardTypeByStandardTypeIDSelectionFactory();
            try
            {
                return this.FindOne(getStandardTypeByStandardTypeIDSelectionFactory, new GetStandardTypeByStandardTypeIDFactory(), standardTypeIDField);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, getStandardTypeByStandardTypeIDSelectionFactory);
            }

            // HandleSqlException always throws, so this blank entity is never returned for a SQL
            // error.
            return new StandardType();
        }       

        /// <summary>
        /// Adds the specified standardType to the data base.
        /// </summary>
        /// <param name="standardType">StandardType to be added.</param>
        public void Add(StandardType standardType)
        {
            StandardTypeInsertFactory standardTypeInsertFactory = new StandardTypeInsertFactory();
            try
            {
                // SetNewID on the factory sets StandardTypeID on the passed entity after insert.
                this.Add(standardTypeInsertFactory, standardType);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, standardTypeInsertFactory);
            }
        }

        /// <summary>
        /// Removes the specified standardType from the database.
        /// </summary>
        /// <param name="standardTypeID">Id of the StandardType to be deleted.</param>
        public void Remove(int standardTypeID)
        {
            IDeleteFactory<int> standardTypeDeleteFactory = new StandardTypeDeleteFactory();
            try
            {
                this.Remove(standardTypeDeleteFactory, standardTypeID);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, standardTypeDeleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified standardType to the database.
        /// </summary>
        /// <param name="standardType">StandardType to be saved.</param>
        public void Save(StandardType standardType)
        {
            StandardTypeUpdateFactory standardTypeUpdateFactory = new StandardTypeUpdateFactory();
            try
            {
                this.Save(standardTypeUpdateFactory, standardType);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, standardTypeUpdateFactory);
            }
        }

        /// <summary>
        /// Mapping the sql exception to users defined Exceptions
        /// </summary>
        /// <param name="ex">SqlException.</param>
        /// <param name="mapper">Database parameter holder.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error 50000 is a user RAISERROR. State 1 is a validation failure of the form
            // "parameter:text", and state 2 is a concurrency conflict.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // For example, "flags:invalid" becomes property "Flags" with message
                        // "invalid" when mapped by an insert or update factory.
                        string[] errorList = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorList[0]), errorList[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Any other number or state ends here, so this method always throws.
            throw new RepositoryFailureException(ex);
        }

        /// <summary>
        /// Get Standard by standard type ID, standard type, locationID
        /// </summary>
        /// <param name="standardTypeID">The standard value type ID.</param>
        /// <param name="standardType">The standard value type.</param>
        /// <param name="locationID">The location ID. </param>
        /// <param name="currentPage">The num of page.</param>
        /// <param name="pageSize">The size of page.</param> 
        /// <param name="sortBy">Sorting strings set by UI.</param>    
        public List<StandardType> GetStandardTypeSearch(int? standardTypeID, string standardType, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            // Created before the try so the catch can map parameter names through it.
            ISelectionFactory<GetStandardTypeSearchIdentity> getStandardTypeSearchSelectionFactory = new GetStandardTypeSearchSelectionFactory();
            try
            {
                GetStandardTypeSearchIdentity identity = new GetStandardTypeSearchIdentity(standardTypeID, standardType, locationID, currentPage, pageSize, sortBy);
                // Search rows are read with the same factory as GetAllFromStandardType, so the
                // procedure must return the same columns.
                return this.Find(getStandardTypeSearchSelectionFactory, new GetAllFromStandardTypeFactory(), identity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, getStandardTypeSearchSelectionFactory);
            }

            return new List<StandardType>();
        }
    }
}
