namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Encapsulates all persistence functionality for the NameValueSetMapping class
    /// </summary>
    public sealed class NameValueSetMappingRepository : Repository<NameValueSetMapping>
    {
        /// <summary>
        /// variable that keeps the name of the database to work with
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Create a NameValueSetMappingRepository object.
        /// </summary>
        /// <param name="databaseName">Database to work with.</param>
        public NameValueSetMappingRepository(string databaseName)
            : base(databaseName)
        {
            // The stored name is only assigned in the code shown; the base class receives the same
            // value through the constructor.
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Retrieves a Collection of type NullableIdentity, business entity instance(s) that
        /// corresponds to data access layer get criteria nullableIdentity
        /// </summary>
        /// <returns>dynamically generated nullableIdentity collection of type NameValueSetMapping</returns>
        public List<NameValueSetMapping> GetAllFromNameValueSetMapping()
        {
            GetAllFromNameValueSetMappingSelectionFactory selectFactory = new GetAllFromNameValueSetMappingSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(selectFactory, new GetAllFromNameValueSetMappingFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            // This line is unreachable after a SqlException, because HandleSqlException always
            // throws.
            return new List<NameValueSetMapping>();
        }

        public NameValueSetMapping GetNameValueSetMappingByNameValueSetMappingID(int nameValueSetMappingIDField)
        {
            GetNameValueSetMappingByNameValueSetMappingIDSelectionFactory selectFactory = new GetNameValueSetMappingByNameValueSetMappingIDSelectionFactory();
            try
            {
                return this.FindOne(selectFactory, new GetNameValueSetMappingByNameValueSetMappingIDFactory(), nameValueSetMappingIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            // The empty entity is only there for the compiler; errors always leave through
            // HandleSqlException.
            return new NameValueSetMapping();
        }

        public List<NameValueSetMapping> GetNameValueSetMappingByBelongsToAndByNameValueSetID(string belongsTo, int nameValueSetID)
        {
            GetNameValueSetMappingByBelongsToAndByNameValueSetIDSelectionFactory selectFactory = new GetNameValueSetMappingByBelongsToAndByNameValueSetIDSelectionFactory();
            try
            {
                GetNameValueSetMappingByBelongsToAndByNameValueSetIDIdentity nameValueSetMapping = new GetNameValueSetMappingByBelongsToAndByNameValueSetIDIdentity(belongsTo, nameValueSetID);
                // Uses FindMultiple, not Find, as the other list queries do; its row factory reads
                // the same four columns.
                return this.FindMultiple(selectFactory, new GetNameValueSetMappingByBelongsToAndByNameValueSetIDFactory(), nameValueSetMapping);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<NameValueSetMapping>();
        }

        /// <summary>
        /// Inserts an instance of the NameValueSetMapping domain object.
        /// </summary>
        /// <param name="nameValueSetMapping">An instance of the NameValueSetMapping domain object.</param>
        public void Add(NameValueSetMapping nameValueSetMapping)
        {
            NameValueSetMappingInsertFactory insertFactory = new NameValueSetMappingInsertFactory();
            try
            {
                // The mapping's insert factory leaves SetNewID empty, so the entity's
                // NameValueSetMappingID is not updated here.
                base.Add(insertFactory, nameValueSetMapping);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int nameValueSetMappingID)
        {
            NameValueSetMappingDeleteFactory deleteFactory = new NameValueSetMappingDeleteFactory();
            try
            {
                // The call goes to the base overload that takes a factory and an id; it does not
                // call this method again.
                this.Remove(deleteFactory, nameValueSetMappingID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Updates an instance of the NameValueSetMapping domain object.
        /// </summary>
        /// <param name="nameValueSetMapping">An instance of the NameValueSetMapping domain object.</param>
        public void Save(NameValueSetMapping nameValueSetMapping)
        {
            NameValueSetMappingUpdateFactory updateFactory = new NameValueSetMappingUpdateFactory();
            try
            {
                base.Save(updateFactory, nameValueSetMapping);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Checks if the SqlException occurred due to a known reason and
        /// throws a specific ApplicationException with relevant information for the client.
        /// If not then the SqlException is wrapped into a RepositoryFailureException.
        /// </summary>
        /// <param name="ex">The SqlException thrown by the framework.</param>
        /// <param name="mapper">An object to map the SqlParameter names to domain object property names.</param>
        /// <remarks>
        /// Known cases:
        /// When the operation failed due to unique key violation the ApplicationException thrown contains 
        /// the first offending business entity property name and error message from the database side.
        /// When the same business entity was changed between the time the business entity was loaded and saved
        /// a ConcurrencyViolationException is thrown.
        /// </remarks>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // RAISERROR error 50000 with State 1 becomes a validation exception built from
            // "parameter:text", and State 2 becomes a concurrency exception. Everything else is
            // wrapped as a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A message without a colon makes messages[1] throw
                        // IndexOutOfRangeException, and only the text before the second colon is
                        // kept.
                        string[] messages = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
