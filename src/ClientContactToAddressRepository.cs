/*
 * Provides lookup, insert, update, delete and bulk XML processing for client-contact-to-address
 * links on top of the generic Repository base. Each public method pairs one selection, insert,
 * update or delete factory with a base Find, FindOne, Add, Remove or Save call. Any SqlException
 * goes to HandleSqlException, with that same factory as the name mapper. HandleSqlException throws
 * on every path, so the fallback values after the catch blocks only satisfy the compiler's rule
 * that every path returns, and they never reach a caller.
 */
using System;

using System.Collections.Generic;
using System.Security.Principal;

using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientContactToAddressRepository : Repository<ClientContactToAddress>
    {

        /// <summary>
        /// Keeps the same name that the constructor also passes to the base class.
        /// </summary>
        private string databaseName = null;

        public ClientContactToAddressRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #region “Find” factories
        
        /// <summary>
        /// Runs the all-rows procedure and passes an empty NullableIdentity as the key, since its
        /// selection factory ignores the argument.
        /// </summary>
        public List<ClientContactToAddress> GetAllFromClientContactToAddress()
        {

            // Declared outside the try so the catch block can hand the same instance to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory =
                    new GetAllFromClientContactToAddressSelectionFactory();
            try
            {

                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(
                    selectionFactory, new GetAllFromClientContactToAddressFactory(), nullableIdentity, null);

            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<ClientContactToAddress>();


        }
         
        /// <summary>
        /// Fetches one link by its own key, and FindOne receives the raw int as the identity.
        /// </summary>
        public ClientContactToAddress GetClientContactToAddressByClientContactToAddressID(int clientContactToAddressIDField)
        {

            ISelectionFactory<int> selectionFactory =
                    new GetClientContactToAddressByClientContactToAddressIDSelectionFactory();
            try
            {

                return FindOne<int>(
                    selectionFactory, new GetClientContactToAddressByClientContactToAddressIDFactory(), clientContactToAddressIDField, null);

            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new ClientContactToAddress();


        }

        /// <summary>
        /// Wraps the two IDs in one identity object, because FindOne takes a single key argument
        /// and the selection factory splits it into two procedure parameters.
        /// </summary>
        public ClientContactToAddress GetClientContactToAddressByAddressIDAndByClientContactID(int addressIDField, int clientContactIDField)
        {

            var selectionFactory = new GetClientContactToAddressByAddressIDAndByClientContactIDSelectionFactory();

            try
            {
                var objContactToAddress = new GetClientContactToAddressByAddressIDAndByClientContactIDIdentity(addressIDField, clientContactIDField);
                
                return FindOne<GetClientContactToAddressByAddressIDAndByClientContactIDIdentity>(
                        selectionFactory, new GetClientContactToAddressByAddressIDAndByClientContactIDFactory(), 
                        objContactToAddress, null);
               
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new ClientContactToAddress();


        }

        #endregion

        #region “Add/Remove/Save” methods
        /// <summary>
        /// The insert factory is held in a typed local so that the same instance serves both as the
        /// insert factory and as the error mapper.
        /// </summary>
        public void Add(ClientContactToAddress clientContactToAddress)
        {
            
            ClientContactToAddressInsertFactory insertFactory =
                    new ClientContactToAddressInsertFactory();
            try
            {

                Add(insertFactory, clientContactToAddress, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, insertFactory);
            }


        }

        /// <summary>
        /// Deletes by the pair of address and client contact IDs, not by the link's own key.
        /// </summary>
        public void Remove(int addressID, int clientContactID)
        {
            IDeleteFactory<DeleteClientContactToAddressIdentity> deleteFactory =
                    new ClientContactToAddressDeleteFactory();

            try
            {
                DeleteClientContactToAddressIdentity deleteClientContactToAddressIdentity =
                    new DeleteClientContactToAddressIdentity(addressID, clientContactID);
                Remove<DeleteClientContactToAddressIdentity>(deleteFactory, deleteClientContactToAddressIdentity, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, deleteFactory);
            }
        }

        /// <summary>
        /// The update factory identifies the row by ClientContactToAddressID and binds the two
        /// foreign keys as the new values.
        /// </summary>
        public void Save(ClientContactToAddress clientContactToAddress)
        {
            ClientContactToAddressUpdateFactory updateFactory = new ClientContactToAddressUpdateFactory();
            try
            {
                this.Save(updateFactory, clientContactToAddress, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, updateFactory);
            }
        }
        #endregion

        #region “ProcessManyItemFromClientContactToAddressXML” methods
        /// <summary>
        /// Sends the XML text to one procedure in a single call and returns the rows it yields,
        /// each built by ProcessManyClientContactToAddressXMLFactory with its ActionRequired value.
        /// </summary>
        public List<ClientContactToAddress> ProcessManyClientContactToAddressXML(string itemXML)
        {

            ISelectionFactory<string> selectionFactory =
                    new ProcessManyClientContactToAddressXMLSelectionFactory();
            try
            {
              
                return Find<string>(
                    selectionFactory, new ProcessManyClientContactToAddressXMLFactory(), itemXML, null);

            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<ClientContactToAddress>();
        }
        #endregion

        #region Handle Exception
        /// <summary>
        /// Turns SQL Server errors into repository exceptions. For a user-raised error in the
        /// validation state, the first error's message is expected as "parameterName:text". For
        /// example, "addressID:Address is required" splits into "addressID", which the insert
        /// factory maps to "AddressID", and "Address is required". The concurrency state becomes
        /// ConcurrencyViolationException, and every other number or state falls through to
        /// RepositoryFailureException. If the mapper has no case for the name, its
        /// ArgumentException escapes instead of the validation exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first SqlError is examined, and only the first two
                        // colon-separated pieces are used, so any text after a second colon is
                        // dropped.
                        string[] messages = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }

            }
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
