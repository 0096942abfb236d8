/*
 * Exposes ClientMapping reads, insert, update and delete, each pairing a command-building factory
 * with a base Repository<ClientMapping> operation. Reads pass a selection factory, a row-to-entity
 * factory and an identity object to Find or FindMultiple; writes pass an insert, update or delete
 * factory to Add, Save or Remove. Every public method catches only SqlException and sends it, with
 * the factory in use, to HandleSqlException, which throws on every path, so the failure reaches
 * the caller as a repository exception. Exceptions of other types pass through uncaught.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region ClientMappingRepository
    /// <summary>
    /// Summary description for ClientMappingRepository
    /// </summary>
    public sealed class ClientMappingRepository : Repository<ClientMapping>
    {       
        private string databaseName;

        /// <summary>
        /// Constructor for the ClientMappingRepository
        /// </summary>
        /// <param name="databaseName"></param>
        public ClientMappingRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }       

        /// <summary>
        /// Get all records from the table
        /// </summary>
        /// <returns></returns>
        public List<ClientMapping> GetAllFromClientMapping()
        {

            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromClientMappingSelectionFactory();
            GetAllFromClientMappingFactory reader = new GetAllFromClientMappingFactory();

            try
            {

                // The GetAllFromClientMapping procedure takes no parameters, so an empty
                // NullableIdentity is enough to satisfy the selection factory's signature.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(selectionFactory, reader, nullableIdentity);


            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<ClientMapping>();
        }


        /// <summary>
        /// Checks is record is present in database 
        /// </summary>
        /// <param name="belongsToField"></param>
        /// <param name="clientIDField"></param>
        /// <param name="recordIDField"></param>
        /// <returns></returns>
        public List<ClientMapping> GetClientMappingByBelongsToAndByClientIDAndByRecordID(System.String belongsToField, System.Int32 clientIDField, System.Int32 recordIDField)
        {
            ISelectionFactory<GetClientMappingByBelongsToAndByClientIDAndByRecordIDIdentity> selectionFactory = new GetClientMappingByBelongsToAndByClientIDAndByRecordIDSelectionFactory();
            GetClientMappingByBelongsToAndByClientIDAndByRecordIDFactory reader = new GetClientMappingByBelongsToAndByClientIDAndByRecordIDFactory();

            try
            {

                // The arguments go into the identity in the order belongsTo, clientID, recordID;
                // the selection factory reads them back by property, so each becomes the procedure
                // parameter of the same name.
                GetClientMappingByBelongsToAndByClientIDAndByRecordIDIdentity clientmapping = new GetClientMappingByBelongsToAndByClientIDAndByRecordIDIdentity(belongsToField, clientIDField, recordIDField);
                return this.FindMultiple(selectionFactory, reader, clientmapping);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<ClientMapping>();
        }

        /// <summary>
        /// Checks is record is present in database 
        /// </summary>
        /// <param name="belongsToField"></param>
        /// <param name="clientIDField"></param>
        /// <returns></returns>
        public List<ClientMapping> GetClientMappingByBelongsToAndByClientID(System.String belongsToField, System.Int32 clientIDField)
        {
            ISelectionFactory<GetClientMappingByBelongsToAndByClientIDIdentity> selectionFactory = new GetClientMappingByBelongsToAndByClientIDSelectionFactory();
            GetClientMappingByBelongsToAndByClientIDFactory reader = new GetClientMappingByBelongsToAndByClientIDFactory();

            try
            {

                // Same flow as the three-part lookup, with only BelongsTo and ClientID in the
                // identity and no RecordID filter.
                GetClientMappingByBelongsToAndByClientIDIdentity clientmapping = new GetClientMappingByBelongsToAndByClientIDIdentity(belongsToField, clientIDField);
                return this.FindMultiple(selectionFactory, reader, clientmapping);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<ClientMapping>();
        }


        /// <summary>
        /// Inserts a new ClientMapping in the system
        /// </summary>
        /// <param name="clientMapping"></param>
        public void Add(ClientMapping clientMapping)
        {

            ClientMappingInsertFactory clientMappingInsertFactory = new ClientMappingInsertFactory();
            try
            {
                // Resolves to the base Add overload that takes a factory; this Add(ClientMapping)
                // has a different signature, so the call does not recurse.
                Add(clientMappingInsertFactory, clientMapping);
            }
            catch (SqlException sqlException)
            {
                // The insert factory doubles as the name mapper, so a validation error naming
                // lastUpdatedOn is reported as LastUpdatedOn.
                HandleSqlException(sqlException, clientMappingInsertFactory);
            }
        }

        /// <summary>
        /// Removes ClientMapping from the system
        /// </summary>
        /// <param name="belongsToField"></param>
        /// <param name="clientIDField"></param>
        /// <param name="recordIDField"></param>
        public void Remove(System.String belongsToField, System.Int32 clientIDField, System.Int32 recordIDField)
        {

            IDeleteFactory<DeleteClientMappingIdentity> clientMappingDeleteFactory = new ClientMappingDeleteFactory();
            try
            {
                // The identity is built inside the try, so a SqlException from the base Remove is
                // translated with the delete factory's mapper, which returns lower-case names such
                // as clientID.
                DeleteClientMappingIdentity deleteClientMapping = new DeleteClientMappingIdentity(belongsToField, clientIDField, recordIDField);

                Remove(clientMappingDeleteFactory, deleteClientMapping);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, clientMappingDeleteFactory);
            }
        }

        /// <summary>
        /// Saves the ClientMapping in the data source
        /// </summary>
        /// <param name="clientMapping"></param>
        public void Save(ClientMapping clientMapping)
        {

            ClientMappingUpdateFactory clientMappingUpdateFactory = new ClientMappingUpdateFactory();
            try
            {
                // Resolves to the base Save overload taking the update factory, not back to this
                // method.
                Save(clientMappingUpdateFactory, clientMapping);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, clientMappingUpdateFactory);
            }
        }

        #region private
        /// <summary>
        /// Translates a SqlException into the repository's own exception types; every path ends in
        /// a throw, so a call to it never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further. Any other error number, or a
            // user-raised error whose State matches neither known code, falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is expected as name:text. For example
                        // "belongsTo:required" splits into belongsTo and required, and with the
                        // insert or update factory as mapper belongsTo becomes BelongsTo before
                        // RepositoryValidationException is thrown.
                        System.String str = ex.Errors[0].Message;

                        string[] splitMessage = str.Split(new Char[] { ':' });

                        // If the first part is a name the mapper does not know, the mapper's
                        // ArgumentException is thrown instead of RepositoryValidationException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(splitMessage[0]), splitMessage[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violations keep the SQL message text and wrap the original
                        // exception as the inner one.
                        throw new ConcurrencyViolationException(ex.Message, ex);

                }
            }

            throw new RepositoryFailureException(ex);
        }
        #endregion private

    }
    #endregion

}
