using System;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Site repository
    /// </summary>
    public sealed class SiteRepository : Repository<Site>
    {
        /// <summary>
        /// Stored alongside the name passed to the base constructor; nothing in this class reads
        /// it.
        /// </summary>
        private string databaseName;
        /// <summary>
        /// Site Repository constructor
        /// </summary>
        /// <param name="databaseName">database name</param>
        public SiteRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Get all Sites
        /// </summary>
        /// <returns>returns a list of Sites</returns>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public List<Site> GetAllFromSite()
        {
            // The factory is created before the try block so the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSiteSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSiteFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so execution never continues after this call.
                HandleSqlException(ex, selectionFactory);
            }
            // This line only satisfies the rule that every path returns a value; it is never
            // reached after a SqlException.
            return new List<Site>();
        }

        /// <summary>
        /// Gets a Site by LocationID
        /// </summary>
        /// <param name="locationIDField">locationID to get Site with</param>
        /// <returns>Site</returns>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public Site GetSiteByLocationID(int locationIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSiteByLocationIDSelectionFactory();
            try
            {
                // FindOne turns the GetSiteByLocationID result into a single Site.
                return FindOne(selectionFactory, new GetSiteByLocationIDFactory(), locationIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // As above, this return is only there to complete the code paths.
            return new Site();
        }

        /// <summary>
        /// Gets a Site by siteID
        /// </summary>
        /// <param name="siteIDField">siteIDField to get Site with</param>
        /// <returns>Site</returns>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public Site GetSiteBySiteID(int siteIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSiteBySiteIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetSiteBySiteIDFactory(), siteIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            
            return new Site();
        }

        /// <summary>
        /// Searches Sites by the given criteria
        /// </summary>
        /// <returns>list of Sites</returns>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public List<Site> GetSiteSearch(bool? active, int? locationID, int? clientID, string clientName, int? clientZigNo, int? currentPage, int? pageSize, string siteName, string sortBy)
        {
            ISelectionFactory<GetSiteSearchIdentity> selectionFactory = new GetSiteSearchSelectionFactory();
            try
            {
                // The criteria are passed in the same order as the parameters of this method.
                GetSiteSearchIdentity identity = new GetSiteSearchIdentity(active, locationID, clientID, clientName, clientZigNo, currentPage, pageSize, siteName, sortBy);
                return Find(selectionFactory, new GetSiteBySiteIDFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Site>();
            
        }

        /// <summary>
        /// Adds a Site into the database
        /// </summary>
        /// <param name="site">Site to add</param>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public void Add(Site site)
        {
            SiteInsertFactory insertFactory = new SiteInsertFactory();
            try
            {
                // After the insert, SetNewID writes the generated SiteID back onto site.
                Add(insertFactory, site, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes a Site
        /// </summary>
        /// <param name="siteID">siteID to remove</param>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public void Remove(int siteID)
        {
            IDeleteFactory<int> del = new SiteDeleteFactory();
            try
            {
                // The site is deleted by ID only; how dependent links are handled is left to the
                // DeleteSite procedure.
                Remove(del, siteID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, del);
            }
        }

        /// <summary>
        /// Saves a Site
        /// </summary>
        /// <param name="site">Site to save</param>
        /// <exception cref="RepositoryValidationException">server returned a validation error</exception>
        /// <exception cref="ConcurrencyViolationException">a concurrency violation occurred</exception>
        /// <exception cref="RepositoryFailureException">an expected error occurred</exception>
        public void Save(Site site)
        {
            SiteUpdateFactory updateFactory = new SiteUpdateFactory();
            try
            {
                // The update command sends every column, including the created fields, so site
                // must carry its full current state.
                Save(updateFactory, site, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Turns a SqlException into a validation, concurrency or general failure exception; it
        /// never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server native exceptions
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Error number 50000 marks a custom RAISERROR message, and State tells which kind
                // of error it is.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The message must look like "parameterName:text", for example
                            // "siteName:required", which gives the mapper "siteName" and the text
                            // "required". Without a colon, msgSplit[1] throws
                            // IndexOutOfRangeException, and if the message holds more than one
                            // colon, everything after the second colon is lost.
                            string[] msgSplit = ex.Errors[0].Message.Split(':');
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(msgSplit[0]), msgSplit[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                    // Any other state falls through to the general failure below.
                    default:
                        break;
                }
            }
            // All other errors are wrapped in RepositoryFailureException, with the SqlException
            // kept as the inner exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
