/*
 * Public entry point for reading and writing FTP export configurations, layered on the generic
 * Repository base. Each method pairs a command-building factory with, for reads, a factory that
 * turns reader rows into entities, and hands both to a base-class method. Every SqlException is
 * routed through HandleSqlException, which uses the same command factory's name mapper to
 * translate the error. The database name given to the constructor is passed straight to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ClientFTPExportConfigurationRepository : Repository<ClientFTPExportConfiguration>
    {
        public ClientFTPExportConfigurationRepository(string databaseName)
            : base(databaseName)
        {
        }

        public List<ClientFTPExportConfiguration> GetAllFromClientFTPExportConfiguration() {
            ISelectionFactory<NullableIdentity> selectorFactory = new GetAllFromClientFTPExportConfigurationSelectionFactory();
            try
            {

                NullableIdentity _nullableIdentity= new NullableIdentity();
                
                // The selection factory never reads its identity argument, so an empty
                // NullableIdentity satisfies the generic signature.
                return Find(selectorFactory, new GetAllFromClientFTPExportConfigurationFactory(), _nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectorFactory);
            }
            return new List<ClientFTPExportConfiguration>();
    }
        public ClientFTPExportConfiguration GetClientFTPExportConfigurationByClientFTPExportConfigurationID(int clientFTPExportConfigurationIDField) {
            ISelectionFactory<int> selectorFactory = new GetClientFTPExportConfigurationByClientFTPExportConfigurationIDSelectionFactory();
            try 
            { 
                return FindOne(selectorFactory, new GetClientFTPExportConfigurationByClientFTPExportConfigurationIDFactory(), clientFTPExportConfigurationIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectorFactory);
            }
            return new ClientFTPExportConfiguration();
    }
        public List<ClientFTPExportConfiguration> GetClientFTPExportConfigurationSearch(int? clientFTPExportConfigurationID,int? locationID,int? clientID,string ftp_UserName,bool? active,int? currentPage,int? pageSize,string sortBy) {
            ISelectionFactory<GetClientFTPExportConfigurationSearchIdentity> selectorFactory = new GetClientFTPExportConfigurationSearchSelectionFactory();
            try
            {
                // All eight criteria, paging and sort values included, are packed into one
                // identity object so the generic Find can pass a single value to the selection
                // factory.
                GetClientFTPExportConfigurationSearchIdentity _getClientFTPExportConfigurationSearch = new GetClientFTPExportConfigurationSearchIdentity(clientFTPExportConfigurationID,locationID,clientID,ftp_UserName,active,currentPage,pageSize,sortBy);
                return Find(selectorFactory, new GetClientFTPExportConfigurationSearchFactory(), _getClientFTPExportConfigurationSearch, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectorFactory);
            }
            return new List<ClientFTPExportConfiguration>();
        }
        public void Add(ClientFTPExportConfiguration clientFTPExportConfiguration)
        {
            ClientFTPExportConfigurationInsertFactory insertFactory = new ClientFTPExportConfigurationInsertFactory();
            try
            {
                // The same insertFactory instance is reused in the catch, so validation errors are
                // mapped with the insert factory's parameter names.
                Add(insertFactory, clientFTPExportConfiguration, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        public void Remove(int clientFTPExportConfigurationID)
        {
            IDeleteFactory<int> deleteFactory = new ClientFTPExportConfigurationDeleteFactory();
            try
            {
                Remove(deleteFactory, clientFTPExportConfigurationID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        public void Save(ClientFTPExportConfiguration clientFTPExportConfiguration)
        {
            ClientFTPExportConfigurationUpdateFactory updateFactory = new ClientFTPExportConfigurationUpdateFactory();
            try
            {
                Save(updateFactory, clientFTPExportConfiguration, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Throws on every path. A user-raised error with the validation state becomes a
        /// RepositoryValidationException, and one with the concurrency state becomes a
        /// ConcurrencyViolationException. Everything else, including user-raised errors with any
        /// other state, becomes a RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The first error message is expected as name:text. For "clientID:must not be
                    // empty" the parts are "clientID" and "must not be empty", and an insert or
                    // update mapper turns the first into "ClientID". Split cuts at every colon and
                    // only the first two parts are used.
                    string[] propValue = ex.Errors[0].Message.Split(new Char[] { ':' });
                    // A name the mapper does not know makes it throw ArgumentException from here
                    // instead of the validation exception.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(propValue[0]), propValue[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message,ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    
    }
}
