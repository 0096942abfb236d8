/*
 * Exposes reads, searches, inserts, deletes and updates of suite inclusion/exclusion elements by
 * pairing each operation with its stored-procedure factory and handing both to the generic
 * Repository base. Every public method follows one shape: create the factory, call the base
 * operation, and on SqlException pass the exception and that factory to HandleSqlException.
 * HandleSqlException translates the error into a repository exception, using the factory as its
 * name mapper. Because HandleSqlException throws on every path, the empty results returned after
 * each catch block are never reached.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Bravenor.LIMS.DAL.DataAccess;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion

    public sealed class SuiteInclusionExclusionElementRepository : Repository<SuiteInclusionExclusionElement>
    {
        #region Constructors

        public SuiteInclusionExclusionElementRepository(string databaseName) :
            base(databaseName)
        {
        }

        #endregion

        #region Public Methods

        public List<SuiteInclusionExclusionElement> GetAllFromSuiteInclusionExclusionElement()
        {
            var selectionFactory = new GetAllFromSuiteInclusionExclusionElementSelectionFactory();
            try
            {
                var identity = new NullableIdentity();
                return this.Find(selectionFactory, new GetAllFromSuiteInclusionExclusionElementFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SuiteInclusionExclusionElement>();
        }

        public SuiteInclusionExclusionElement GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID(int SuiteInclusionExclusionElementIDField)
        {
            var selectionFactory = new GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementIDSelectionFactory();
            try
            {
                // FindOne is given the id itself as the identity, along with a selection factory
                // and a row factory specific to this lookup.
                return this.FindOne(selectionFactory, new GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementIDFactory(), SuiteInclusionExclusionElementIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new SuiteInclusionExclusionElement();
        }
        
        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementFromJobID(long jobIDField, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetSuiteInclusionExclusionElementFromJobIDSelectionFactory();
            try
            {
                // The optional transaction is passed through to Find; when the caller omits it, it
                // stays null.
                return this.Find(selectionFactory, new GetSuiteInclusionExclusionElementFromJobIDFactory(), jobIDField, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SuiteInclusionExclusionElement>();
        }
        
        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementSearch(int? suiteInclusionExclusionElementID, int? schemeID, long? jobID, string specType, string elementSymbol, string reportedName, long? flags, int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetSuiteInclusionExclusionElementSearchSelectionFactory();
            try
            {
                // The ten arguments are packed into one identity object, which the selection
                // factory turns into stored-procedure parameters; the row factory then reads each
                // result row into an entity, including a row-count column.
                var identity = new GetSuiteInclusionExclusionElementSearchIdentity(suiteInclusionExclusionElementID, schemeID, jobID, specType, elementSymbol, reportedName, flags, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetSuiteInclusionExclusionElementSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SuiteInclusionExclusionElement>();
        }
        
        public void Add(SuiteInclusionExclusionElement suiteInclusionExclusionElement, DbTransaction dbTransaction = null)
		{
			var factory = new SuiteInclusionExclusionElementInsertFactory();
			try
			{
				// The factory that builds the command is also the mapper used on error, so a
				// validation message naming "jobID" is reported against JobID.
				Add(factory, suiteInclusionExclusionElement, dbTransaction);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

        public void Remove(int SuiteInclusionExclusionElementID)
        {
            IDeleteFactory<int> factory = new SuiteInclusionExclusionElementDeleteFactory();
            try
            {
                Remove(factory, SuiteInclusionExclusionElementID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(SuiteInclusionExclusionElement suiteInclusionExclusionElement)
		{
			var factory = new SuiteInclusionExclusionElementUpdateFactory();
			try
			{
				// Unlike Add, Save offers no transaction parameter and passes null to the base
				// call.
				Save(factory, suiteInclusionExclusionElement, null);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
        
        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementFromManyJobID(string jobIDsField)
        {
            var selectionFactory = new GetSuiteInclusionExclusionElementFromManyJobIDSelectionFactory();
            try
            {
                // Uses the many-ids selection factory but the single-job row factory, so rows come
                // back shaped exactly as they do from GetSuiteInclusionExclusionElementFromJobID.
                return this.Find(selectionFactory, new GetSuiteInclusionExclusionElementFromJobIDFactory(), jobIDsField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SuiteInclusionExclusionElement>();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Every path ends in a throw: a user-raised error with the validation state becomes
        /// RepositoryValidationException, one with the concurrency state becomes
        /// ConcurrencyViolationException, and everything else, other states included, becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // When database triggers a validation exception, use this general form:
            // RAISERROR(<Db Parameter>:<Descriptive Message>, 16, 1);
            // 50000 is the error number of user raised errors
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // Validation error
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error's message is parsed; for "specType:Value required",
                        // s[0] is "specType", which maps to "SpecType", and s[1] is "Value
                        // required". The message needs a colon for s[1] to exist, and any text
                        // after a second colon is dropped.
                        string[] s = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(s[0]),
                                                                s[1],
                                                                ex);
                    // Duplicate key error
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The concurrency case keeps the full SQL message and does no parameter
                        // mapping.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached by non-user errors and by user errors whose state matches neither case
            // above.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
