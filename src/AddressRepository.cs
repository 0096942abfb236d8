using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Wraps the generic repository for Address and turns SqlExceptions from the address procedures
    /// into repository exceptions.
    /// </summary>
    public class AddressRepository : Repository<Address>
    {

        #region global members

        private string databaseName;
    #endregion

        #region constructor(s) and destructor
        /// <summary>
        /// Initialize class instance
        /// </summary>
        /// <param name="databaseName">Database connection name</param>
        /// Note: .config files are stored outside source control directory.
        /// The specified database connection must be declared in .config file previously.          
        public AddressRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Generic Method that Read data from storedprocedure(Address)
        /// </summary> 
        public List<Address> GetAllFromAddress()
        {
            // Created before the try block so that the catch can pass it to HandleSqlException as
            // the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAddressSelectionFactory();
            try
            {
                NullableIdentity _addressIdentity = new NullableIdentity();
                // The identity carries no filter; it only satisfies the generic Find signature.
                return Find(selectionFactory, new GetAllFromAddressFactory(), _addressIdentity);
            }
            catch (SqlException exception)
            {
                // HandleSqlException always throws, so the return statement after the catch is
                // only there to satisfy the compiler.
                HandleSqlException(exception, selectionFactory);
            }

            return new List<Address>();
        }
        /// <summary>
        /// Generic method toRead data till Address ID is=
        /// </summary>Address ID
        /// <param name="iD">Address ID</param>
        public Address GetAddressByID(int iD)
        {
            ISelectionFactory<int> selectionFactory = new GetAddressByIDSelectionFactory();
            try
            {
                // The factory is built outside the try block so the catch can use it as the
                // error-name mapper.
                return FindOne(selectionFactory, new GetAddressByIDFactory(), iD);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }

            // Reached only if the handler returns, which it never does, because every path through
            // HandleSqlException throws.
            return new Address();
        }
        /// <summary>
        /// Generatlly Method Read stroed procedure (GetAddressSearch)with its paramters
        /// </summary>Select Cridiantion
        public List<Address> GetAddressSearch(int? clientID, int? clientContactID, int? clientZigNo, int? locationID, int? addressFlags, int? addressFlagsOperator, int? currentPage, int? pageSize, string addressLine1, string addressLine2, string addressLine3, string city, string state, string postalCode, string sortBy, bool? active, int? addressID, string belongsTo, string recordID)
        {
            ISelectionFactory<GetAddressSearchIdentity> selectionFactory = new GetAddressSearchSelectionFactory();
            try
            {
                // All criteria are optional, and null values are passed to GetAddressSearch as
                // they are.
                GetAddressSearchIdentity _addressIdentity = new GetAddressSearchIdentity(clientID, clientContactID, clientZigNo, locationID, addressFlags, addressFlagsOperator, currentPage, pageSize, addressLine1, addressLine2, addressLine3, city, state, postalCode, sortBy, active, addressID, belongsTo, recordID);
                // Results are read with the same entity factory as GetAllFromAddress, so both
                // procedures must return compatible columns.
                return Find(selectionFactory, new GetAllFromAddressFactory(), _addressIdentity);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }

            return new List<Address>();
        }
        /// <summary>
        /// Generic Method inserts addresss deails into storeprocedue (Insertaddress)
        /// </summary>
        public void Add(Address address)
        {
            AddressInsertFactory factory = new AddressInsertFactory();
            try
            {
                // On success, the insert factory writes the generated key back into
                // address.AddressID.
                Add(factory, address);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, factory);
            }
        }
        /// <summary>
        /// Generic Method that Delets address using Address ID
        /// </summary>Address ID
        /// <param name="iD">Address Id</param>
        public void Remove(int iD)
        {
            IDeleteFactory<int> factory = new AddressDeleteFactory();
            try
            {
                Remove(factory, iD);
            }
            catch (SqlException exception) 
            { 
               HandleSqlException(exception, factory); 
            }            
        }
        /// <summary>
        /// Generically save method that inserts  Address data in tothe respecitve stroed procedures(updateaddress)
        /// </summary>
        public void Save(Address address)
        {
            AddressUpdateFactory factory = new AddressUpdateFactory();
            try
            {
                // Save runs the UpdateAddress procedure, and a state-2 error from it becomes a
                // ConcurrencyViolationException.
                Save(factory, address);
            }
            catch (SqlException exception) 
            { 
                HandleSqlException(exception, factory); 
            }
        }

        /// <summary>
        /// Handles SqlException occurred during Insert, GetAll and GetByID operation
        /// </summary>
        /// <param name="exception">SqlException instance</param>
        /// <param name="mapper">Maps Database parameter name to Project business entity property name</param>

        private void HandleSqlException(SqlException exception, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to messages raised without a defined
            // message number; the State value selects how the error is treated.
            if (exception.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (exception.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // State 1 messages are expected to look like "parameter:message"; a
                        // message with no colon leaves errorSource with a single element, so
                        // errorSource[1] throws IndexOutOfRangeException.
                        string[] errorSource = exception.Errors[0].Message.Split(':');
                        // The parameter part is translated through the factory's mapper, which
                        // throws ArgumentException for names it does not know.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorSource[0]), errorSource[1], exception);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(exception.Message, exception);
                }
            }

            // Any other number or state becomes a generic failure that wraps the original
            // exception.
            throw new RepositoryFailureException(exception);
        }

            #endregion

        
    }

}
