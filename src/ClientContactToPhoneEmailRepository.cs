/*
 * Provides lookup, insert, update, delete and bulk XML processing for
 * client-contact-to-phone/email links over the generic Repository base. Each method pairs its own
 * factory with a base Find, FindOne, Add, Remove or Save call. Any SqlException is passed to
 * HandleSqlException, with that factory as the name mapper. Because the handler throws on every
 * path, the default values after each catch only satisfy the compiler's return rule and never
 * reach a caller.
 */
using System;

using System.Collections.Generic;
using System.Security.Principal;

using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ClientContactToPhoneEmailRepository : Repository<ClientContactToPhoneEmail>
    {

        private string databaseName = null;

        public ClientContactToPhoneEmailRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #region “Find” factories
        
        /// <summary>
        /// Passes an empty NullableIdentity as the key for the all-rows query.
        /// </summary>
        public List<ClientContactToPhoneEmail> GetAllFromClientContactToPhoneEmail()
        {

            ISelectionFactory<NullableIdentity> selectionFactory =
                    new GetAllFromClientContactToPhoneEmailSelectionFactory();
            try
            {

                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(
                    selectionFactory, new GetAllFromClientContactToPhoneEmailFactory(), nullableIdentity, null);

            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<ClientContactToPhoneEmail>();


        }
         
        /// <summary>
        /// Looks up through FindOne with the client contact ID as the single int key.
        /// </summary>
        public ClientContactToPhoneEmail GetClientContactToPhoneEmailByClientContactID(int clientContactIDField)
        {

            ISelectionFactory<int> selectionFactory =
                    new GetClientContactToPhoneEmailByClientContactIDSelectionFactory();
            try
            {

             
                return FindOne<int>(
                    selectionFactory, new GetClientContactToPhoneEmailByClientContactIDFactory(), clientContactIDField, null);

            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new ClientContactToPhoneEmail();


        }

        /// <summary>
        /// Looks up one link by its own key, passed as the raw int identity.
        /// </summary>
        public ClientContactToPhoneEmail GetClientContactToPhoneEmailByContactToPhoneEmailID(int contactToPhoneEmailIDField)
        {

            ISelectionFactory<int> selectionFactory =
                    new GetClientContactToPhoneEmailByContactToPhoneEmailIDSelectionFactory();
            try
            {

                return FindOne<int>(
                    selectionFactory, new GetClientContactToPhoneEmailByContactToPhoneEmailIDFactory(), contactToPhoneEmailIDField, null);

            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new ClientContactToPhoneEmail();


        }

        #endregion

        #region “Add/Remove/Save” methods
        /// <summary>
        /// Kept in a typed local so the same instance acts as the insert factory and as the error
        /// mapper in the catch.
        /// </summary>
        public void Add(ClientContactToPhoneEmail clientContactToPhoneEmail)
        {
            
            ClientContactToPhoneEmailInsertFactory insertFactory =
                    new ClientContactToPhoneEmailInsertFactory();
            try
            {

                Add(insertFactory, clientContactToPhoneEmail, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, insertFactory);
            }


        }

        public void Remove(int contactToPhoneEmailID)
        {

        }

        /// <summary>
        /// phoneEmailID is nullable here and goes unchanged into the delete identity, together with
        /// the client contact ID.
        /// </summary>
        public void Remove(int clientContactID, int? phoneEmailID)
        {
            IDeleteFactory<DeleteClientContactToPhoneEmailIdentity> deleteFactory =
                    new ClientContactToPhoneEmailDeleteFactory();

            try
            {
                DeleteClientContactToPhoneEmailIdentity deleteClientContactToPhoneEmailIdentity =
                    new DeleteClientContactToPhoneEmailIdentity(clientContactID, phoneEmailID);
                Remove<DeleteClientContactToPhoneEmailIdentity>(deleteFactory, deleteClientContactToPhoneEmailIdentity, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, deleteFactory);
            }
        }

        public void Save(ClientContactToPhoneEmail clientContactToPhoneEmail)
        {
            ClientContactToPhoneEmailUpdateFactory updateFactory = new ClientContactToPhoneEmailUpdateFactory();
            try
            {
                this.Save(updateFactory, clientContactToPhoneEmail, null);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, updateFactory);
            }
        }
        #endregion

        #region “ProcessManyItemFromClientContactToPhoneEmailXML” methods
        /// <summary>
        /// Sends the XML text to the bulk procedure in one call and returns every row it produces
        /// as an entity.
        /// </summary>
        public List<ClientContactToPhoneEmail> ProcessManyClientContactToPhoneEmailXML(string itemXML)
        {

            ISelectionFactory<string> selectionFactory =
                    new ProcessManyClientContactToPhoneEmailXMLSelectionFactory();
            try
            {
              
                return Find<string>(
                    selectionFactory, new ProcessManyClientContactToPhoneEmailXMLFactory(), itemXML, null);

            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<ClientContactToPhoneEmail>();
        }
        #endregion

        #region Handle Exception
        /// <summary>
        /// Turns SQL Server errors into repository exceptions. For a user-raised error in the
        /// validation state, the first error's message is split at ':' into a parameter name and a
        /// text, and the factory passed in maps the name to a property. For example,
        /// "phoneEmailID:Value missing" with the insert factory gives property "PhoneEmailID" and
        /// text "Value missing". The concurrency state yields ConcurrencyViolationException, and
        /// everything else yields RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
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
