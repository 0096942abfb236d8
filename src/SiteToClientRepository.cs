using System;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SiteToClient repository
    /// </summary>
    public sealed class SiteToClientRepository : Repository<SiteToClient>
    {
        /// <summary>
        /// Kept alongside the name passed to the base constructor; nothing in this class reads it.
        /// </summary>
        private string databaseName;
        /// <summary>
        /// SiteToClient Repository constructor
        /// </summary>
        /// <param name="databaseName">database name</param>
        public SiteToClientRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        /// <summary>
        /// Get all siteToClient
        /// </summary>
        /// <returns>returns a list of siteToClient</returns>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public List<SiteToClient> GetAllFromSiteToClient()
        {
            // The factory is created outside the try block so the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSiteToClientSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                // NullableIdentity has no criteria here because GetAllFromSiteToClient takes no
                // parameters.
                return Find(selectionFactory, new GetAllFromSiteToClientFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the method never returns after a
                // SqlException.
                HandleSqlException(ex, selectionFactory);
            }
            // This line is only there so that every path returns a value; it is never reached
            // after the catch block.
            return new List<SiteToClient>();
        }

        /// <summary>
        /// Gets a SiteToClient by SiteID and ClientID
        /// </summary>
        /// <param name="clientIDField">clientIDField to get siteToClient with</param>
        /// <param name="siteIDField">siteIDField to get siteToClient with</param>
        /// <returns>SiteToClient</returns>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public SiteToClient GetSiteToClientByClientIDAndBySiteID(int clientIDField, int siteIDField)
        {
            ISelectionFactory<GetSiteToClientByClientIDAndBySiteIDIdentity> selectionFactory = new GetSiteToClientByClientIDAndBySiteIDSelectionFactory();
            try
            {
                // The identity takes the client first and then the site, the same order as this
                // method's parameters.
                GetSiteToClientByClientIDAndBySiteIDIdentity identity = new GetSiteToClientByClientIDAndBySiteIDIdentity(clientIDField, siteIDField);
                return FindOne(selectionFactory, new GetSiteToClientByClientIDAndBySiteIDFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // As above, this return only completes the code paths because HandleSqlException
            // always throws.
            return new SiteToClient();
        }

        /// <summary>
        /// Gets a SiteToClient by siteToClientID
        /// </summary>
        /// <param name="siteToClientIDField">siteToClientIDField to get siteToClient with</param>
        /// <returns>SiteToClient</returns>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public SiteToClient GetSiteToClientBySiteToClientID(int siteToClientIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSiteToClientBySiteToClientIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetSiteToClientBySiteToClientIDFactory(), siteToClientIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new SiteToClient();
        }

        /// <summary>
        /// Adds a SiteToClient into the database
        /// </summary>
        /// <param name="siteToClient">SiteToClient to add</param>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public void Add(SiteToClient siteToClient)
        {
            SiteToClientInsertFactory insertFactory = new SiteToClientInsertFactory();
            try
            {
                // The base Add runs the insert factory, and the factory's SetNewID writes the
                // generated SiteToClientID back onto siteToClient.
                Add(insertFactory, siteToClient, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Accepts a siteToClientID; performs no action
        /// </summary>
        /// <param name="siteToClientID">siteToClientID</param>
        public void Remove(int siteToClientID)
        {
        }

        /// <summary>
        /// Removes a SiteToClient
        /// </summary>
        /// <param name="siteID">siteID to remove</param>
        /// <param name="clientID">clientID to remove</param>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public void Remove(int siteID, int clientID)
        {
            // The links are deleted by site and client; the identity takes siteID first, then
            // clientID.
            IDeleteFactory<DeleteSiteToClientIdentity> del = new SiteToClientDeleteFactory();
            try
            {
                DeleteSiteToClientIdentity identity = new DeleteSiteToClientIdentity(siteID, clientID);
                Remove(del, identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, del);
            }
        }



        /// <summary>
        /// Saves a SiteToClient
        /// </summary>
        /// <param name="siteToClient">SiteToClient to save</param>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public void Save(SiteToClient siteToClient)
        {
            SiteToClientUpdateFactory updateFactory = new SiteToClientUpdateFactory();
            try
            {
                Save(updateFactory, siteToClient, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Turns a SqlException into one of three repository exceptions; it never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server native exceptions
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Error number 50000 is what SQL Server gives to RAISERROR calls that use a
                // message string; State then tells validation errors from concurrency errors.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The validation message must look like "parameterName:text", for
                            // example "siteID:required", which gives the mapper "siteID" and the
                            // text "required". A message without a colon makes msgSplit[1] throw
                            // IndexOutOfRangeException.
                            string[] msgSplit = ex.Errors[0].Message.Split(':');
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(msgSplit[0]), msgSplit[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                    // Any other state on error 50000 falls through to the general failure below.
                    default:
                        break;
                }
            }
            // All other SQL errors, including server errors that are not custom ones, end up here
            // wrapped in RepositoryFailureException.
            throw new RepositoryFailureException(ex);
        }
    }
}
