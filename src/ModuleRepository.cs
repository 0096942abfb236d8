using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Declaration of Module Repository class with all Add, Update, Remove, Save, Select methods.
    /// </summary>

    #endregion
    public sealed class ModuleRepository : Repository<Module>
    {
        private string databaseName;

        /// <summary>
        /// The name is passed to the base repository and also kept in this instance.
        /// </summary>
        public ModuleRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Loads all module from database.
        /// </summary>
        /// <returns>A list containing module entities.</returns>
        public List<Module> GetAllFromModule()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromModuleSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromModuleFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty list below is never returned
                // after an error.
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Module>();
        }

        /// <summary>
        /// Gets the module with the given moduleID.
        /// </summary>
        /// <param name="moduleIDField">Parameter filter for search by ModuleID.</param>
        /// <returns>The module entity.</returns>
        public Module GetModuleByModuleID(int moduleIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetModuleByModuleIDSelectionFactory();

            try
            {
                return FindOne<int>(selectionFactory, new GetModuleByModuleIDFactory(), moduleIDField);
            }
            catch (SqlException ex)
            {
                // Always throws, so the empty Module below is only reached in code paths that
                // never run.
                HandleSqlException(ex, selectionFactory);
            }

            return new Module();
        }

        /// <summary>
        /// Gets a module filtered by locationID.
        /// </summary>
        /// <param name="locationIDField">Parameter filter for search by LocationID.</param>
        /// <returns>The module entity.</returns>
        public Module GetModuleByLocationID(int locationIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetModuleByLocationIDSelectionFactory();

            try
            {
                // FindOne returns a single Module even when the location has more than one.
                return FindOne<int>(selectionFactory, new GetModuleByLocationIDFactory(), locationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new Module();
        }


        /// <summary>
        /// Searches modules by location and name, with paging and sorting.
        /// </summary>
        public List<Module> GetModuleSearch(int? locationID, string moduleName, int? currentPage, int? pageSize, string sortBy)
        {

            ISelectionFactory<GetModuleSearchIdentity> selectionFactory = new GetModuleSearchSelectionFactory();

            try
            {
                GetModuleSearchIdentity obj = new GetModuleSearchIdentity(locationID, moduleName, currentPage, pageSize, sortBy);
                return Find<GetModuleSearchIdentity>(selectionFactory, new GetModuleSearchFactory(), obj);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Module>();
        }


        /// <summary>
        /// Sets the values in the entity Module in the database
        /// </summary>
        /// <param name="module">The module to be inserted in the database</param>
        public void Add(Module module)
        {
            ModuleInsertFactory factory = new ModuleInsertFactory();
            try
            {
                Add(factory, module);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }


        /// <summary>
        /// Removes the module with the specified moduleID
        /// </summary>
        /// <param name="moduleID">The moduleID to be removed.</param>
        public void Remove(int moduleID)
        {
            IDeleteFactory<int> factory = new ModuleDeleteFactory();

            try
            {
                Remove<int>(factory, moduleID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }


        /// <summary>
        /// Updates the module identified by its id.
        /// </summary>
        /// <param name="module">The module containing the new values.</param>
        public void Save(Module module)
        {
            ModuleUpdateFactory factory = new ModuleUpdateFactory();
            try
            {
                Save(factory, module);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and always throws. Error number 50000
        /// with state 1 carries "parameter:message": the part before the first colon is mapped to a
        /// property name and the second part becomes the message, so a message with no colon fails
        /// on the index. State 2 is treated as a concurrency violation. Every other case becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] errorDescription = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDescription[0]), errorDescription[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // optimistic locking
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
