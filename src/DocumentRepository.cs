using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides access to the underlying persistence store of document information.
    /// </summary>
    public sealed class DocumentRepository : Repository<Document>
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentRepository"/> class.
        /// </summary>
        /// <param name="databaseName">The name of the database that holds information about a document.</param>
        public DocumentRepository(string databaseName) : base(databaseName)
        {
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gets all selection fields of the Document.
        /// </summary>
        /// <returns>A List of the business entities contains the selection fileds of the Document.</returns>
        public List<Document> GetAllFromDocument()
        {
            // The factory is declared outside the try so the catch block can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> getAllFromDocumentSelectionFactory =
                    new GetAllFromDocumentSelectionFactory();

            try
            {
                // The identity carries no values; GetAllFromDocument takes no parameters.
                NullableIdentity nullableIdentity = new NullableIdentity();

                return this.Find<NullableIdentity>(getAllFromDocumentSelectionFactory,
                                                    new GetAllFromDocumentFactory(),
                                                    nullableIdentity);
            }

            catch (SqlException ex)
            {
                // HandleSqlException always throws, so control never reaches the return below
                // after a SqlException.
                this.HandleSqlException(ex, getAllFromDocumentSelectionFactory);
            }

            // Unreachable in practice, because HandleSqlException always throws.
            return new List<Document>();
        }

        /// <summary>
        /// Gets the Document information with the given Document Identifier.
        /// </summary>
        /// <param name="documentIDField">The document identifier used to retrieve the document information.</param>
        /// <returns>
        ///  A Document business entity with the given document identifier.
        /// </returns>
        public Document GetDocumentByDocumentID(Int32 documentIDField)
        {
            ISelectionFactory<Int32> documentSelectionFactory =
                new GetDocumentByDocumentIDSelectionFactory();

            try
            {
                // Any error that is not a SqlException passes through to the caller unchanged.
                return this.FindOne<Int32>(documentSelectionFactory,
                                                 new GetDocumentByDocumentIDFactory(),
                                                 documentIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, documentSelectionFactory);
            }

            // Unreachable in practice, because HandleSqlException always throws.
            return new Document();
        }

        /// <summary>
        /// Finds the list of document instances in the persistent store that meets all the criteria specified by the method parameters.
        /// </summary>
        /// <param name="documentID">The unique identifier for the Document.</param>
        /// <param name="locationID">The unique identifier for the category of documents.</param>
        /// <param name="belongsTo">A string representing the owner of the category of documents.</param>
        /// <param name="documentTypeID">The unique identifier for the type of document.</param>
        /// <param name="currentPage">The number of the page of a multiple page result. Pagination is enabled only if this value is greater than 0.</param>
        /// <param name="pageSize">The number of rows in a page of a multiple page result. Pagination is enabled only if this value is greater than 0.</param>
        /// <param name="sortBy">A string representing the colums that needs to be summed up separated by commas. The sorting is descending if the name of the column is followed by the text "DESC" (case insensitive). Otherwise the sorting is ascending.</param>
        /// <returns>
        /// A List of Document business entities that meet the the provided criteria..
        /// </returns>
        public List<Document> GetDocumentSearch(
            Int32? documentID,
            Int32? locationID,
            string belongsTo,
            Int32? documentTypeID,
            Int32? currentPage,
            Int32? pageSize,
            string sortBy)
        {
            ISelectionFactory<GetDocumentSearchIdentity> documentSelectionFactory =
                new GetDocumentSearchSelectionFactory();

            try
            {
                // Null criteria are passed through as is; the search factory hands them straight
                // to the procedure.
                GetDocumentSearchIdentity getDocumentSearchIdentity =
                    new GetDocumentSearchIdentity(
                        documentID,
                        locationID,
                        belongsTo,
                        documentTypeID,
                        currentPage,
                        pageSize,
                        sortBy);

                return this.Find<GetDocumentSearchIdentity>(documentSelectionFactory,
                                                    new GetDocumentSearchFactory(),
                                                    getDocumentSearchIdentity);
            }

            catch (SqlException ex)
            {
                this.HandleSqlException(ex, documentSelectionFactory);
            }

            return new List<Document>();
        }

        /// <summary>
        /// Persist a newly created document into the LIMS database.
        /// </summary>
        /// <param name="document"> A Document instance that is to be added.</param>
        /// <param name="dbTransaction">An optional transaction in which the insert takes place.</param>
        public void Add(Document document, DbTransaction dbTransaction = null)
        {
            // The factory serves twice: it builds the insert command and, after the cast below,
            // maps validation names.
            IInsertFactory<Document> documentInsertFactory =
                new DocumentInsertFactory();

            try
            {
                // With a null dbTransaction the insert runs without a caller's transaction; a
                // given one ties the insert to the caller's commit or rollback.
                this.Add
                    (documentInsertFactory,
                    document,
                    dbTransaction
                    );
            }
            catch (SqlException ex)
            {
                HandleSqlException
                        (ex,
                         documentInsertFactory);
            }
        }


        /// <summary>
        /// Removes the specified document from the LIMS database.
        /// </summary>
        /// <param name="documentID">The primary identifier of the document whose information is to be removed.</param>
        public void Remove(Int32 documentID)
        {
            // DocumentDeleteFactory implements both interfaces, so the cast in the catch block
            // succeeds.
            IDeleteFactory<Int32> documentDeleterFactory =
                    new DocumentDeleteFactory();

            try
            {
                // Any error that is not a SqlException passes through to the caller unchanged.
                this.Remove<Int32>(
                    documentDeleterFactory,
                    documentID);

            }
            catch (SqlException ex)
            {
                HandleSqlException
                        (ex,
                         documentDeleterFactory);
            }
        }

        /// <summary>
        /// Save changes that were made to an document instance previously retrieved from the database back to the persistent store.
        /// </summary>
        /// <param name="document">A Document instance whose state needs to be saved back to the LIMS database.</param>
        public void Save(Document document)
        {
            IUpdateFactory<Document> documentUpdateFactory =
                new DocumentUpdateFactory();

            try
            {
                // Validation names raised by UpdateDocument are mapped through this same factory
                // instance.
                this.Save
                    (documentUpdateFactory,
                    document);
            }
            catch (SqlException ex)
            {
                HandleSqlException
                        (ex,
                         documentUpdateFactory);
            }
        }

        /// <summary>
        /// Save or insert an existing document in the persistent store back to the repository.
        /// </summary>
        /// <param name="document">A Document instance whose state needs to be saved or inserted back to the PELVETRO database.</param>
        public void SaveOrInsert(Document document)
        {
            // The variable has the concrete type, so it is passed to the generic Save as whatever
            // factory interface that type implements.
            DocumentUpdateOrInsertFactory documentUpdateInsertFactory =
                new DocumentUpdateOrInsertFactory();

            try
            {
                this.Save
                    (documentUpdateInsertFactory,
                    document);
            }
            catch (SqlException ex)
            {
                // The cast here must succeed for a database error to reach the caller as a
                // repository exception rather than an InvalidCastException.
                HandleSqlException
                        (ex,
                         documentUpdateInsertFactory);
            }
        }


        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The <see cref="SqlException" /> instance that is to be handled.</param>
        /// <param name="mapper">An instance of type <see cref="IDbToBusinessEntityNameMapper"/> used for mapping the name of an output parameter of the stored procedure to the corresponding name of the business entity.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // The SqlException method will always throw an exception to the caller.
            // Basic validation errors raise the error information to the client, to be propagated back to the user.

            // For validation errors, state 1 is used.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Only user errors raised with number 50000 are split by state; every other number
                // becomes a RepositoryFailureException.
                switch (ex.State)
                {
                    // The message must hold at least one colon: with none, errors[1] throws
                    // IndexOutOfRangeException. Text after a second colon is dropped.
                    case SQLServer.ErrorCodes.ValidationError:
                        // For basic validation errors, we send a friendly error back to the client which can be shown to the user.
                        // We need to tweak the error given to us by the database, so that it makes sense to the user.
                        // The error returned by the database is of the form: Name: Error_Message.
                        string[] errors = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                                                    mapper.MapDbParameterToBusinessEntityProperty(errors[0]),               // Name of property with error
                                                    errors[1],                                                                                              // Error message
                                                    ex);

                    // State 2 marks a concurrency conflict; any state other than 1 or 2 falls
                    // through to RepositoryFailureException.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Timestamp error raising a concurrency violation error.
                        throw new ConcurrencyViolationException(
                            ex.Message, // The message here is not important
                            ex);

                }
            }

            // For any other kind of error, we simply throw an exception containing the SQL error information.
            throw new RepositoryFailureException(ex);
        }
      #endregion
    }
}
