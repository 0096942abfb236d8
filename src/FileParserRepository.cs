using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the concrete repository for FileParser.
    /// </summary>
    public sealed class FileParserRepository : Repository<FileParser>
    {
        #region Constructor for Repository
        /// <summary>
        /// Standard constructor for the repository.
        /// </summary>
        /// <param name="databaseName">Database Name of the one placed in web.config's Enterprise Library.</param>
        public FileParserRepository(string databaseName) : base(databaseName)
        {
            // This keeps its own copy of the name, apart from the copy passed to the base
            // constructor.
            this.databaseName = databaseName;
        }
        #endregion Constructor for Repository

        #region Get From File Parser
        /// <summary>
        /// Retrieves a List of type FileParser Business Entities
        /// </summary>
        /// <returns>A List of FileParser Business Entities.</returns>
        public List<FileParser> GetAllFromFileParser()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromFileParserSelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromFileParserFactory(), identity);
            }
            catch (SqlException e)
            {
                // HandleSqlException always throws, so the fallback return after this is only
                // there to satisfy the compiler.
                HandleSqlException(e, selectionFactory);
            }

            return new List<FileParser>();
        }
        #endregion

        #region Get File Parser By FileParserID
        /// <summary>
        /// Retrieves the FileParser Business Entity with the given ID.
        /// </summary>
        /// <param name="fileParserIDField">ID of the File Parser to retrieve.</param>
        /// <returns>A FileParser Business Entity.</returns>
        public FileParser GetFileParserByFileParserID(int fileParserIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetFileParserByFileParserIDSelectionFactory();

            try
            {
                int identity = fileParserIDField;
                // The result of FindOne is returned unchanged, so what happens when no row matches
                // depends on the base class.
                return FindOne(selectionFactory, new GetFileParserByFileParserIDFactory(), identity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            // This cannot be reached after a SqlException because the handler always throws.
            return new FileParser();
        }
        #endregion

        #region Add File Parser
        /// <summary>
        /// Add a given File Parser to the repository (db).
        /// </summary>
        /// <param name="fileParser">File Parser Business Entity that serves as Insert Business Entity.</param>
        public void Add(FileParser fileParser)
        {
            FileParserInsertFactory insertFactory = new FileParserInsertFactory();

            try
            {
                Add(insertFactory, fileParser);
            }
            catch (SqlException e)
            {
                // The insert factory serves as the name mapper, so validation errors report its
                // property names.
                HandleSqlException(e, insertFactory);
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Remove a given File Parser from the repository (db).
        /// </summary>
        /// <param name="fileParserID">FileParserID ID that serves as the key.</param>
        public void Remove(int fileParserID)
        {
            IDeleteFactory<int> deleteFactory = new FileParserDeleteFactory();

            try
            {
                Remove(deleteFactory, fileParserID);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, deleteFactory);
            }
        }
        #endregion

        #region Save File Parser
        /// <summary>
        /// Save the given File Parser to the repository.
        /// </summary>
        /// <param name="fileParser">File Parser to save.</param>
        public void Save(FileParser fileParser)
        {
            FileParserUpdateFactory updateFactory = new FileParserUpdateFactory();

            try
            {
                Save(updateFactory, fileParser);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, updateFactory);
            }
        }
        #endregion

        #region Get File Parser Search
        /// <summary>
        /// Retrieves a List of FileParser Business Entities that match the search criteria.
        /// </summary>
        /// <param name="locationID">Location ID.</param>
        /// <param name="instrumentImportTemplateID">Instrument Import Template ID.</param>
        /// <param name="flags">Operation flags. This is a bit field of the following elements: Active.</param>
        /// <param name="flagsOperator">The AND(1)/OR(2) operator for the operation flags.</param>
        /// <param name="active">Active.</param>
        /// <param name="currentPage">The page number to return.</param>
        /// <param name="pageSize">The number of results to display on a page.</param>
        /// <param name="sortBy">A string that identifies how to sort the results.</param>
        /// <returns>A List of FileParser Business Entities.</returns>
        public List<FileParser> GetFileParserSearch(int? locationID, int? instrumentImportTemplateID, int? flags, int? flagsOperator, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetFileParserSearchIdentity> selectionFactory = new GetFileParserSearchSelectionFactory();

            try
            {
                GetFileParserSearchIdentity identity = new GetFileParserSearchIdentity(locationID, instrumentImportTemplateID, flags, flagsOperator, active, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetFileParserSearchFactory(), identity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            return new List<FileParser>();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Every path throws: state 1 becomes a validation error, state 2 becomes a concurrency
        /// error, and anything else becomes a failure wrapping the original exception.
        /// </summary>
        private void HandleSqlException(SqlException sqlException, IDbToBusinessEntityNameMapper mapper)
        {
            #region Usp Specific Business Rules Database Exception Codes
            // 50000 Custom Exception Status 1 Param Has Invalid Value.
            // 50000 Custom Exception Status 2 Invalid Concurrency.
            #endregion Usp Specific Business Rules Database Exception Codes

            if (sqlException.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The message must have the form "parameterName:message"; without a colon,
                // split[1] throws an IndexOutOfRangeException, and an unmapped name throws an
                // ArgumentException.
                if (sqlException.State == SQLServer.ErrorCodes.ValidationError)
                {
                    string[] split = sqlException.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]), split[1], sqlException);
                }
                else if (sqlException.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    // Error 50000 with any state other than 1 or 2 falls through to a
                    // RepositoryFailureException.
                    throw new ConcurrencyViolationException(sqlException.Message, sqlException);
                }
            }

            throw new RepositoryFailureException(sqlException);
        }
        #endregion Private Methods

        private string databaseName;
    }
}
