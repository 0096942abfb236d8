using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides a means of selecting, inserting, updating, and deleting Contract objects.
    /// </summary>
    public sealed class ContractRepository : Repository<Contract>
    {
        /// <summary>
        /// Initializes a new instance of the ContractRepository. A Database instance is instantiated using the 
        /// given database name.
        /// </summary>
        /// <param name="databaseName">
        /// The name of the target database in the configuration file of the calling application.
        /// </param>
        public ContractRepository(string databaseName): base(databaseName)
        {
        }
        
        /// <summary>
        /// Selects all Contract objects from the database.
        /// </summary>
        /// <returns>A List collection filled with Contract objects.</returns>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">
		///          A database error occurred.</exception>
        public List<Contract> GetAllFromContract()
        {
            // The factory is created before the try block so that it is still in scope in the
            // catch block, where it maps error parameter names.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromContractSelectionFactory();
            try
            {				
                NullableIdentity identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromContractFactory(), identity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // HandleSqlException always throws, so the return after the catch block is never
                // reached when a SqlException occurs.
                HandleSqlException(ex, selectionFactory);
            }
			return new List<Contract>();
        }

        /// <summary>
        /// Selects a single Contract with the give identity.
        /// </summary>
        /// <param name="contractIDField">
        /// The identity of a Contract to be selected.
        /// </param>
        /// <returns>
        /// A Contract object.
        /// </returns>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">
        /// A database error occurred.</exception>
		public Contract GetContractByContractID(int contractIDField)
        {
            // When no row matches, the result is whatever FindOne returns for an empty result.
            ISelectionFactory<int> selectionFactory = new GetContractByContractIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetContractByContractIDFactory(), contractIDField);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
			return new Contract();
        }

		/// <summary>
        /// Searches for all instances of an entity given the supplied parameters, pagesize etc 
        /// and returns the total records and the desired page using pagination.
        /// </summary>
        /// <param name="contractID">The Contract identity.</param>
        /// <param name="contractNumber">The Contract number.</param>
        /// <param name="locationID">The Location identity.</param>
        /// <param name="clientID">The Client identity.</param>
        /// <param name="clientContract">The Client Contract flag.</param>
        /// <param name="labContract">The Lab Contract flag.</param>
        /// <param name="active">The Contract active flag.</param>
        /// <param name="contractName">The Contract name.</param>
        /// <param name="divisionID">The Division identity.</param>
        /// <param name="fleetID">The Fleet identity.</param>
        /// <param name="assetID">The Asset identity.</param>
        /// <param name="description">The Contract description.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="sortBy">The dynamic sorting criteria.</param>
        /// <param name="multipleLocationIds">A comma delimited list of location ids.</param>
        /// <param name="createdOnStart">The created date range start.</param>
        /// <param name="createdOnEnd">The created date range end.</param>
        /// <returns>A collections of Contract objects.</returns>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">
        /// A database error occurred.
        /// </exception>
        public List<Contract> GetContractSearch(int? contractID, 
            string contractNumber, int? locationID, int? clientID, bool? clientContract, 
            bool? labContract, bool? active, string contractName, short? divisionID, 
            int? fleetID, int? assetID, string description, int? currentPage, 
            int? pageSize, string sortBy, string multipleLocationIds, 
            DateTime? createdOnStart, DateTime? createdOnEnd)
        {
            ISelectionFactory<GetContractSearchIdentity> selectionFactory = new GetContractSearchSelectionFactory();
            try
            {
                // Every argument is passed straight through, including nulls; the identity carries
                // both the filters and the paging values currentPage and pageSize.
                GetContractSearchIdentity identity = new GetContractSearchIdentity(
                    contractID, 
                    contractNumber,
                    locationID, 
                    clientID, 
                    clientContract, 
                    labContract, 
                    active, 
                    contractName,
                    divisionID, 
                    fleetID, 
                    assetID, 
                    description,  
                    currentPage, 
                    pageSize, 
                    sortBy, 
                    multipleLocationIds, 
                    createdOnStart, 
                    createdOnEnd);

                return Find(selectionFactory, new GetContractSearchFactory(), identity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Contract>();
        }


        /// <summary>
        /// Adds the given Contract object to the database.
        /// </summary>
        /// <param name="contract">
        /// The Contract object to be added to the database.
        /// </param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException">
        /// The data source is newer than the given domain object.
        /// </exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">
        /// One or more of the domain object property values breaks the rules of the data source.
        /// </exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">
        /// A database error occurred.
        /// </exception>
        public void Add(Contract contract)
        {
            // The concrete type is kept so that the same object serves as both insert factory and
            // error name mapper.
            ContractInsertFactory insertFactory = new ContractInsertFactory();
            try
            {
                // On success the base Add is expected to copy the new identity onto the contract
                // via SetNewID.
                Add(insertFactory, contract);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes an existing Contract.
        /// </summary>
        /// <param name="contractID">
        /// The identity of Contract to remove.
        /// </param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException">
        /// The data source is newer than the given identity.
        /// </exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">
        /// One or more of the identity property values breaks the rules of the data source.
        /// </exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">
        ///      A database error occurred.
        /// </exception> 
        public void Remove(int contractID)
        {
            IDeleteFactory<int> deleteFactory = new ContractDeleteFactory();
            try
            {
                Remove(deleteFactory, contractID);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Updates the state of an existing Contract object in the database.
        /// </summary>
        /// <param name="contract">
        /// The Contract object to be updated in the database.
        /// </param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException">
        /// The data source is newer than the given domain object.
        /// </exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">
        /// One or more of the domain object property values breaks the rules of the data source.
        /// </exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">
        ///        A database error occurred.
        /// </exception>       
        public void Save(Contract contract)
        {
            ContractUpdateFactory updateFactory = new ContractUpdateFactory();
            try
            {
                Save(updateFactory, contract);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

		/// <summary>
        /// Implements SQL exception handling for this repository.
        /// </summary>
        /// <param name="ex">
        /// A SqlException object that has characteristic facts about any SQL Server errors.
        /// </param>
        /// <param name="mapper">
        /// An IDbToBusinessEntityNameMapper object that maps Database parameter names to property names.
        /// </param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">
        /// A SqlException was thrown with number = 50000 and state = 1.
        /// </exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException">
        /// A SqlException was thrown with number = 50000 and state = 2.
        /// </exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">
        /// A SqlException was thrown for some other reason.
        /// </exception>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error 50000 is the number SQL Server gives to messages raised by a procedure without
            // a registered message number; the state then selects the kind of error.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                string[] errorParameters;
                switch (ex.State)
                {
                    // State 1 expects a message shaped "parameterName:text". Split by ':' gives
                    // the parameter name first and the text second. For "contractNumber:Already
                    // exists" the property is ContractNumber and the text is "Already exists". A
                    // message with no colon makes errorParameters[1] throw
                    // IndexOutOfRangeException, and extra colons cut the text short at the second
                    // one.
                    case SQLServer.ErrorCodes.ValidationError:
                        errorParameters = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorParameters[0]), errorParameters[1], ex);
                    // State 2 reports that the data in the database is newer than the object sent.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        // Any other state, and any other error number, is wrapped with the
                        // original exception kept as the inner exception.
                        throw new RepositoryFailureException(ex);
                }
            }
            else
            {
                throw new RepositoryFailureException(ex);
            }
        }
    }
}
