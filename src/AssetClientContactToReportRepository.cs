/*
 * Exposes typed operations for AssetClientContactToReport records on a named database: read all,
 * read by key, search, insert, delete, update and XML batch processing. Each public method creates
 * the command factory for its operation and passes it, with a row factory or entity, to the Find,
 * FindOne, Add, Remove or Save overload of the Repository base. Any SqlException goes to
 * HandleSqlException together with that same factory. The factory also serves as the name mapper,
 * so a validation error raised by the database is reported under property names that belong to the
 * operation that failed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for <see cref="AssetClientContactToReport"/>.
    /// </summary>
    public sealed class AssetClientContactToReportRepository
        : Repository<AssetClientContactToReport>
    {
        /// <summary>
        /// Initialises a new instance of the AssetClientContactToReportRepository
        /// class.
        /// </summary>
        public AssetClientContactToReportRepository(string databaseName)
            : base(databaseName)
        {
        }

        #region Repository methods
        /// <summary>
        /// Get all entities of type <see cref="AssetClientContactToReport"/>.
        /// </summary>
        public List<AssetClientContactToReport> GetAllFromAssetClientContactToReport()
        {
            // The selection factory is declared before the try block so that the catch block can
            // pass it to HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory =
                new GetAllFromAssetClientContactToReportSelectionFactory();

            try
            {
                NullableIdentity dummy = new NullableIdentity();
                // Each result row is turned into an entity by
                // GetAllFromAssetClientContactToReportFactory.Construct.
                return Find(
                    selectionFactory,
                    new GetAllFromAssetClientContactToReportFactory(),
                    dummy);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException throws on every path, so this return is never reached after a
            // SqlException. It is there because the compiler requires a value on every path out of
            // the method.
            return new List<AssetClientContactToReport>();
        }

        /// <summary>
        /// Get an entity of type <see cref="AssetClientContactToReport"/>.
        /// </summary>
        /// <param name="AssetClientContactToReportIDField">
        ///Identifies the AssetClientContactToReport to find.
        /// </param>
        public AssetClientContactToReport GetAssetClientContactToReportByAssetClientContactToReportID(int AssetClientContactToReportIDField)
        {
            ISelectionFactory<int> selectionFactory =
                new GetAssetClientContactToReportByAssetClientContactToReportIDSelectionFactory();

            try
            {
                return FindOne(
                    selectionFactory,
                    new GetAssetClientContactToReportByAssetClientContactToReportIDFactory(),
                    AssetClientContactToReportIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // As with the other fallback returns, this never runs after a SqlException. Exceptions
            // of any other type are not caught here and propagate unchanged.
            return new AssetClientContactToReport();
        }

        /// <summary>
        /// Get an entity of type <see cref="AssetClientContactToReport"/>.
        /// </summary>
        /// <param name="assetClientContactToReportID"></param>
        /// <param name="belongsTo"></param>
        /// <param name="recordID"></param>
        /// <param name="clientContactID"></param>
        /// <param name="reportID"></param>
        /// <param name="active"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortBy"></param>
        public List<AssetClientContactToReport> GetAssetClientContactToReportSearch(
            int? assetClientContactToReportID,
            string belongsTo,
            string recordID,
            int? clientContactID,
            int? reportID,
            bool? active,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            ISelectionFactory<GetAssetClientContactToReportSearchIdentity> selectionFactory =
                new GetAssetClientContactToReportSearchSelectionFactory();

            try
            {
                // All nine arguments, including the paging and sort values, are wrapped in one
                // identity object because an ISelectionFactory receives a single selection
                // argument.
                var domainObject = new GetAssetClientContactToReportSearchIdentity(
                    assetClientContactToReportID,
                    belongsTo,
                    recordID,
                    clientContactID,
                    reportID,
                    active,
                    currentPage,
                    pageSize,
                    sortBy);

                return Find(
                    selectionFactory,
                    new GetAssetClientContactToReportSearchFactory(),
                    domainObject);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<AssetClientContactToReport>();
        }

        /// <summary>
        /// Add an instance of type <see cref="AssetClientContactToReport"/>.
        /// </summary>
        /// <param name="assetClientContactToReport">
        /// AssetClientContactToReport to add.
        /// </param>
        public void Add(
            AssetClientContactToReport assetClientContactToReport)
        {
            // The concrete insert factory type is used because the same object acts as the insert
            // factory and as the name mapper passed to HandleSqlException on failure.
            AssetClientContactToReportInsertFactory insertFactory =
                new AssetClientContactToReportInsertFactory();
            try
            {
                Add(insertFactory, assetClientContactToReport);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Remove an instance of type <see cref="AssetClientContactToReport"/>.
        /// </summary>
        /// <param name="AssetClientContactToReportID">
        /// Identifies the AssetClientContactToReport to remove.
        /// </param>
        public void Remove(int AssetClientContactToReportID)
        {
            // The delete factory's mapper knows only "AssetClientContactToReportID". A validation
            // error that names any other parameter therefore ends in ArgumentException rather than
            // RepositoryValidationException.
            IDeleteFactory<int> deleteFactory =
                new AssetClientContactToReportDeleteFactory();

            try
            {
                Remove(deleteFactory, AssetClientContactToReportID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Save an instance of type <see cref="AssetClientContactToReport"/>.
        /// </summary>
        /// <param name="assetClientContactToReport">
        /// AssetClientContactToReport to save.
        /// </param>
        public void Save(
            AssetClientContactToReport assetClientContactToReport)
        {
            // The update factory maps the same camelCase names as the insert factory, so
            // validation errors on Save are reported in the same way as on Add.
            AssetClientContactToReportUpdateFactory updateFactory =
                new AssetClientContactToReportUpdateFactory();
            try
            {
                Save(updateFactory, assetClientContactToReport);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Saves the AssetClientContactToReportXML in AssetClientContactToReport list.
        /// </summary>
        /// <param name="assetClientContactToReportXML"></param>
        public List<AssetClientContactToReport> ProcessManyAssetClientContactToReportXML(string assetClientContactToReportXML)
        {
            // The XML string is the whole selection argument. The rows returned are built by
            // ProcessManyAssetClientContactToReportXMLFactory.
            ISelectionFactory<string> selectionFactory =
                new ProcessManyAssetClientContactToReportXMLSelectionFactory();

            try
            {
                return Find(
                    selectionFactory,
                    new ProcessManyAssetClientContactToReportXMLFactory(),
                    assetClientContactToReportXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<AssetClientContactToReport>();
        }
        #endregion Repository methods

        /// <summary>
        /// Converts a SqlException into a repository exception and never returns normally. Only
        /// user-raised errors are examined further, by their State. A validation state becomes
        /// RepositoryValidationException, and a concurrency state becomes
        /// ConcurrencyViolationException. Every other error, user-raised or not, becomes
        /// RepositoryFailureException wrapping the original exception.
        /// </summary>
        void HandleSqlException(
            SqlException ex,
            IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // The first error's message is read as a parameter name, a colon, then text.
                    // For example, with the insert factory as mapper, "belongsTo:Value required"
                    // becomes property "BelongsTo" with message "Value required".
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // We know that the exception has come from the 
                            // preferred source so we start to worry...

                            // Extract message.
                            string[] message = ex.Errors[0].Message.Split(':');

                            // Convert DB parameter to Bus. Ent. property.
                            throw new RepositoryValidationException(
                                mapper.MapDbParameterToBusinessEntityProperty(message[0]),
                                message[1],
                                ex);
                        }
                    // Concurrency errors keep the database message unchanged and do not use the
                    // mapper.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            // We know that the exception has come from the 
                            // preferred source.

                            throw new ConcurrencyViolationException(
                                ex.Message,
                                ex);
                        }
                }
            }

            // This line is reached for error numbers that are not user-raised, and for user-raised
            // errors whose State matches neither case above.
            throw new RepositoryFailureException(ex);
        }



    }
}
