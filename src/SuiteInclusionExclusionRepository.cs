/*
 * Exposes SuiteInclusionExclusion reads, writes and batch operations on top of the generic
 * Repository base. Every public method follows the same pattern: it creates the matching factory
 * and calls the base Find, FindOne, Add, Remove or Save with it. Any SqlException goes to
 * HandleSqlException, together with that factory as the name mapper. HandleSqlException throws on
 * every path, so a caught SQL error always surfaces as a repository exception, and the fallback
 * returns after the catch blocks never run.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository class for SuiteInclusionExclusion business entities
	/// </summary>
	public sealed class SuiteInclusionExclusionRepository : Repository<SuiteInclusionExclusion>
	{
		/// <summary>
		/// The database name is passed straight to the base constructor.
		/// </summary>
		public SuiteInclusionExclusionRepository(String databaseName)
			: base(databaseName)
		{
		}

		#region Custom Finders

		#region GetAllFromSuiteInclusionExclusion
		public List<SuiteInclusionExclusion> GetAllFromSuiteInclusionExclusion()
		{
			// The factory is declared outside the try block so the catch block can pass it to
			// HandleSqlException as the mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSuiteInclusionExclusionSelectionFactory();
			try
			{
				// An empty NullableIdentity serves as the key because this selection takes no
				// arguments.
				NullableIdentity addressIDFieldIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromSuiteInclusionExclusionFactory(), addressIDFieldIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// This line is never reached, because HandleSqlException always throws; C# still
			// requires a return value on this path.
			return new List<SuiteInclusionExclusion>();
		}
		#endregion

        #region GetSuiteInclusionExclusionBySuiteInclusionExclusionID
        public SuiteInclusionExclusion GetSuiteInclusionExclusionBySuiteInclusionExclusionID(System.Int32 SuiteInclusionExclusionIDField)
        {
            ISelectionFactory<System.Int32> selectionFactory = new GetSuiteInclusionExclusionBySuiteInclusionExclusionIDSelectionFactory();
            try  
            {
                // The base FindOne maps the result with the matching factory; what it returns when
                // no row matches is up to the base class.
                return FindOne(selectionFactory,
                    new GetSuiteInclusionExclusionBySuiteInclusionExclusionIDFactory(),
                    SuiteInclusionExclusionIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new SuiteInclusionExclusion();
        }

		#endregion
		/// <summary>
		/// Method to DeleteAndInsertSuite
		/// </summary>
		/// <param name="suiteInclusionExclusionIDs"></param>
		/// <param name="suiteInclusionExclusionListInsert"></param>
		/// <returns></returns>
		public List<SuiteInclusionExclusion> DeleteAndInsertSuite(String suiteInclusionExclusionIDs, String suiteInclusionExclusionListInsert)
		{
			ISelectionFactory<DeleteAndInsertSuiteSelectionIdentity> selectionFactory = new DeleteAndInsertSuiteSelectionFactory();
			try
			{
				// Both strings are forwarded unparsed into the selection identity; this method
				// does not check their content.
				DeleteAndInsertSuiteSelectionIdentity domainObject = new DeleteAndInsertSuiteSelectionIdentity(suiteInclusionExclusionIDs, suiteInclusionExclusionListInsert);
				return Find(selectionFactory, new DeleteAndInsertSuiteFactory(), domainObject);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SuiteInclusionExclusion>();
		}
		/// <summary>
		/// Method to GetSuiteInclusionExclusionSearch
		/// </summary>
		/// <param name="suiteInclusionExclusionID"></param>
		/// <param name="preFormedHeaderID"></param>
		/// <param name="belongsTo"></param>
		/// <param name="suiteID"></param>
		/// <param name="specType"></param>
		/// <param name="isInclusion"></param>
		/// <param name="jobID"></param>
		/// <param name="invoiceGroupID"></param>
		/// <param name="invoiceBasis"></param>
		/// <param name="reportingUnitID"></param>
		/// <param name="trials"></param>
		/// <param name="elementName"></param>
		/// <param name="preFormedHeaderName"></param>
		/// <param name="currentPage"></param>
		/// <param name="pageSize"></param>
		/// <param name="sortBy"></param>
		/// <returns></returns>
		public List<SuiteInclusionExclusion> GetSuiteInclusionExclusionSearch(Int32? suiteInclusionExclusionID, Int32? preFormedHeaderID, String belongsTo, Int32? suiteID, String specType, Boolean? isInclusion, Int64? jobID, Int32? invoiceGroupID, String invoiceBasis, Int32? reportingUnitID, Int16? trials, String elementName, String preFormedHeaderName, Int32? currentPage, Int32? pageSize, String sortBy, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<GetSuiteInclusionExclusionSearchIdentity> selectionFactory = new GetSuiteInclusionExclusionSearchSelectionFactory();
			try
			{
				// All sixteen filters, including any nulls, go into one identity object. The
				// optional transaction lets the search run inside the caller's transaction.
				GetSuiteInclusionExclusionSearchIdentity domainObject = new GetSuiteInclusionExclusionSearchIdentity(suiteInclusionExclusionID, preFormedHeaderID, belongsTo, suiteID, specType, isInclusion, jobID, invoiceGroupID, invoiceBasis, reportingUnitID, trials, elementName, preFormedHeaderName, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetSuiteInclusionExclusionSearchFactory(), domainObject, dbTransaction);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SuiteInclusionExclusion>();
		}
		#endregion Custom Finders

        #region Updater Methods

        public void Add(SuiteInclusionExclusion suiteInclusionExclusion, DbTransaction dbTransaction = null)
        {
            SuiteInclusionExclusionInsertFactory insertFactory = new SuiteInclusionExclusionInsertFactory();
            try
            {
                // A non-null transaction lets the insert join the caller's transaction; with null,
                // the base Add runs without one.
                Add(insertFactory, suiteInclusionExclusion, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Unlike Add and Save, Remove takes no transaction, so a delete made through this method
        /// cannot join the caller's transaction.
        /// </summary>
        public void Remove(int SuiteInclusionExclusionID)
        {
            IDeleteFactory<int> deleteFactory = new SuiteInclusionExclusionDeleteFactory();
            try
            {
                Remove(deleteFactory, SuiteInclusionExclusionID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(SuiteInclusionExclusion suiteInclusionExclusion, DbTransaction dbTransaction = null)
        {
            SuiteInclusionExclusionUpdateFactory updateFactory = new SuiteInclusionExclusionUpdateFactory();
            try
            {
                Save(updateFactory, suiteInclusionExclusion, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
		#endregion

		#region Custom Methods


		#region ProcessManySuiteInclusionExclusionXML
		/// <summary>
		///  Processes the many suite inclusion exclusionXML.
		/// </summary>
		/// <param name="itemXML">The item XML.</param>
		/// <param name="dbTransaction">The DB transaction.</param>
		/// <returns></returns>
		public List<SuiteInclusionExclusion> ProcessManySuiteInclusionExclusionXML(String itemXML, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<String> selectionFactory = new ProcessManySuiteInclusionExclusionXMLSelectionFactory();
			try
			{
				// The XML string is both the selection argument and, through the selection
				// factory, the procedure's only parameter. The XML row factory reads the returned
				// rows.
				return Find(selectionFactory, new ProcessManySuiteInclusionExclusionXMLFactory(), itemXML, dbTransaction);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SuiteInclusionExclusion>();
		}
		#endregion ProcessManySuiteInclusionExclusionXML
		#endregion Custom Methods

		/// <summary>
		/// Translates a SqlException into a repository exception and never returns normally.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are examined further; any other error number goes straight
			// to RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				// The error State picks the case. A user-raised error with any other State drops
				// out of the switch to the general failure below.
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Only the first error is used, and its message must have the form
						// 'parameter:text'. For 'belongsTo:Value required' with the insert
						// factory, the result is the property 'BelongsTo' and the text 'Value
						// required'. Text after a second colon is dropped, and a message with no
						// colon makes index 1 throw IndexOutOfRangeException.
						var parameterDetails = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameterDetails[0]), parameterDetails[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// Passes on the SqlException's own message; concurrency conflicts get no
						// parameter mapping.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
