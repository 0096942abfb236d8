namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Provides means for querying and persisting SpecLimitType objects
    /// </summary>
    public sealed class SpecLimitTypeRepository : Repository<SpecLimitType>
    {
        /// <summary>
        /// Initializes a new instance of the SpecLimitTypeRepository class
        /// </summary>
        /// <param name="databaseName">Name of the database to use</param>
        public SpecLimitTypeRepository(string databaseName)
            : base(databaseName)
        {}

        /// <summary>
        /// Returns all instances of SpecLimitType
        /// </summary>
        /// <returns>A generic list of SpecLimitType</returns>                    
        public List<SpecLimitType> GetAllFromSpecLimitType()
        {
            // The factory is created outside the try block so that the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSpecLimitTypeSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find(selectionFactory, new GetAllFromSpecLimitTypeFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return statement below is only there to
                // satisfy the compiler.
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecLimitType>();
        }

        /// <summary>
        /// Returns instance of SpecLimitType matching the primary key
        /// </summary>
        /// <returns>An instance of SpecLimitType</returns>                    
        public SpecLimitType GetSpecLimitTypeBySpecLimitTypeID(int SpecLimitTypeIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSpecLimitTypeBySpecLimitTypeIDSelectionFactory();

            try
            {
                // This passes through whatever FindOne returns. The empty entity below is reached
                // only in theory, because the handler always throws.
                return FindOne(selectionFactory, new GetSpecLimitTypeBySpecLimitTypeIDFactory(), SpecLimitTypeIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new SpecLimitType();
        }

        /// <summary>
        /// Returns instances of SpecLimitType that match the given values. Null value means ignore search on this field. All fields provided will be queried using AND operator. 
        /// </summary>
        /// <returns>A generic list of SpecLimitType</returns>                    
        public List<SpecLimitType> GetSpecLimitTypeSearch(int? specLimitTypeID, int? specID, int? limitTypeID, int? displayOrder, string comment, string condition, string conditionColour, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSpecLimitTypeSearchIdentity> selectionFactory = new GetSpecLimitTypeSearchSelectionFactory();

            try
            {
                // The paging and sort values are passed to the stored procedure unchanged, and any
                // empty or out-of-range values are left for it to handle.
                GetSpecLimitTypeSearchIdentity getSpecLimitTypeSearchIdentity = new GetSpecLimitTypeSearchIdentity(specLimitTypeID, specID, limitTypeID, displayOrder, comment, condition, conditionColour, currentPage, pageSize, sortBy);

                return Find(selectionFactory, new GetSpecLimitTypeSearchFactory(), getSpecLimitTypeSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecLimitType>();
        }

        /// <summary>
        /// Returns instances of SpecLimitType that have the values in the given XML ID string. FieldName specifies which Primary key the XML IDs refer to.
        /// </summary>
        /// <returns>A generic list of SpecLimitType</returns>                    
        public List<SpecLimitType> GetManySpecLimitTypeByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // The XML ID string and the field name are passed on unchanged, together with the
                // procedure name that the shared selection factory should call.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySpecLimitTypeByIDs", "");

                return Find(selectionFactory, new GetManySpecLimitTypeByIDsFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecLimitType>();
        }

        /// <summary>
        /// Adds a SpecLimitType instance
        /// </summary>
        public void Add(SpecLimitType specLimitType)
        {
            SpecLimitTypeInsertFactory insertFactory = new SpecLimitTypeInsertFactory();

            try
            {
                // This calls the generic base Add and not this overload, because the argument
                // types are different.
                Add(insertFactory, specLimitType, null);
            }
            catch (SqlException ex)
            {
                // Database errors are turned into the typed exceptions that HandleSqlException
                // defines, with parameter names mapped by the insert factory.
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Deletes a SpecLimitType instance
        /// </summary>
        public void Remove(int SpecLimitTypeID)
        {
            IDeleteFactory<int> deleteFactory = new SpecLimitTypeDeleteFactory();

            try
            {
                Remove(deleteFactory, SpecLimitTypeID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves a SpecLimitType instance
        /// </summary>
        public void Save(SpecLimitType specLimitType)
        {
            SpecLimitTypeUpdateFactory updateFactory = new SpecLimitTypeUpdateFactory();

            try
            {
                Save(updateFactory, specLimitType, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Handle any exceptions thrown from sql server. If the exception holds information about validation errors or concurrency violation a custom exception thrown. Otherwise the exception is rethrown.
        /// </summary>
        /// <param name="ex">The exception thrown by sql server</param>
        /// <param name="mapper">DB parameter name to Business Entity property name mapper.</param>

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is the number SQL Server gives to messages raised by user code.
            // Its state value chooses the type of exception: state 1 means a validation error,
            // state 2 means a concurrency violation, and any other state, or any other error
            // number, becomes a RepositoryFailureException.
            if (SQLServer.ErrorCodes.SqlUserRaisedError == ex.Number)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // A validation message is expected in the form "parameter:message",
                            // for example "specID:must exist". That example becomes the property
                            // SpecID and the text "must exist". A message with no colon makes
                            // error[1] throw an IndexOutOfRangeException. Any colon after the
                            // first one cuts the text short at that point.
                            string[] error = ex.Errors[0].Message.Split(':');
                            // If the parameter name is one the mapper does not list, an
                            // ArgumentException is thrown in place of the validation exception.
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(error[0]), error[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
