namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Encapsulates all persistence functionality for the NameValueSetDetail class
    /// </summary>
    public sealed class NameValueSetDetailRepository : Repository<NameValueSetDetail>
    {
        /// <summary>
        /// variable that keeps the name of the database to work with
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Create a NameValueSetDetailRepository object.
        /// </summary>
        /// <param name="databaseName">Database to work with.</param>
        public NameValueSetDetailRepository(string databaseName)
            : base(databaseName)
        {
            // The stored name is only assigned; the base class gets its own copy through the
            // constructor.
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Returns every detail row. A SqlException is always rethrown by HandleSqlException, so
        /// the empty list returned at the end is never reached after an error.
        /// </summary>
        public List<NameValueSetDetail> GetAllFromNameValueSetDetail()
        {
            GetAllFromNameValueSetDetailSelectionFactory selectFactory = new GetAllFromNameValueSetDetailSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // NullableIdentity stands in as a placeholder criteria object, because this
                // selection takes no parameters.
                return this.Find(selectFactory, new GetAllFromNameValueSetDetailFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<NameValueSetDetail>();
        }

        public List<NameValueSetDetail> GetNameValueSetDetailByTypeID(int nameKeyValueTypeID)
        {
            GetNameValueSetDetailByTypeIDSelectionFactory selectFactory = new GetNameValueSetDetailByTypeIDSelectionFactory();
            try
            {
                // Uses the same row factory as GetAllFromNameValueSetDetail, so both procedures
                // must return the same column set.
                return this.Find(selectFactory, new GetAllFromNameValueSetDetailFactory(), nameKeyValueTypeID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<NameValueSetDetail>();
        }

        public NameValueSetDetail GetNameValueSetDetailByNameValueSetDetailID(int nameValueSetDetailIDField)
        {
            GetNameValueSetDetailByNameValueSetDetailIDSelectionFactory selectFactory = new GetNameValueSetDetailByNameValueSetDetailIDSelectionFactory();
            try
            {
                // The empty entity returned after the catch is only there to satisfy the compiler,
                // because HandleSqlException never returns.
                return this.FindOne(selectFactory, new GetNameValueSetDetailByNameValueSetDetailIDFactory(), nameValueSetDetailIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new NameValueSetDetail();
        }

        public List<NameValueSetDetail> GetManyNameValueSetDetailByIDs(string strXMLID, string strFieldName)
        {
            GetManyByIDSSelectionFactory selectFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The XML list of ids and the field name go into a shared identity together with
                // the procedure name; the last argument is passed as an empty string.
                GetManyByIDSSearchIdentity nameValueSetDetail = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyNameValueSetDetailByIDs", "");
                return this.Find(selectFactory, new GetManyNameValueSetDetailByIDsFactory(), nameValueSetDetail);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<NameValueSetDetail>();
        }

        public List<NameValueSetDetail> GetNameValueSetDetailSearch(Int32? nameValueSetID, string nameValueSetDetailName, string value1, string value2, string value3, string value4, Int32? sequance, string belongTo, Int32? recordID, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            GetNameValueSetDetailSearchSelectionFactory selectFactory = new GetNameValueSetDetailSearchSelectionFactory();
            try
            {
                // Every search filter and the paging and sort options are carried in one identity
                // object; null filters are passed through to the selection factory as they are.
                GetNameValueSetDetailSearchIdentity nameValueSetDetail = new GetNameValueSetDetailSearchIdentity(nameValueSetID, nameValueSetDetailName, value1, value2, value3, value4, sequance, belongTo, recordID, currentPage, pageSize, sortBy);
                return this.Find(selectFactory, new GetNameValueSetDetailSearchFactory(), nameValueSetDetail);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<NameValueSetDetail>();
        }

        /// <summary>
        /// Inserts an instance of the NameValueSetDetail domain object.
        /// </summary>
        /// <param name="nameValueSetDetail">An instance of the NameValueSetDetail domain object.</param>
        public void Add(NameValueSetDetail nameValueSetDetail)
        {
            NameValueSetDetailInsertFactory insertFactory = new NameValueSetDetailInsertFactory();
            try
            {
                // After base.Add the insert factory's SetNewID writes the generated key back onto
                // the entity that was passed in.
                base.Add(insertFactory, nameValueSetDetail);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int nameValueSetDetailID)
        {
            NameValueSetDetailDeleteFactory deleteFactory = new NameValueSetDetailDeleteFactory();
            try
            {
                // The call matches the base Remove overload because it passes a factory; this
                // overload takes only an id, so the call does not recurse.
                this.Remove(deleteFactory, nameValueSetDetailID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Updates an instance of the NameValueSetDetail domain object.
        /// </summary>
        /// <param name="nameValueSetDetail">An instance of the NameValueSetDetail domain object.</param>
        public void Save(NameValueSetDetail nameValueSetDetail)
        {
            NameValueSetDetailUpdateFactory updateFactory = new NameValueSetDetailUpdateFactory();
            try
            {
                base.Save(updateFactory, nameValueSetDetail);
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
            // Error 50000 is the number SQL Server uses for a user-defined RAISERROR. The State
            // value then chooses the kind of failure: 1 means validation and 2 means concurrency.
            // Any other number or state becomes a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message is expected as "parameterName:text". Without a colon,
                        // messages[1] throws IndexOutOfRangeException, and any colon inside the
                        // text cuts the text short at that point.
                        string[] messages = ex.Errors[0].Message.Split(':');
                        // The parameter name must be one that the mapper knows, otherwise the
                        // mapper throws ArgumentException instead of this exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // This line also runs when the number is 50000 but the state is neither 1 nor 2.
            throw new RepositoryFailureException(ex);
        }
    }
}
