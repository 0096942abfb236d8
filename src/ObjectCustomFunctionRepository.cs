namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Repository for ObjectCustomFunction rows; every call goes through a stored procedure, and
    /// any SqlException is turned into a repository exception by HandleSqlException.
    /// </summary>
    public sealed class ObjectCustomFunctionRepository : Repository<ObjectCustomFunction>
    {
        /// <summary>
        /// Kept alongside the base class copy; nothing in this class reads it.
        /// </summary>
        private string databaseName;

        public ObjectCustomFunctionRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all rows from the ObjectCustomFunction table.
        /// </summary>
        public List<ObjectCustomFunction> GetAllFromObjectCustomFunction()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromObjectCustomFunctionSelectionFactory();
            try
            {
                // The last argument is passed as null on every call in this class; the selection
                // factory doubles as the name mapper if the query fails.
                return this.Find<NullableIdentity>(selectionFactory,
                    new GetAllFromObjectCustomFunctionFactory(),
                    new NullableIdentity(),
                    null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below is reached only when the
                // compiler demands a value, never at run time.
                this.HandleSqlException(ex, selectionFactory);
            }

            // Unreachable in practice because HandleSqlException never returns normally.
            return new List<ObjectCustomFunction>();
        }

        /// <summary>
        /// Gets a row from the ObjectCustomFunction table by primary key.
        /// </summary>
        /// <param name="customFunctionIDField">CustomFunctionID of the ObjectCustomFunction entity.</param>
        public ObjectCustomFunction GetObjectCustomFunctionByCustomFunctionID(int customFunctionIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetObjectCustomFunctionByCustomFunctionIDSelectionFactory();

            try
            {
                // FindOne looks the row up by CustomFunctionID, which need not be the primary key
                // of this table.
                return this.FindOne<int>(selectionFactory,
                    new GetObjectCustomFunctionByCustomFunctionIDFactory(),
                    customFunctionIDField,
                    null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // Unreachable because HandleSqlException always throws; callers never receive this
            // empty entity from an error.
            return new ObjectCustomFunction();
        }
        /// <summary>
        /// Gets a row from the ObjectCustomFunction table by primary key.
        /// </summary>
        /// <param name="objectCustomFunctionIDField">ObjectCustomFunctionID of the ObjectCustomFunction entity.</param>
        public ObjectCustomFunction GetObjectCustomFunctionByObjectCustomFunctionID(int objectCustomFunctionIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetObjectCustomFunctionByObjectCustomFunctionIDSelectionFactory();

            try
            {
                return this.FindOne<int>(selectionFactory,
                    new GetObjectCustomFunctionByObjectCustomFunctionIDFactory(),
                    objectCustomFunctionIDField,
                    null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // Reached only if HandleSqlException returns, which it never does.
            return new ObjectCustomFunction();
        }

        /// <summary>
        /// Gets all rows from the ObjectCustomFunction table given some optional filtering/sorting/searching parameters.
        /// </summary>
        /// <param name="customFunctionID">An optional parameter used to filter the query on CustomFunctionID.</param>
        /// <param name="type">An optional parameter used to filter the query on Type.</param>
        /// <param name="value">An optional parameter used to filter the query on Value.</param>
        /// <param name="currentPage">An optional parameter used to return a specific page of results e.g. 1 = page 1.</param>
        /// <param name="pageSize">An optional parameter used to specify the number of results to return per page e.g. 20.</param>
        /// <param name="sortBy">An optional parameter used to specify the name of the column to sort by.</param>
        public List<ObjectCustomFunction> GetObjectCustomFunctionSearch(
            int? customFunctionID, 
            string type, 
            string value, 
            int? currentPage, 
            int? pageSize, 
            string sortBy)
        {
            // Null arguments are passed through to the search identity, so each null filter or
            // paging value is left to the stored procedure to treat as absent.
            ISelectionFactory<GetObjectCustomFunctionSearchIdentity> selectionFactory = new GetObjectCustomFunctionSearchSelectionFactory();
            try
            {
                return this.Find<GetObjectCustomFunctionSearchIdentity>(selectionFactory,
                    new GetObjectCustomFunctionSearchFactory(),
                    new GetObjectCustomFunctionSearchIdentity(
                        customFunctionID, 
                        type, 
                        value, 
                        currentPage, 
                        pageSize, 
                        sortBy),
                    null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<ObjectCustomFunction>();
        }

        /// <summary>
        /// Adds objectCustomFunction to the repository.
        /// </summary>
        /// <param name="objectCustomFunction">The ObjectCustomFunction to add.</param>
        public void Add(ObjectCustomFunction objectCustomFunction)
        {
            // The insert factory also maps database parameter names back to property names for
            // validation errors.
            ObjectCustomFunctionInsertFactory insertFactory = new ObjectCustomFunctionInsertFactory();

            try
            {
                // Resolves to the base Add overload because of the factory argument, not to this
                // method, so it does not recurse.
                this.Add(insertFactory, objectCustomFunction, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes an objectCustomFunction from the repository.
        /// </summary>
        /// <param name="objectCustomFunctionID">The objectCustomFunctionID of the ObjectCustomFunction to remove.</param>
        /// <exception cref="ConcurrencyViolationException">The ObjectCustomFunction being removed has been changed by another user.</exception>
        public void Remove(int objectCustomFunctionID)
        {
            IDeleteFactory<int> deleteFactory = new ObjectCustomFunctionDeleteFactory();
            try
            {
                // Calls the base Remove overload taking a delete factory; a concurrency conflict
                // surfaces as ConcurrencyViolationException through HandleSqlException.
                this.Remove(deleteFactory, objectCustomFunctionID, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves an objectCustomFunction to the repository.
        /// </summary>
        /// <param name="objectCustomFunction">The ObjectCustomFunction to save.</param>
        /// <exception cref="ConcurrencyViolationException">The ObjectCustomFunction being saved has been changed by another user.</exception>
        public void Save(ObjectCustomFunction objectCustomFunction)
        {
            ObjectCustomFunctionUpdateFactory updateFactory = new ObjectCustomFunctionUpdateFactory();
            try
            {
                // Calls the base Save overload; the update procedure receives the full entity,
                // including its audit fields.
                this.Save(updateFactory, objectCustomFunction, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Handle SqlExceptions, raising a suitable RepositoryException.
        /// </summary>
        /// <param name="ex">The SqlException to handle.</param>
        /// <param name="mapper">An IDbToBusinessEntityNameMapper that maps database objects to business entities.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server RAISERROR gives for a message string, so only
            // errors raised by the procedures themselves get special handling here.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 marks a validation error whose message has the form
                // "parameterName:message", for example "type:Required" maps to property Type with
                // message "Required".
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // A message with no colon leaves param with one element, so param[1] throws
                    // IndexOutOfRangeException instead of a repository exception; a parameter name
                    // the mapper does not know throws ArgumentException.
                    string[] param = ex.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(param[0]), param[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    // State 2 marks a concurrency conflict: the row was changed or removed by
                    // someone else since it was read.
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other error, including number 50000 with any other state, becomes a general
            // failure that wraps the original exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
