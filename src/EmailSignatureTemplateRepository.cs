using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides repository operations on the EmailSignatureTemplate entity.
    /// </summary>
    public sealed class EmailSignatureTemplateRepository : Repository<EmailSignatureTemplate>
    {
        #region constructors
        /// <summary>
        /// The database name is passed to the base repository, which resolves the connection.
        /// </summary>
        public EmailSignatureTemplateRepository(string databaseName)
            : base(databaseName)
        { 
        }
        #endregion

        #region public methods

        /// <summary>
        /// Retrieves all EmailSignatureTemplate objects.
        /// </summary>
        /// <returns>Zero or more EmailSignatureTemplate objects.</returns>
        public List<EmailSignatureTemplate> GetAllFromEmailSignatureTemplate()
        {
            // The factory is created outside the try block so the catch can use it as the name
            // mapper for validation errors.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromEmailSignatureTemplateSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return this.Find(factory, new GetAllFromEmailSignatureTemplateFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Reached only if HandleSqlException returns, but that method throws on every path, so
            // in practice this is not returned.
            return new List<EmailSignatureTemplate>();
        }

        /// <summary>
        /// Retrieves EmailSignatureTemplate object.
        /// </summary>
        /// <returns>One EmailSignatureTemplate objects.</returns>
        public EmailSignatureTemplate GetEmailSignatureTemplateByEmailSignatureTemplateID(int EmailSignatureTemplateIDField)
        {
            ISelectionFactory<int> factory = new GetEmailSignatureTemplateByEmailSignatureTemplateIDSelectionFactory();
            try
            {
                return this.FindOne(factory, new GetEmailSignatureTemplateByEmailSignatureTemplateIDFactory(), EmailSignatureTemplateIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // As above, an error never produces this empty instance because HandleSqlException
            // always throws.
            return new EmailSignatureTemplate();
        }

        /// <summary>
        /// Gets Email Signature Templates based on the search criteria.
        /// </summary>
        /// <param name="emailSignatureTemplateID">Signature Template Identifier.</param>
        /// <param name="signatureName">Signature Name.</param>
        /// <param name="divisionID">Division Identifier.</param>
        /// <param name="belongTo">Product Name.</param>
        /// <param name="recordID">Record Identifier (Product ID).</param>
        /// <param name="flags">Permissions.</param>
        /// <param name="currentPage">Current Page.</param>
        /// <param name="pageSize">Page Size.</param>
        /// <param name="sortBy">Sort By.</param>
        /// <returns>Collection of Email Signature Templates based on the input criteria.</returns>
        public List<EmailSignatureTemplate> GetEmailSignatureTemplateSearch(int? emailSignatureTemplateID, string signatureName, short? divisionID, 
                                                                    string belongTo, string recordID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetEmailSignatureTemplateSearchIdentity> factory = new GetEmailSignatureTemplateSearchSelectionFactory();
            try
            {
                GetEmailSignatureTemplateSearchIdentity identity = new GetEmailSignatureTemplateSearchIdentity(emailSignatureTemplateID, signatureName, divisionID, 
                                                                                            belongTo, recordID, flags, currentPage, pageSize, sortBy);
                return this.Find(factory, new GetEmailSignatureTemplateSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<EmailSignatureTemplate>();
        }

        /// <summary>
        /// Adds the provided Email Signature Template instance, to the repository.
        /// </summary>
        /// <param name="emailSignatureTemplate">Email Signature Template instance to add.</param>
        public void Add(EmailSignatureTemplate emailSignatureTemplate)
        {
            EmailSignatureTemplateInsertFactory factory = new EmailSignatureTemplateInsertFactory();
            try
            {
                // Calls the base Add with the factory, which also sets the new ID on the passed
                // instance.
                this.Add(factory, emailSignatureTemplate);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Removes the Email Signature Template instance, identified by the Email Signature Template Identity, from the repository.
        /// </summary>
        /// <param name="EmailSignatureTemplateID">Email Signature Template Identity.</param>
        public void Remove(int EmailSignatureTemplateID)
        {
            IDeleteFactory<int> factory = new EmailSignatureTemplateDeleteFactory();
            try
            {
                this.Remove(factory, EmailSignatureTemplateID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
  
        /// <summary>
        /// Updates the provided Email Signature Template instance, in the repository.
        /// </summary>
        /// <param name="emailSignatureTemplate">Email Signature Template instance to update.</param>
        public void Save(EmailSignatureTemplate emailSignatureTemplate)
        {
            EmailSignatureTemplateUpdateFactory factory = new EmailSignatureTemplateUpdateFactory();
            try
            {
                // The factory sends no row version, so any concurrency check is left to the
                // procedure raising state 2.
                this.Save(factory, emailSignatureTemplate);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }


        /// <summary>
        /// Sends the batch XML in one call and returns the rows the procedure produces; a
        /// SqlException goes through the same translation as the other operations.
        /// </summary>
        public List<EmailSignatureTemplate> ProcessManyEmailSignatureTemplateXML(string itemXML)
        {
            ISelectionFactory<string> factory = new ProcessManyEmailSignatureTemplateXMLSelectionFactory();
            try
            {
                return this.Find(factory, new ProcessManyEmailSignatureTemplateXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<EmailSignatureTemplate>();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Handles the Sql Exceptions.
        /// </summary>
        /// <param name="ex">SqlException.</param>
        /// <param name="mapper">Database to business entity name mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error 50000 is the number SQL Server gives a RAISERROR or THROW with a custom
            // message; anything else becomes a general repository failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                //Validation Exception
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // State 1 messages are expected as "parameterName:message"; text without a
                    // colon makes messageParts[1] throw IndexOutOfRangeException, and any extra
                    // colons cut the message at the second one.
                    string[] messageParts = ex.Errors[0].Message.Split(new char[] { ':' });
                    // Throws ArgumentException instead if the parameter name is not known to the
                    // factory's mapper.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), 
                                                            messageParts[1], ex);
                }
                //Concurrency Violation Exception
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    // State 2 means the row changed since it was read; the server message is
                    // passed through unchanged.
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            //Repository Exception
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
