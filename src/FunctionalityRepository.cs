namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using DataAccess;
    using BusinessEntities;

    #endregion

    /// <summary>
    /// Extending repository to implement database specific methods that are not defined in Repository
    /// </summary>

    public sealed class FunctionalityRepository : Repository<Functionality>
    {
        /// <summary>
        /// Kept alongside the base class copy; no member in this class reads it.
        /// </summary>
        private string databaseName;

        public FunctionalityRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Returns every functionality row. A SQL error that does not map to a validation or
        /// concurrency case still throws, so the empty list after the catch is reached only if
        /// HandleSqlException returns, which it never does.
        /// </summary>
        public List<Functionality> GetAllFromFunctionality()
        {
            // Create BusinessEntity domain and construct search criteria           
            var selectionFactory = new GetAllFromFunctionalitySelectionFactory();
            try
            {
                // The stored procedure takes no parameters, so an empty NullableIdentity fills the
                // identity slot the generic Find requires.
                return Find<NullableIdentity>(selectionFactory, new GetAllFromFunctionalityFactory(), new NullableIdentity(), null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Functionality>();
        }

        /// <summary>
        /// Looks up one record by its identity value. Every path of HandleSqlException throws, so
        /// callers see an exception on failure rather than the blank Functionality below.
        /// </summary>
        public Functionality GetFunctionalityByFunctionalityID(int functionalityIDField)
        {
            // Create functionality domain and construct search criteria
            var selectionFactory = new GetFunctionalityByFunctionalityIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetFunctionalityByFunctionalityIDFactory(), functionalityIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Functionality();
        }

        /// <summary>
        /// Finds the record for a location and module pair. The two ids travel together in one
        /// identity object because FindOne accepts a single identity argument.
        /// </summary>
        public Functionality GetFunctionalityByLocationIDAndByModuleID(int locationIDField, int moduleIDField)
        {
            // Create functionality domain and construct search criteria
            var selectionFactory = new GetFunctionalityByLocationIDAndByModuleIDSelectionFactory();
            try
            {
                var getFunctionalityByLocationIDAndByModuleIDIdentity = new GetFunctionalityByLocationIDAndByModuleIDIdentity(locationIDField, moduleIDField);
                return FindOne(selectionFactory, new GetFunctionalityByLocationIDAndByModuleIDFactory(), getFunctionalityByLocationIDAndByModuleIDIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Functionality();
        }

        /// <summary>
        /// Every filter may be null; null values are passed straight through to the stored
        /// procedure, which decides how an absent filter, page or sort is treated.
        /// </summary>
        public List<Functionality> GetFunctionalitySearch(bool? active, int? locationID, int? moduleID, string functionalityName, string description, int? currentPage, int? pageSize, string sortBy)
        {
            // Create BusinessEntity domain and construct search criteria
            var selectionFactory = new GetFunctionalitySearchSelectionFactory();
            try
            {
                var identity = new GetFunctionalitySearchIdentity(active, locationID, moduleID, functionalityName, description, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetFunctionalitySearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Functionality>();
        }

        /// <summary>
        /// This will add a record to functionality table.
        /// </summary>
        /// <param name="functionality"></param>
        public void Add(Functionality functionality)
        {
            // Create persist factory and persist funcitonality
            var factory = new FunctionalityInsertFactory();
            try
            {
                Add(factory, functionality, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// This will remove a record from functionality table by functionalityID.
        /// </summary>
        /// <param name="functionalityID"></param>
        public void Remove(int functionalityID)
        {
            // Create persist factory and persist funcitonality
            var factory = new FunctionalityDeleteFactory();

            try
            {
                Remove(factory, functionalityID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// This will update a record to functionality table by functionalityID.
        /// </summary>
        /// <param name="functionality"></param>
        public void Save(Functionality functionality)
        {
            // Create persist factory and persist funcitonality
            var factory = new FunctionalityUpdateFactory();

            try
            {
                Save(factory, functionality, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Validates if an exception has been raised in SQL and transforms it to a Repository Exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="mapper">The mapper.</param>

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Number 50000 is the error number SQL Server gives to RAISERROR calls with a message
            // string, so only errors raised by the stored procedures are translated here.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 marks a validation failure and state 2 a concurrency conflict; any other
                // state falls through to the generic failure below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message must have the form "parameterName:message". A
                        // message without a colon makes dbParameter[1] throw
                        // IndexOutOfRangeException instead of a repository exception.
                        var dbParameter = ex.Errors[0].Message.Split(':');
                        // The parameter name is mapped to a property name so callers can attach
                        // the message to a field; an unknown name makes the mapper throw
                        // ArgumentException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dbParameter[0]), dbParameter[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any non-50000 error and for state values other than 1 or 2, so this
            // method never returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
