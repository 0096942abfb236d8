/*
 * Exposes client contact reads, insert, update, delete, search and bulk XML processing by pairing
 * a command-building factory with a row-building factory and passing both to the inherited
 * Repository members. Every public method follows the same shape: create the factory, call the
 * base member, and on SqlException hand the exception and that same factory to HandleSqlException.
 * Because the factory doubles as the name mapper there, a validation error raised by the procedure
 * is reported under the property name known to that particular factory. HandleSqlException always
 * throws, so no SqlException ends in a normal return.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    using BraveNor.LIMS.DAL.BusinessEntities;

    public sealed class ClientContactRepository : Repository<ClientContact>
    {
        private string databaseName;

        public ClientContactRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<ClientContact> GetAllFromClientContact()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromClientContactSelectionFactory();

            try
            {
                var identity = new NullableIdentity();
                // NullableIdentity carries no criteria; its selection factory ignores it and
                // builds a command with no parameters.
                return this.Find(factory, new GetAllFromClientContactFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // HandleSqlException throws on every path, so no path reaches this line. It exists
            // only because the compiler cannot see that and requires a return on every path.
            return new List<ClientContact>();
        }

        public ClientContact GetClientContactByClientContactID(int clientContactIDField)
        {
            ISelectionFactory<int> factory = new GetClientContactByClientContactIDSelectionFactory();

            try
            {
                // The key is the selection identity; the result is whatever the inherited FindOne
                // produces from the single-row factory.
                return this.FindOne(factory,
                    new GetClientContactByClientContactIDFactory(), clientContactIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // Unreachable for the same reason as the fallback in GetAllFromClientContact, so this
            // placeholder entity never reaches a caller.
            return new ClientContact();
        }

        public void Add(ClientContact clientContact)
        {
            ClientContactInsertFactory factory = new ClientContactInsertFactory();

            try
            {
                // The insert factory also serves as the mapper below, so validation errors name
                // entity properties such as 'LastName'.
                this.Add(factory, clientContact, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(int clientContactID, string actionRequired = "")
        {
            ClientContactDeleteFactory factory = new ClientContactDeleteFactory();

            try
            {
                // The key and the actionRequired text are packed into one Tuple so both travel as
                // a single argument. When omitted, actionRequired is an empty string.
                this.Remove(factory, Tuple.Create(clientContactID, actionRequired), null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(ClientContact clientContact)
        {
            ClientContactUpdateFactory factory = new ClientContactUpdateFactory();

            try
            {
                // The update factory sends ClientContactID to identify the row, so the entity must
                // carry the key it was read with.
                this.Save(factory, clientContact, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public List<ClientContact> ProcessManyClientContactXML(string itemXML)
        {
            ISelectionFactory<string> factory = new ProcessManyClientContactXMLSelectionFactory();

            try
            {
                // The whole XML text is the single string identity; the returned rows are built by
                // ProcessManyClientContactXMLFactory.
                return this.Find(factory, new ProcessManyClientContactXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<ClientContact>();
        }

        /// <summary>
        /// Handles a sql exception and throws domain specific wrapper exception.
        /// </summary>
        /// <param name="ex"> Sql exception to handle.</param>
        /// <param name="mapper"> Mapper for database to business entity names.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // This is user-defined error notification
            {
                // ex.State selects the kind of user-raised error. A state matching neither case
                // leaves the switch and falls through to the generic exception below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // User-defined validation error
                        // The first error's message is expected in the form 'parameter:message'.
                        // For example, 'lastName:Required' splits into 'lastName' and 'Required',
                        // and 'lastName' is then mapped to 'LastName'. Only the text between the
                        // first and second colon becomes the message part.
                        var parts = ex.Errors[0].Message.Split(new char[] { ':' });
                        // If the mapper does not recognise the name, its ArgumentException escapes
                        // in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency error
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Generic fall back exception if no user-defined error is found.
            throw new RepositoryFailureException(ex);
        }

        /// <summary>
        /// Arguments go positionally to the identity constructor in this same order. Many
        /// neighbours share a type (int? or string), so swapping two of them still compiles and
        /// quietly searches on the wrong field.
        /// </summary>
        public List<ClientContact> GetClientContactSearch(bool? active, int? clientID, int? locationID, int? clientZigNo, int? addressID,
                                                               int? clientCotnactFlags, int? clientCotnactFlagsOperator, string clientName, string firstName, string lastName,
                                                               string attention, string addressLine1, string addressLine2, string addressLine3, string city, string state, string postalCode,
                                                               string title, string middleName, string belongsTo, string recordID, string gender, int? clientContactTypeID,
                                                               int? currentPage, int? pageSize, string sortBy, int? copies, string multipleClientIDs, string multipleLocationIds)
        {
            ISelectionFactory<GetClientContactSearchIdentity> factory = new GetClientContactSearchSelectionFactory();

            try
            {
                var identity = new GetClientContactSearchIdentity(active, clientID, locationID, clientZigNo, addressID,
                                                                       clientCotnactFlags, clientCotnactFlagsOperator, clientName, firstName, lastName,
                                                                       attention, addressLine1, addressLine2, addressLine3, city, state, postalCode,
                                                                       title, middleName, belongsTo, recordID, gender, clientContactTypeID,
                                                                       currentPage, pageSize, sortBy, copies, multipleClientIDs, multipleLocationIds);
                // Search rows are built with the same row factory as the single-key lookup. The
                // search procedure must therefore return every column that factory reads by name.
                return this.Find(factory, new GetClientContactByClientContactIDFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<ClientContact> { };
        }
    }
}
