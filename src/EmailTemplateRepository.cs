namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// The repository to perform atomic operations on the EmailTemplate object in the database.
    /// </summary>
    public sealed class EmailTemplateRepository : Repository<EmailTemplate>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailTemplateRepository"/> class.
        /// </summary>
        /// <param name="databaseName">The name of the database to which the repository connects.</param>
        public EmailTemplateRepository(String databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// This method searches the database and returns all occurrences of EmailTemplate objects.
        /// </summary>
        /// <returns>A List of EmailTemplate objects.</returns>
        public List<EmailTemplate> GetAllFromEmailTemplate()
        {
            // The selection factory is created outside the try block so that the catch handler can
            // pass it to HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromEmailTemplateSelectionFactory();

            try
            {
                NullableIdentity nullIdentity = new NullableIdentity();
                // The procedure takes no parameters, so an empty NullableIdentity only satisfies
                // the generic Find signature.
                return this.Find<NullableIdentity>(selectionFactory, new GetAllFromEmailTemplateFactory(), nullIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below is reached only by the
                // compiler's flow analysis, never at run time.
                this.HandleSqlException(ex, selectionFactory);
            }

            // Kept so every code path returns a value; HandleSqlException never returns normally.
            return new List<EmailTemplate>();
        }

        /// <summary>
        /// This method searches the database for an object of type EmailTemplate with the specified EmailTemplateID.
        /// </summary>
        /// <param name="EmailTemplateIDField">This is the EmailTemplateID of the EmailTemplate object we are looking for.</param>
        /// <returns>An EmailTemplate object is returned if the row was found in the database.</returns>
        public EmailTemplate GetEmailTemplateByEmailTemplateID(Int32 EmailTemplateIDField)
        {
            ISelectionFactory<Int32> selectionFactory = new GetEmailTemplateByEmailTemplateIDSelectionFactory();

            try
            {
                // FindOne reads one row through the same column mapping used for the full list.
                return this.FindOne<Int32>(selectionFactory, new GetEmailTemplateByEmailTemplateIDFactory(), EmailTemplateIDField);
            }
            catch (SqlException ex)
            {
                // Always throws a typed repository exception; control never falls through to the
                // return below.
                this.HandleSqlException(ex, selectionFactory);
            }

            // Needed for definite return only; the handler above always throws first.
            return new EmailTemplate();
        }

        /// <summary>
        /// This method searches the database for an object of type EmailTemplateSearch.
        /// </summary>
        /// <param name="emailTemplateID">The ID of the EmailTemplate object we are looking for.</param>
        /// <param name="templateName">The name of the EmailTemplate object we are looking for.</param>
        /// <param name="templateDescription">The description of the EmailTemplate object we are looking for.</param>
        /// <param name="divisionID">The divisionID of the EmailTemplate we are looking for.</param>
        /// <param name="locationID">The locationID of the EmailTemplate object we are looking for.</param>
        /// <param name="clientID">The clientID of the EmailTemplate object we are looking for.</param>
        /// <param name="productID">The productID of the EmailTemplate object we are looking for.</param>
        /// <param name="gradeID">The gradeID of the EmailTemplate object we are looking for.</param>
        /// <param name="layoutID">The layoutID of the EmailTemplate object we are looking for.</param>
        /// <param name="subject">The subject of the EmailTemplate object we are looking for.</param>
        /// <param name="active">The check to see if the EmailTemplate object is active.</param>
        /// <param name="flags">The flags of the EmailTemplate object we are looking for.</param>
        /// <param name="currentPage">The current page the user has selected.</param>
        /// <param name="pageSize">The amount of rows returned from the database.</param>
        /// <param name="sortBy">How the data will be sorted when returned.</param>
        /// <returns>A List of EmailTemplates.</returns>
        public List<EmailTemplate> GetEmailTemplateSearch(
            Nullable<int> emailTemplateID,
            String templateName,
            String templateDescription,
            Nullable<short> divisionID,
            Nullable<int> locationID,
            Nullable<int> clientID,
            Nullable<int> productID,
            Nullable<int> gradeID,
            Nullable<int> layoutID,
            String subject,
            Nullable<bool> active,
            Nullable<int> flags,
            Nullable<int> currentPage,
            Nullable<int> pageSize,
            String sortBy)
        {
            // Created before the try block so the catch can map a failing parameter name back to a
            // property of the search identity.
            ISelectionFactory<GetEmailTemplateSearchIdentity> selectionFactory = new GetEmailTemplateSearchSelectionFactory();

            try
            {
                // All fifteen arguments are bundled into one identity because Find accepts a
                // single criteria object; null values are passed through unchanged.
                GetEmailTemplateSearchIdentity identity =
                    new GetEmailTemplateSearchIdentity(
                    emailTemplateID,
                    templateName,
                    templateDescription,
                    divisionID,
                    locationID,
                    clientID,
                    productID,
                    gradeID,
                    layoutID,
                    subject,
                    active,
                    flags,
                    currentPage,
                    pageSize,
                    sortBy);

                // GetEmailTemplateSearchFactory also reads the RCount column, so every row of the
                // result carries the total match count needed for paging.
                return this.Find<GetEmailTemplateSearchIdentity>(selectionFactory, new GetEmailTemplateSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<EmailTemplate>();
        }

        /// <summary>
        /// This method adds an EmailTemplate to the database.
        /// </summary>
        /// <param name="emailTemplate">An EmailTemplate object.</param>
        public void Add(EmailTemplate emailTemplate)
        {
            EmailTemplateInsertFactory insertFactory = new EmailTemplateInsertFactory();

            try
            {
                // The insert factory doubles as the name mapper when the procedure reports a
                // validation error.
                this.Add(insertFactory, emailTemplate);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// This method removes an EmailTemplate with the specified ID from the database.
        /// </summary>
        /// <param name="EmailTemplateID">An int representing the EmailTemplateID of the EmailTemplate we wish to remove from the database.</param>
        public void Remove(int EmailTemplateID)
        {
            IDeleteFactory<Int32> deleteFactory = new EmailTemplateDeleteFactory();

            try
            {
                // A SqlException from the delete is mapped through the delete factory's parameter
                // names.
                this.Remove<Int32>(deleteFactory, EmailTemplateID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// This method updates an EmailTemplate in the database.
        /// </summary>
        /// <param name="emailTemplate">The EmailTemplate object we wish to update in the database.</param>
        public void Save(EmailTemplate emailTemplate)
        {
            EmailTemplateUpdateFactory updateFactory = new EmailTemplateUpdateFactory();

            try
            {
                // A concurrency failure here surfaces as ConcurrencyViolationException when the
                // procedure raises error 50000 with state 2.
                this.Save(updateFactory, emailTemplate);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        #region XML methods

        /// <summary>
        /// This method searches the database and returns all occurrences of EmailTemplate.
        /// </summary>
        /// <param name="itemXML">This is the XML Data to insert.</param>
        /// <returns>A List of EmailTemplate objects.</returns>
        public List<EmailTemplate> ProcessManyEmailTemplateXML(String itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyEmailTemplateXMLSelectionFactory();

            try
            {
                // The whole XML document goes to the procedure as one string; the rows it returns
                // are mapped into the list.
                return this.Find<String>(selectionFactory, new ProcessManyEmailTemplateXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<EmailTemplate>();
        }

        #endregion XML methods

        #region Process Methods

        /// <summary>
        /// This method fetches the data base on parameters.
        /// </summary>
        /// <param name="divisionId">The division id.</param>
        /// <param name="locationIdsInJson">The location Ids in Json.</param>
        /// <returns>returns the list of all reporting templates.</returns>
        public List<EmailTemplate> SearchReportingTemplateByDivisionIdAndLocationIds(short divisionId, string locationIdsInJson)
        {
            // Declared by concrete type, yet passed to the handler through
            // IDbToBusinessEntityNameMapper like the others.
            GetEmailTemplateByDivisionAndLocationsSelectionFactory selectionFactory = new GetEmailTemplateByDivisionAndLocationsSelectionFactory();

            try
            {
                // Reuses GetEmailTemplateSearchFactory, so the procedure's result set must include
                // an RCount column besides the template columns, or GetOrdinal throws.
                return this.Find<Tuple<short, string>>(selectionFactory, new GetEmailTemplateSearchFactory(), Tuple.Create(divisionId, locationIdsInJson));
            }
            catch (SqlException ex)
            {
                // Only two names are mappable here: divisionID and multipleLocationIDs.
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<EmailTemplate>();
        }

        #endregion Process Methods

        /// <summary>
        /// This method breaks down the information in the SqlException.
        /// If a validation problem was caught, it is rethrown as a RepositoryValidationException.
        /// If a concurrency problem was caught, it is rethrown as a ConcurrencyViolationException.
        /// If any other problem was caught, it is rethrown as a RepositoryFailureException.
        /// </summary>
        /// <param name="ex">The original exception raised by SQL Server.</param>
        /// <param name="mapper">An IDbToBusinessEntityNameMapper object to do the mapping.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to user-defined RAISERROR messages raised
            // with text; the State value then selects the kind of failure.
            if (SQLServer.ErrorCodes.SqlUserRaisedError == ex.Number)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The user attempted to set invalid or missing data.
                        string[] properties = ex.Errors[0].Message.Split(':');
                        // Assumes a message of the form "parameter:message"; a message without a
                        // colon makes properties[1] throw IndexOutOfRangeException, and a name the
                        // mapper does not know throws ArgumentException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(properties[0]), properties[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The user attempted to update a row that was already updated.
                        // Re-attach or reload the data and try again.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        // Any other state of error 50000 falls through and is reported as a
                        // general repository failure.
                        break;
                }
            }

            // It must have been a bona fide SQL Server exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
