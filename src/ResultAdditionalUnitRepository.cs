/*
 * Gives callers typed operations for ResultAdditionalUnit records on top of the inherited generic
 * repository. Each public method creates a factory that builds the stored-procedure command and
 * hands it to an inherited Find, FindOne, Add, Remove or Save overload. If a SqlException escapes,
 * the exception and that same factory go to HandleSqlException, which uses the factory's name
 * mapping so procedure validation errors come back naming an entity property. Only SqlException is
 * caught; any other exception passes through unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ResultAdditionalUnit Repository

	/// <summary>
	/// Represents a repository for <b>ResultAdditionalUnit</b> business entities.
	/// </summary>
	public sealed class ResultAdditionalUnitRepository : Repository<ResultAdditionalUnit>
	{
        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ResultAdditionalUnitRepository"/> class using the specified database name.
		/// </summary>
		/// <param name="databaseName">The name of the database to persist business entities into or retrieve from.</param>
		public ResultAdditionalUnitRepository(string databaseName)
			: base(databaseName)
		{
		}

        #endregion

        #region ResultAdditionalUnit selection methods

        public List<ResultAdditionalUnit> GetAllFromResultAdditionalUnit()
        {
            // The factory is created outside the try so the catch block can still reach it and
            // pass it to HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromResultAdditionalUnitSelectionFactory();
            try
{
                // An empty NullableIdentity serves as the selection argument; no filter values are
                // set on it here.
                var identity = new NullableIdentity();

                return Find(selectionFactory, new GetAllFromResultAdditionalUnitFactory(),
                    identity);
        }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException throws on every path, so this return is never reached; it exists
            // only because the compiler cannot tell that the call never returns normally.
            return new List<ResultAdditionalUnit>();
    }

        public ResultAdditionalUnit GetResultAdditionalUnitByResultAdditionalUnitID(long ResultAdditionalUnitIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetResultAdditionalUnitByResultAdditionalUnitIDSelectionFactory();
            try
            {

                return FindOne(selectionFactory, new GetResultAdditionalUnitByResultAdditionalUnitIDFactory(), ResultAdditionalUnitIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // As in the list methods, this fallback is unreachable because HandleSqlException
            // always throws.
            return new ResultAdditionalUnit();
        }

        public List<ResultAdditionalUnit> GetResultAdditionalUnitSearch(
            long? resultAdditionalUnitID,
            long? resultID,
            decimal? entry,
            string formatedEntry,
            int? unitID,
            string displayFormat,
            string minDL,
            string minDLDisplay,
            string maxDL,
            string maxDLDisplay,
            int? flags,
            bool? active,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            ISelectionFactory<GetResultAdditionalUnitSearchIdentity> selectionFactory = new GetResultAdditionalUnitSearchSelectionFactory();
            try
            {
                // All fifteen arguments, nulls included, are bundled into one identity;
                // GetResultAdditionalUnitSearchSelectionFactory then sends each as an input
                // parameter of GetResultAdditionalUnitSearch, with currentPage, pageSize and
                // sortBy passed alongside the filters.
                var identity = new GetResultAdditionalUnitSearchIdentity(
                    resultAdditionalUnitID,
                    resultID,
                    entry,
                    formatedEntry,
                    unitID,
                    displayFormat,
                    minDL,
                    minDLDisplay,
                    maxDL,
                    maxDLDisplay,
                    flags,
                    active,
                    currentPage,
                    pageSize,
                    sortBy);
                return Find(selectionFactory, new GetResultAdditionalUnitSearchFactory(),
                    identity);
      }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ResultAdditionalUnit>();
        }
    #endregion

        #region ResultAdditionalUnit insertion method

        public void Add(ResultAdditionalUnit resultAdditionalUnit)
        {
					ResultAdditionalUnitInsertFactory insertFactory = new ResultAdditionalUnitInsertFactory();
					try
					{
                        // The insert factory serves both as the command builder here and, on
                        // failure, as the name mapper, so a validation error on a parameter such
                        // as minDL is reported against the property MinDL.
                        Add(insertFactory, resultAdditionalUnit);
                    }
					catch (SqlException ex)
					{
                HandleSqlException(ex, insertFactory);
            }

        }



        #endregion



        #region ResultAdditionalUnit Deletion method

        public void Remove(long ResultAdditionalUnitID)
        {
					IDeleteFactory<long> deleteFactory = new ResultAdditionalUnitDeleteFactory();
					try
					{
                        // The delete factory maps only ResultAdditionalUnitID, so a validation
                        // error naming any other parameter makes its mapper throw
                        // ArgumentException instead.
                        Remove(deleteFactory, ResultAdditionalUnitID);
                    }
					catch (SqlException ex)
					{
                HandleSqlException(ex, deleteFactory);
            }
		}

        #endregion

        #region ResultAdditionalUnit update method

        public void Save(ResultAdditionalUnit resultAdditionalUnit)
        {
            ResultAdditionalUnitUpdateFactory updateFactory = new ResultAdditionalUnitUpdateFactory();
					try
					{
                // The update factory's command carries every entity column except ActionRequired;
                // a concurrency state raised by the procedure surfaces here as
                // ConcurrencyViolationException.
                Save(updateFactory, resultAdditionalUnit);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        #endregion

        #region ResultAdditionalUnit custom selection methods
        public List<ResultAdditionalUnit> ProcessManyResultAdditionalUnitXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyResultAdditionalUnitXMLSelectionFactory();
            try
{

                // The XML string goes to the procedure as its single XML parameter, and each
                // returned row is built by ProcessManyResultAdditionalUnitXMLFactory, which also
                // reads ActionRequired.
                return Find(selectionFactory, new ProcessManyResultAdditionalUnitXMLFactory(), itemXML);
        }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ResultAdditionalUnit>();
    }
        public List<ResultAdditionalUnit> GetManyResultAdditionalUnitsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The identity carries the XML field list, the search field, the procedure name
                // GetManyResultAdditionalUnitByField and extraParameter, which is an empty string
                // when the caller omits it.
                var identity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyResultAdditionalUnitByField", extraParameter);
                return Find(selectionFactory, new GetResultAdditionalUnitSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
    }
            return new List<ResultAdditionalUnit>();
        }
    #endregion

        #region Exception handling

        /// <summary>
        /// Validates the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="mapper">The mapper.</param>
        /// <exception cref="RepositoryValidationException">Thrown when exception is caused by entity validation logic on the back-end.</exception>
        /// <exception cref="ConcurrencyViolationException">Thrown when exception is caused by the optimistic concurrency logic on the back-end.</exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further; any other error number goes straight
            // to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error's message is used, expected as name:text. For
                        // example, minDL:value required splits into minDL and value required, and
                        // minDL maps to MinDL. Every colon splits, so text after a second colon is
                        // dropped, and a name the mapper does not know makes the mapper throw
                        // ArgumentException.
                        string message = ex.Errors[0].Message;
                        string[] tokens = message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for other error numbers and for user-raised errors whose State matches
            // neither case, so every path through this method throws.
            throw new RepositoryFailureException(ex);
        }

		#endregion
    }

	#endregion
}
