/*
 * Gives callers the HistoricalDataStatistic data operations. Each operation pairs the command
 * factory for its stored procedure with the row factory that maps results, then delegates to the
 * inherited Find, FindOne, Add, Remove or Save. Every operation catches SqlException and passes it
 * to HandleSqlException with the factory it used, because that factory's name mapper turns a
 * parameter name in a raised error into a property name. Factories are created fresh on each call,
 * so no state is shared between calls.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Public implementations ------------------------------------------------

    /// <summary>
    /// Repository for HistoricalDataStatistic
    /// </summary>
    public sealed class HistoricalDataStatisticRepository : Repository<HistoricalDataStatistic>
    {
        /// <summary>
        /// Construct a repository for HistoricalDataStatistic using the supplied database name.
        /// </summary>
        /// <param name="databaseName">Name of database</param>
        public HistoricalDataStatisticRepository(string databaseName) : base(databaseName)
        {
        }

        #region Repository members
		/// <summary>
        /// Returns all items wrapped in a List container.
        /// </summary>
        public List<HistoricalDataStatistic> GetAllFromHistoricalDataStatistic()
        {
            // The selection factory is created before the try block so the catch clause can hand
            // it to HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromHistoricalDataStatisticSelectionFactory();
            try
            {
            				NullableIdentity identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromHistoricalDataStatisticFactory(), identity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so a SqlException always leaves this
                // method as one of the repository exception types.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<HistoricalDataStatistic>();	
        }
		/// <summary>
        /// Returns the desired item.
        /// </summary>
        public HistoricalDataStatistic GetHistoricalDataStatisticByHistoricalDataStatisticID(long HistoricalDataStatisticIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetHistoricalDataStatisticByHistoricalDataStatisticIDSelectionFactory();
            try
            {
            				
                // FindOne takes the key itself as its identity, with no wrapper object.
                return FindOne(selectionFactory, new GetHistoricalDataStatisticByHistoricalDataStatisticIDFactory(), HistoricalDataStatisticIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new HistoricalDataStatistic();
        }
		/// <summary>
        /// Returns all items wrapped in a List container.
        /// </summary>
        public List<HistoricalDataStatistic> GetHistoricalDataStatisticSearch(long? historicalDataID, string jobName, string sampleName, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetHistoricalDataStatisticSearchIdentity> selectionFactory = new GetHistoricalDataStatisticSearchSelectionFactory();
            try
            {
            				// All seven search arguments are packed into one identity, so the
            				// single-identity Find can carry them to the selection factory.
            				GetHistoricalDataStatisticSearchIdentity identity = new GetHistoricalDataStatisticSearchIdentity(historicalDataID, jobName, sampleName, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetHistoricalDataStatisticSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<HistoricalDataStatistic>();	
        }
		
        /// <summary>
        /// Records a new entry.
        /// </summary>
        /// <param name="historicalDataStatistic">HistoricalDataStatistic object</param>
        public void Add(HistoricalDataStatistic historicalDataStatistic)
        {
            HistoricalDataStatisticInsertFactory insertFactory = new HistoricalDataStatisticInsertFactory();
            try
            {
                // Calls the inherited Add overload with the insert factory, whose SetNewID is
                // where the new key is written into the passed entity.
                Add(insertFactory, historicalDataStatistic);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
		/// <summary>
        /// Deletes a single entry.
        /// </summary>
        /// <param name="HistoricalDataStatisticID">HistoricalDataStatisticID field to be used to select the correct item to delete</param>
        public void Remove(long HistoricalDataStatisticID)
        {
            IDeleteFactory<long> deleteFactory = new HistoricalDataStatisticDeleteFactory();
            try
            {
                Remove(deleteFactory, HistoricalDataStatisticID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
		/// <summary>
        /// Updates a single entry.
        /// </summary>
        /// <param name="historicalDataStatistic">HistoricalDataStatistic object</param>
        public void Save(HistoricalDataStatistic historicalDataStatistic)
        {        
            HistoricalDataStatisticUpdateFactory updateFactory = new HistoricalDataStatisticUpdateFactory();
            try
            {
	        Save(updateFactory, historicalDataStatistic);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
		/// <summary>
        /// ProcessManyHistoricalDataStatisticXML.
        /// </summary>
        /// <param name="itemXML">itemXML</param>
        public List<HistoricalDataStatistic> ProcessManyHistoricalDataStatisticXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyHistoricalDataStatisticXMLSelectionFactory();
            try
            {
                        
                // The XML text itself is the identity. Rows come back through
                // ProcessManyHistoricalDataStatisticXMLFactory, which also reads ActionRequired.
                return Find(selectionFactory, new ProcessManyHistoricalDataStatisticXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<HistoricalDataStatistic>();
        }		
        /// <summary>
        /// Analyses a SqlException to identify a recognized exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected further. Any other error number, and a
            // user-raised error whose state matches neither case, falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // Validation exception
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is read as a parameter name, a colon, then
                        // text. For example, "jobName:Required" splits into jobName and Required,
                        // and the mapper turns jobName into JobName, giving a validation exception
                        // on JobName with text Required. Anything after a second colon is dropped
                        // from the text. A name the mapper does not know throws ArgumentException
                        // in place of the validation exception.
                        string[] errorDetails = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
                    // Concurrency violation exception
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency errors keep the SQL message and carry the original exception
                        // as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        break;
                }
            }
            throw new RepositoryFailureException(ex); // Non-specific problem with data/database
        }
        #endregion
    }
}
