using System;
using System.Collections.Generic;
using System.Transactions;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a repository for EmailSpooler instances.
    /// </summary>
    public sealed class EmailSpoolerRepository : Repository<EmailSpooler>
    {
        #region Class Constructors

        /// <summary>
        /// Initializes a new instance of the EmailSpoolerRepository class.
        /// </summary>
        /// <param name="databaseName"></param>
        public EmailSpoolerRepository(string databaseName)
            : base(databaseName)
        {
            // databaseName is assigned here in addition to passing it to the base constructor.
            this.databaseName = databaseName;
        }

        #endregion Class Constructors

        #region Public Methods

        /// <summary>
        /// Add a EmailSpooler instance to the database.
        /// </summary>
        /// <param name="EmailSpooler">The EmailSpooler instance that is to be added to the database.</param>
        public void Add(EmailSpooler emailSpooler)
        {
            EmailSpoolerInsertFactory factory = new EmailSpoolerInsertFactory();
            try
            {
                // The base Add is expected to call EmailSpoolerInsertFactory.SetNewID, so
                // EmailSpoolerID is filled on success.
                this.Add(factory, emailSpooler, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }
        }

        /// <summary>
        /// Returns a list of all EmailSpooler instances.
        /// </summary>
        /// <returns>List of all EmailSpooler instances.</returns>
        public List<EmailSpooler> GetAllFromEmailSpooler()
        {
            // The factory is created before the try so the catch can pass it to HandleSqlException
            // as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromEmailSpoolerSelectionFactory();
            try
            {
  // The get-all selection has no key, so an empty NullableIdentity stands in as its argument.
  NullableIdentity getAllFromEmailSpoolerIdentity = new NullableIdentity();
                return this.Find(factory, new GetAllFromEmailSpoolerFactory(), getAllFromEmailSpoolerIdentity, null );

            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }

            // Unreachable in practice; HandleSqlException throws on every path.
            return new List<EmailSpooler>();
        }

        /// <summary>
        /// Returns the EmailSpooler instance by EmailSpoolerID.
        /// </summary>
        /// <param name="emailSpoolerID">The ID of the EmailSpooler instance.</param>
        /// <returns>The matching EmailSpooler instance.</returns>
        public EmailSpooler GetEmailSpoolerByEmailSpoolerID(long emailSpoolerID)
        {
            ISelectionFactory<long> factory = new GetEmailSpoolerByEmailSpoolerIDSelectionFactory();
            try
            {
                // Unlike the other reads, this lookup uses its own entity factory,
                // GetEmailSpoolerByEmailSpoolerIDFactory.
                return this.FindOne(factory, new GetEmailSpoolerByEmailSpoolerIDFactory(), emailSpoolerID, null );
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }

            return new EmailSpooler();
        }

        /// <summary>
        /// Searches and returns a list of EmailSpooler instances based on specified criteria.
        /// </summary>
        /// <returns>List of EmailSpooler instances.</returns>
        public List<EmailSpooler> GetEmailSpoolerSearch(int? locationID, bool? isSent, int? flags, int? flagsOperator, string fromAddress, string toAddress, string subject, string body, string responseMessage, string createDateFrom, string createDateTo, string sentDateFrom, string sentDateTo, string createdBy, string sentBy, string belongsTo, int? currentPage, int? pageSize, string sortBy, string cCAddress, string bCCAddress)
        {
            ISelectionFactory<GetEmailSpoolerSearchIdentity> factory = new GetEmailSpoolerSearchSelectionFactory();
            try
            {
                // Date bounds are passed as strings and are not parsed here; their format is left
                // to the search procedure.
                GetEmailSpoolerSearchIdentity emailSpoolerSearchIdentity = new GetEmailSpoolerSearchIdentity(locationID, isSent, flags, flagsOperator, fromAddress, toAddress, subject, body, responseMessage, createDateFrom, createDateTo, sentDateFrom, sentDateTo, createdBy, sentBy, belongsTo, currentPage, pageSize, sortBy, cCAddress, bCCAddress);
                return this.Find(factory, new GetEmailSpoolerSearchFactory(), emailSpoolerSearchIdentity, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }
            
            return new List<EmailSpooler>();
        }

        /// <summary>
        /// Returns List of Emails having matching BelongsTo and Id
        /// </summary>
        /// <returns>List of EmailSpooler instances.</returns>
        public List<EmailSpooler> GetManyEmailSpoolerByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> factory = new GetManyByIDSSelectionFactory();
            try
            {
                // The procedure name is handed to the shared GetManyByIDS selection, with
                // xmlFields carrying the record IDs and the last argument left empty.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(xmlFields, belongsTo, "GetManyEmailSpoolerByBelongsToAndRecordIDs", "");
                return this.Find(factory, new GetAllFromEmailSpoolerFactory(), identity, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }

            return new List<EmailSpooler>();
        }

        /// <summary>
        /// Saves changes that were made to the EmailSpooler instance to the database.
        /// </summary>
        /// <param name="emailSpooler">The EmailSpooler instance that was updated and needs to be persisted to the database.</param>
        public void Save(EmailSpooler emailSpooler)
        {
            EmailSpoolerUpdateFactory factory = new EmailSpoolerUpdateFactory();
            try
            {
                this.Save(factory, emailSpooler, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }
        }

        /// <summary>
        /// Search the email for correct spooler update
        /// </summary>
        /// <param name="specsXML">xml with email ids to be updated</param>
        /// <returns>Updated spooler email</returns>
        public List<EmailSpooler> UpdateEmailSpoolersXML(string specsXML)
        {
            // This read goes through a selection factory with the XML of IDs as its only argument;
            // which rows come back is set by that factory and its procedure.
            ISelectionFactory<string> factory = new EmailSpoolerUpdateXMLFactory();

            try
            {
                return this.Find(factory, new GetAllFromEmailSpoolerFactory(), specsXML, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }

            return new List<EmailSpooler>();
        }

        /// <summary>
        /// Removes a EmailSpooler instance from the database.
        /// </summary>
        /// <param name="emailSpoolerID">The ID of the EmailSpooler instance to remove.</param>
        public void Remove(long emailSpoolerID)
        {
            IDeleteFactory<long> factory = new EmailSpoolerDeleteFactory();
            try
            {
                // A validation error raised here can map only emailSpoolerID.
                this.Remove(factory, emailSpoolerID, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, factory);
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Converts a SqlException into a RepositoryException that is rethrown.
        /// </summary>
        /// <param name="ex">An instance of SqlException.</param>
        /// <param name="mapper"></param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server reports custom RAISERROR messages as number 50000; State 1 means
            // validation and 2 means concurrency.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ValidationError)
            {
                // The message must have the form "parameterName:message", for example
                // "toAddress:Required" maps to ToAddress with "Required"; without a colon,
                // parts[1] throws IndexOutOfRangeException.
                string[] parts = ex.Errors[0].Message.Split(':');
                throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
            }
            else if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
            {
                throw new ConcurrencyViolationException(ex.Message, ex);
            }
            else
            {
                // Any other error, including 50000 with another state, is wrapped as a general
                // failure.
                throw new RepositoryFailureException(ex);
            }
        }

        #endregion Private Methods
    }
}
