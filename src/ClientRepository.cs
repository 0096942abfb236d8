/*
 * Reads and writes Client records through stored procedures. Each public method pairs a command
 * factory, which builds the stored-procedure call, with a row factory, which turns each result row
 * into a Client, and hands both to the inherited Find, FindOne, FindWithTransaction, Add, Remove
 * or Save. The command factory is created before the try block because it also maps names when a
 * SqlException is translated. HandleSqlException turns every caught SqlException into a repository
 * exception and throws it, so the empty list or new Client after each catch is not reached in
 * practice. Exceptions of other types are not caught here.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The Repository Pattern to persist and retrieve Client objects from database.
    /// </summary>
    public class ClientRepository : Repository<Client>
    {
        /// <summary>
        /// Holds the name passed to the constructor; the same name also goes to the base
        /// repository.
        /// </summary>
        private string databaseName;

        public ClientRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }


        /// <summary>
        /// To get all records from Client directly
        /// </summary>
        /// <returns>List of Client</returns>
        public List<Client> GetAllFromClient()
        {
            // Besides building the GetAllFromClient call, this factory is the mapper
            // HandleSqlException uses. Its mapper throws ArgumentException for any name, so a
            // validation error raised by this procedure surfaces as that exception.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromClientSelectionFactory();
            try
            {
                // GetAllFromClientSelectionFactory ignores this value; it only fills Find's
                // identity argument.
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find(factory, new GetAllFromClientFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // Translates the error and always throws, so control never continues past this
                // catch.
                HandleSqlException(ex, factory);
            }

            // This return is needed only because the compiler cannot tell that HandleSqlException
            // never returns.
            return new List<Client>();

        }

        /// <summary>
        /// To get a Client by ClientID
        /// </summary>
        /// <param name="clientIDField">ClientID</param>
        /// <returns>Client</returns>
        public Client GetClientByClientID(int clientIDField)
        {
            ISelectionFactory<int> factory = new GetClientByClientIDSelectionFactory();
            try
            {
                // GetClientByClientIDSelectionFactory binds the id to the procedure's clientID
                // parameter, and GetClientByClientIDFactory builds the Client from the row.
                return FindOne(factory, new GetClientByClientIDFactory(),
                     clientIDField);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Not reached after a SqlException, for the same reason as in GetAllFromClient.
            return new Client();

        }

        /// <summary>
        /// To get Clients by ClientIDs
        /// </summary>
        /// <param name="clientIDsField">ClientIDs</param>
        /// <returns>List of Client</returns>
        public List<Client> GetClientByClientIDs(string clientIDsField)
        {
            ISelectionFactory<string> factory = new GetClientByClientIDsSelectionFactory();
            try
            {
                // Only this lookup goes through FindWithTransaction. The id string is passed on
                // untouched, with no parsing or splitting here.
                return FindWithTransaction(factory, new GetClientByClientIDsFactory(),
                     clientIDsField);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<Client>();

        }

        /// <summary>
        /// To get a Client by LocationID
        /// </summary>
        /// <param name="locationIDField">LocationID</param>
        /// <returns>Client</returns>
        public Client GetClientByLocationID(int locationIDField)
        {
            ISelectionFactory<int> factory = new GetClientByLocationIDSelectionFactory();
            try
            {
                // GetClientByLocationIDSelectionFactory binds locationID, and
                // GetClientByLocationIDFactory builds the Client.
                return FindOne(factory, new GetClientByLocationIDFactory(),
                     locationIDField);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new Client();

        }

        /// <summary>
        /// To get Clients with searching
        /// </summary>
        /// <param name="active">active</param>
        /// <param name="clientID">clientID</param>
        /// <param name="clientFlags">clientFlags</param>
        /// <param name="clientFlagsOperator">clientFlagsOperator</param>
        /// <param name="clientName">clientName</param>
        /// <param name="locationID">locationID</param>
        /// <param name="clientZigNo">clientZigNo</param>
        /// <param name="clientContactID">clientContactID</param>
        /// <param name="firstName">firstName</param>
        /// <param name="lastName">lastName</param>
        /// <param name="attention">attention</param>
        /// <param name="clientContactFlags">clientContactFlags</param>
        /// <param name="clientContactFlagserator">clientContactFlagserator</param>
        /// <param name="phoneEmailID">phoneEmailID</param>
        /// <param name="phoneEmailTypeID">phoneEmailTypeID</param>
        /// <param name="phoneEmailName">phoneEmailName</param>
        /// <param name="extension">extension</param>
        /// <param name="phoneEmailFlags">phoneEmailFlags</param>
        /// <param name="phoneEmailFlagsOperator">phoneEmailFlagsOperator</param>
        /// <param name="addressID">addressID</param>
        /// <param name="addressLine1">addressLine1</param>
        /// <param name="addressLine2">addressLine2</param>
        /// <param name="addressLine3">addressLine3</param>
        /// <param name="addressFlags">addressFlags</param>
        /// <param name="addressFlagserator">addressFlagserator</param>
        /// <param name="city">city</param>
        /// <param name="state">state</param>
        /// <param name="postalCode">postalCode</param>
        /// <param name="currentPage">currentPage</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="sortBy">sortBy</param>
        /// <returns>List of Client</returns>
        public List<Client> GetClientSearch(bool? active,
                                    int? clientID,
                                    int? clientFlags,
                                    int? clientFlagsOperator,
                                    string clientName,
                                    int? locationID,
                                    int? clientZigNo,
                                    int? clientContactID,
                                    string firstName,
                                    string lastName,
                                    string attention,
                                    int? clientContactFlags,
                                    int? clientContactFlagserator,
                                    int? phoneEmailID,
                                    int? phoneEmailTypeID,
                                    string phoneEmailName,
                                    string extension,
                                    int? phoneEmailFlags,
                                    int? phoneEmailFlagsOperator,
                                    int? addressID,
                                    string addressLine1,
                                    string addressLine2,
                                    string addressLine3,
                                    int? addressFlags,
                                    int? addressFlagserator,
                                    string city,
                                    string state,
                                    string postalCode,
                                    int? currentPage,
                                    int? pageSize,
                                    string sortBy,
                                    string multipleLocationIDs,
                                    string clientFlexNo)
        {
            ISelectionFactory<GetClientSearchIdentity> factory = new GetClientSearchSelectionFactory();

            try
            {
                // The constructor takes the filters by position, so they must stay in exactly this
                // order. Many neighbours share a type (int? or string), so swapping two of them,
                // such as firstName and lastName, still compiles but sends each value to the wrong
                // filter. Null arguments are passed through unchanged.
                GetClientSearchIdentity getClientSearchIdentity = new GetClientSearchIdentity(active,
                                    clientID,
                                    clientFlags,
                                    clientFlagsOperator,
                                    clientName,
                                    locationID,
                                    clientZigNo,
                                    clientContactID,
                                    firstName,
                                    lastName,
                                    attention,
                                    clientContactFlags,
                                    clientContactFlagserator,
                                    phoneEmailID,
                                    phoneEmailTypeID,
                                    phoneEmailName,
                                    extension,
                                    phoneEmailFlags,
                                    phoneEmailFlagsOperator,
                                    addressID,
                                    addressLine1,
                                    addressLine2,
                                    addressLine3,
                                    addressFlags,
                                    addressFlagserator,
                                    city,
                                    state,
                                    postalCode,
                                    currentPage,
                                    pageSize,
                                    sortBy,
                                    multipleLocationIDs,
                                    clientFlexNo);

                // Rows are built by GetClientSearchFactory. The paging and sorting values travel
                // inside the identity and are not applied in this method.
                return Find(factory, new GetClientSearchFactory(),
                     getClientSearchIdentity);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<Client>();

        }

        /// <summary>
        /// To persist a rebuilt Client without a predefined key
        /// </summary>
        /// <param name="client">client</param>
        public void Add(Client client)
        {
            // The insert factory also acts as the mapper, so a parameter name in a validation
            // error is translated by its own MapDbParameterToBusinessEntityProperty.
            ClientInsertFactory factory = new ClientInsertFactory();
            try
            {
                Add(
                    factory,
                    client);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// To remove a Client with an predefined key
        /// </summary>
        /// <param name="clientID">clientID</param>
        public void Remove(int clientID)
        {
            IDeleteFactory<int> factory = new ClientDeleteFactory();
            try
            {
                // ClientDeleteFactory is the mapper if the delete raises a validation or
                // concurrency error.
                Remove(
                    factory,
                    clientID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// To save a Client with an predefined key
        /// </summary>
        /// <param name="client">client</param>
        public void Save(Client client)
        {
            ClientUpdateFactory factory = new ClientUpdateFactory();
            try
            {
                // ClientUpdateFactory builds the UpdateClient call. A procedure error in the
                // concurrency state becomes ConcurrencyViolationException, and a validation error
                // naming a parameter is mapped to a Client property name by that same factory.
                Save(
                    factory,
                    client);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public List<Client> GetClientByDigestCodeSearch(string digestCode, string startDate, string endDate)
        {
            ISelectionFactory<GetClientByDigestCodeIdentity> factory = new GetClientByDigestCodeSelectionFactory();
            try
            {
                // Both dates stay strings; nothing here parses or checks them.
                GetClientByDigestCodeIdentity getClientByDigestCodeIdentity = new GetClientByDigestCodeIdentity(digestCode, startDate, endDate);

                // Rows go through GetAllFromClientFactory, so this search's result set must
                // include every column that factory reads by name.
                return Find(factory, new GetAllFromClientFactory(), getClientByDigestCodeIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<Client>();
        }
        /// <summary>
        /// To get Clients by BelongsTo type and Record ID
        /// </summary>
        /// <param name="belongsTo">string</param>
        /// <param name="recordID">string</param>
        /// <param name="dbTransaction"></param>
        /// <returns>List of Client</returns>
        public List<Client> GetClientListByBelongsToAndRecordID(string belongsTo, string recordID,
            DbTransaction dbTransaction = null)
        {
            GetClientListByBelongsToAndRecordIDSelectionFactory factory = new GetClientListByBelongsToAndRecordIDSelectionFactory();
            try
            {
                // The identity is a Tuple in belongsTo, recordID order. dbTransaction, null by
                // default, is handed to Find unchanged, so a caller can run the lookup inside its
                // own transaction.
                return Find(factory, new GetClientByClientIDFactory(), new Tuple<string, string>(belongsTo, recordID), dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<Client>();
        }


        /// <summary>
        /// To get Clients by Job ID
        /// </summary>
        /// <param name="jobId">Job ID</param>
        /// <param name="dbTransaction">DbTransaction</param>
        /// <returns>List of Client</returns>
        public List<Client> GetClientListByJobID(long jobId, DbTransaction dbTransaction = null)
        {
            GetClientListByJobIDSelectionFactory factory = new GetClientListByJobIDSelectionFactory();
            try
            {
                // Rows are built by GetClientByClientIDFactory, so this result set needs every
                // column it reads, ClientFlexNo included.
                return Find(factory, new GetClientByClientIDFactory(), jobId, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<Client>();
        }


        /// <summary>
        /// To handle a sql exception
        /// </summary>
        /// <param name="ex">SqlException</param>
        /// <param name="mapper">EnterpriseLibraryMapper</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedure itself, those matching
            // SQLServer.ErrorCodes.SqlUserRaisedError, are split by State. Any other error number,
            // and any state not listed below, falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message is expected as a parameter name, a colon, then
                        // text. For "clientName:Name is required", data[0] is "clientName", which
                        // ClientUpdateFactory maps to "ClientName", and data[1] is "Name is
                        // required". Only the first error in the collection is read, and only the
                        // text between the first and second colon becomes the message.
                        string[] data = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(
                                data[0]),
                            data[1],
                            ex);
                    // The procedure's own message becomes the exception message, with the
                    // SqlException kept as the inner exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(
                            ex.Message,
                            ex);
                }
            }

            // Every case not handled above ends here, with the original exception wrapped.
            throw new RepositoryFailureException(ex);
        }
    }
}
