using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a repository for performing common operations on SQCWorksheetStaging entity instances.
    /// </summary>
    public sealed class SQCWorksheetStagingRepository : Repository<SQCWorksheetStaging>
    {
    /// <summary>
    /// Creates a new instance of SQCWorksheetStagingRepository class.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public SQCWorksheetStagingRepository(string databaseName)
            :base(databaseName)
        {
        }

    /// <summary>
    /// Gets all entities from the SQCWorksheetStaging table.
        /// </summary>
        /// <returns>Collection of SQCWorksheetStaging entities.</returns>
        public List<SQCWorksheetStaging> GetAllFromSQCWorksheetStaging()
        {
            // The factory is created outside the try block so that the catch can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromSQCWorksheetStagingSelectionFactory();

            try
            {
                var identity = new NullableIdentity();
                return Find<NullableIdentity>(factory, new GetAllFromSQCWorksheetStagingFactory(), identity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the fallback return below is only there to
                // satisfy the compiler.
                HandleSqlException(ex, factory);
            }

            // This empty list is never returned in practice, because the handler above always
            // throws.
            return new List<SQCWorksheetStaging>();
        }

    /// <summary>
    /// Gets a particular SQCWorksheetStaging entity using SQCWorksheetStagingID.
        /// </summary>
        /// <param name="SQCWorksheetStagingIDField">Unique key for SQCWorksheetStaging table.</param>
        public SQCWorksheetStaging GetSQCWorksheetStagingBySQCWorksheetStagingID(long SQCWorksheetStagingIDField)
        {
            ISelectionFactory<long> factory = new GetSQCWorksheetStagingBySQCWorksheetStagingIDSelectionFactory();

            try
            {
                // FindOne comes from the base repository; its result for a missing row is decided
                // there.
                return FindOne<long>(factory, new GetSQCWorksheetStagingBySQCWorksheetStagingIDFactory(), SQCWorksheetStagingIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Also unreachable, as HandleSqlException never returns normally.
            return new SQCWorksheetStaging();
        }

    /// <summary>
    /// Gets SQCWorksheetStaging entity instances matching the search criteria.
        /// </summary>
        /// <param name="sQCWorksheetStagingID">0 if searching based on database ID and -1 if searching based on data source bind ID.</param>
        /// <param name="sampleID">Uniquely identifies a Sample.</param>
        /// <param name="chartConfigurationID">Matching Chart Configuration ID from the message.</param>
        /// <param name="responseMessage">Response sent by Echo to indicate if the program completed properly.  Will be NULL if successful.</param>
        /// <param name="isProcessed">True once the program by Echo has completed processing.</param>
        /// <param name="processedOn">The date the program updated the table.</param>
        /// <param name="processedBy">The user that ran the program.</param>
        /// <param name="extraSetting">Used to store any extra settings in the transfer.</param>
        /// <param name="flags">Bit setting to indicate audit status.</param>
        /// <param name="currentPage">Current page of the data source grid.</param>
        /// <param name="pageSize">Number of records per page.</param>
        /// <param name="sortBy">Sort expression to sort the GridView.</param>
        /// <returns>Collection of SQCWorksheetStaging entities.</returns>
        public List<SQCWorksheetStaging> GetSQCWorksheetStagingSearch(long? sQCWorksheetStagingID, long? sampleID, long? chartConfigurationID, string responseMessage, bool? isProcessed, System.DateTime? processedOn, string processedBy, string extraSetting, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSQCWorksheetStagingSearchIdentity> factory = new GetSQCWorksheetStagingSearchSelectionFactory();

            try
            {
                // All search arguments are bundled into one identity object in the same order the
                // selection factory reads them.
                var identity = new GetSQCWorksheetStagingSearchIdentity( sQCWorksheetStagingID, sampleID, chartConfigurationID, responseMessage, isProcessed, processedOn, processedBy, extraSetting, flags, currentPage, pageSize, sortBy);
                return Find<GetSQCWorksheetStagingSearchIdentity>(factory, new GetSQCWorksheetStagingSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<SQCWorksheetStaging>();
        }

    /// <summary>
    /// Adds a new SQCWorksheetStaging entity in the underlying table.
        /// </summary>
        public void Add(SQCWorksheetStaging sQCWorksheetStaging)
        {
            SQCWorksheetStagingInsertFactory factory = new SQCWorksheetStagingInsertFactory();

            try
            {
                // This calls the base Add(factory, entity), which uses the insert factory both to
                // build the command and to set the new ID.
                Add(factory, sQCWorksheetStaging);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

    /// <summary>
    /// Removes a particular SQCWorksheetStaging entity given the SQCWorksheetStagingID.
        /// </summary>
        /// <param name="SQCWorksheetStagingID">Unique key for SQCWorksheetStaging table.</param>
        public void Remove(long SQCWorksheetStagingID)
        {
            IDeleteFactory<long> factory = new SQCWorksheetStagingDeleteFactory();

            try
            {
                // The delete factory must also implement the name mapper, since the same object is
                // passed to HandleSqlException.
                Remove(factory, SQCWorksheetStagingID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

    /// <summary>
    /// Updates an existing SQCWorksheetStaging entity in the underlying table.
        /// </summary>
        public void Save(SQCWorksheetStaging sQCWorksheetStaging)
        {
            SQCWorksheetStagingUpdateFactory factory = new SQCWorksheetStagingUpdateFactory();

            try
            {
                // The update factory supplies the key parameter, so the entity must already carry
                // its SQCWorksheetStagingID.
                Save(factory, sQCWorksheetStaging);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

    /// <summary>
    /// Gets SQCWorksheetStaging entity instances matching the search criteria.
        /// </summary>
        /// <param name="itemXML">collection of items passed in as an XML</param>
        /// <returns>Collection of SQCWorksheetStaging entities.</returns>
        public List<SQCWorksheetStaging> ProcessManySQCWorksheetStagingXML(string itemXML)
        {
            ISelectionFactory<string> factory = new ProcessManySQCWorksheetStagingXMLSelectionFactory();

            try
            {
                // The whole batch goes to the database as one XML string, and the rows it returns
                // are read by the matching domain factory.
                return Find<string>(factory, new ProcessManySQCWorksheetStagingXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<SQCWorksheetStaging>();
        }

        /// <summary>
        /// Handles all SqlException for this repository.
        /// </summary>
        /// <param name="ex">the SqlException being handled.</param>
        /// <param name="mapper">Provides a mapping from names defined in stored procedures to parameter names.</param>
        private void HandleSqlException( SqlException ex, IDbToBusinessEntityNameMapper mapper )
        {
	        // 50000 is the number SQL Server assigns to errors raised with a message string, so
	        // only errors raised on purpose by the procedures reach the State switch.
	        if( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
	        {
		        // The procedures use the error State to choose which exception to raise; any other
		        // State falls through to the general failure below.
		        switch( ex.State )
		        {
		            case SQLServer.ErrorCodes.ValidationError:
				        // The message must look like "parameterName:text". With no colon, index 1
				        // is out of range and throws IndexOutOfRangeException, and any extra
				        // colons cut the text short.
				        string[] exceptionMessage = ex.Errors[0].Message.Split(':');
				        throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty( exceptionMessage[0] ), exceptionMessage[1], ex );

		            case SQLServer.ErrorCodes.ConcurrencyViolationError:
				        // ex.Message is used here, so the user sees the whole server message
				        // without splitting.
				        throw new ConcurrencyViolationException( ex.Message, ex );
		        }
	        }
	        // Every path through this method throws, so callers never continue after calling it.
	        throw new RepositoryFailureException( ex );
	        }
		}
}
