/*
 * Exposes StatisticalAnalysis retrieval and persistence by pairing each operation with a command
 * factory and, for reads, a row factory. It then hands the work to the inherited Repository
 * methods Find, FindOne, Add, Remove and Save. Every public method catches SqlException and passes
 * it to HandleSqlException together with the factory that built the command. That lets validation
 * errors name an entity property rather than a stored-procedure parameter. HandleSqlException
 * throws on every path, so a SQL failure always reaches the caller as a repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The StatisticalAnalysis Repository
    /// </summary>
    public sealed class StatisticalAnalysisRepository : Repository<StatisticalAnalysis>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="StatisticalAnalysisRepository"/> class.
		/// </summary>
		/// <param name="databaseName">The database name.</param>
		public StatisticalAnalysisRepository(string databaseName) : base(databaseName)
		{
			// Do nothing.
		}

		#region Application-Specified Retrieval Methods
        
		/// <summary>
		/// Gets all StatisticalAnalysis objects.
		/// </summary>
		/// <returns>A list of all StatisticalAnalysis objects.</returns>
        public List<StatisticalAnalysis> GetAllFromStatisticalAnalysis()
        {
			// The selection factory is declared outside the try block so the catch block can pass
			// it to HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory =
	            new GetAllFromStatisticalAnalysisSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find<NullableIdentity>(
                    selectionFactory,
                    new GetAllFromStatisticalAnalysisFactory(),
                    identity,
                    null);
            }
            catch (SqlException ex)
            {
				// HandleSqlException throws on every path, so control never continues past the
				// catch block from here.
				HandleSqlException(ex, selectionFactory);
            }
            // The language requires a return value on this path, even though the throwing catch
            // block means callers get an exception rather than this empty list.
            return new List<StatisticalAnalysis>();
        }

		#endregion

        #region Custom Select Methods

		/// <summary>
		/// Gets the StatisticalAnalysis based on the specified StatisticalAnalysis ID.
		/// </summary>
		/// <param name="StatisticalAnalysisIDField">StatisticalAnalysisID.</param>
		/// <returns>A StatisticalAnalysis matching the specified StatisticalAnalysis ID.</returns>
        public StatisticalAnalysis GetStatisticalAnalysisByStatisticalAnalysisID(long StatisticalAnalysisIDField)
        {
			ISelectionFactory<long> selectionFactory =
	            new GetStatisticalAnalysisByStatisticalAnalysisIDSelectionFactory();
            try
            {
                // FindOne asks for a single entity by its key, built by the selection and row
                // factories for the by-ID lookup.
                return FindOne<long>(
                    selectionFactory,
                    new GetStatisticalAnalysisByStatisticalAnalysisIDFactory(),
                    StatisticalAnalysisIDField,
                    null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, selectionFactory);
            }
            return new StatisticalAnalysis();
        }



        /// <summary>
        /// Retrieves a list of StatisticalAnalysis objects based on the given search criteria and pagination and sort information
        /// </summary>
        /// <returns>A List of StatisticalAnalysis objects</returns>
        public List<StatisticalAnalysis> GetStatisticalAnalysisSearch(
            Nullable<long> statisticalAnalysisID,
            Nullable<long> chartSetID,
            Nullable<long> chartDataID,
            string description,
            Nullable<int> statusID,
            Nullable<int> locationID,
            Nullable<short> divisionID,
            Nullable<bool> active,
            Nullable<int> flags,
            Nullable<int> currentPage,
            Nullable<int> pageSize,
            string sortBy)
        {
			ISelectionFactory<GetStatisticalAnalysisSearchIdentity> selectionFactory =
	            new GetStatisticalAnalysisSearchSelectionFactory();
            try{
                // All search criteria, including paging and sort order, are packed into one
                // identity object. That object is the single argument the selection factory
                // receives.
                GetStatisticalAnalysisSearchIdentity identity = new GetStatisticalAnalysisSearchIdentity(
                    statisticalAnalysisID,
                    chartSetID,
                    chartDataID,
                    description,
                    statusID,
                    locationID,
                    divisionID,
                    active,
                    flags,
                    currentPage,
                    pageSize,
                    sortBy);

                return Find<GetStatisticalAnalysisSearchIdentity>(
                    selectionFactory,
                    new GetStatisticalAnalysisSearchFactory(),
                    identity,
                    null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, selectionFactory);
            }
            return new List<StatisticalAnalysis>();

        }


        
        #endregion Custom Select Methods

		#region Persistence Methods

		/// <summary>
		/// Adds the specified <see cref="StatisticalAnalysis"/>.
		/// </summary>
		/// <param name="statisticalAnalysis">The StatisticalAnalysis.</param>
        public void Add(StatisticalAnalysis statisticalAnalysis)
        {
			// The concrete insert factory type is kept, rather than an interface, so the same
			// instance serves both as the insert factory and as the name mapper.
			StatisticalAnalysisInsertFactory insertFactory = new StatisticalAnalysisInsertFactory();
            try
            {
                // This is the inherited Add, which takes the factory, the entity and a third
                // argument passed as null. The entity's ID is expected to be set through the
                // factory's SetNewID.
                Add(insertFactory, statisticalAnalysis, null);
            }
            catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
            }
        }

		/// <summary>
		/// Removes the specified StatisticalAnalysis.
		/// </summary>
		/// <param name="StatisticalAnalysisID">The StatisticalAnalysis identifier.</param>
        public void Remove(long StatisticalAnalysisID)
		{
			// The delete factory maps only the StatisticalAnalysisID parameter, so a validation
			// error naming any other parameter ends in an ArgumentException from the mapper.
			IDeleteFactory<long> deleteFactory = new StatisticalAnalysisDeleteFactory();
           try
            {
                Remove<long>(deleteFactory, StatisticalAnalysisID, null);
            }
            catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
            }
		}

        /// <summary>
        /// Saves the specified StatisticalAnalysis.
        /// </summary>
        /// <param name="statisticalAnalysis">The StatisticalAnalysis.</param>
	    public void Save(StatisticalAnalysis statisticalAnalysis)
        {
            // The update factory acts as the mapper if saving fails. Its parameter names decide
            // which property a validation error is reported against.
            StatisticalAnalysisUpdateFactory updateFactory = new StatisticalAnalysisUpdateFactory();
            try
            {
                Save(updateFactory, statisticalAnalysis, null);
            }
            catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
            }
        }
		#endregion

		#region ProcessMany Methods
        /// <summary>
        /// Sends a string of XML to the ProcessManyStatisticalAnalysisXML procedure and builds a
        /// StatisticalAnalysis from each row it returns, using
        /// ProcessManyStatisticalAnalysisXMLFactory.
        /// </summary>
        public List<StatisticalAnalysis> ProcessManyStatisticalAnalysisXML(string itemXML)
        {
			ISelectionFactory<string> selectionFactory =
	            new ProcessManyStatisticalAnalysisXMLSelectionFactory();
            try
            {
                return Find<string>(
                    selectionFactory,
                    new ProcessManyStatisticalAnalysisXMLFactory(),
                    itemXML,
                    null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, selectionFactory);
            }
            return new List<StatisticalAnalysis>();
        }
		#endregion

		#region Private Methods

		/// <summary>
		/// Converts a SqlException into a repository exception and never returns normally. The
		/// mapper must be the factory that built the failing command, so parameter names in error
		/// messages resolve correctly.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only errors carrying the user-raised error number are examined further. Every other
			// SQL error falls through to RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				// The error's State value tells a validation failure from a concurrency conflict.
				// Any other state is treated as a general failure.
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error's message is split on ':'. The first part is taken as
						// the parameter name and the second as the message text, so for a message
						// of "mean:must be positive", the property "Mean" is reported with the
						// text "must be positive".
						string[] messageParts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(
							mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]),
							messageParts[1],
							ex);
					// A concurrency conflict keeps the original message and wraps the SqlException
					// as the inner exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
					default:
						break;
				}
			}

            // Reached for non-user errors and for user errors with an unrecognised state. The
            // SqlException is wrapped whole.
            throw new RepositoryFailureException(ex);
		}

		#endregion
	}
}
