using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Xml.Serialization;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository for rule items; every public method turns a SqlException into one of the
	/// repository exception types through HandleSqlException.
	/// </summary>
	public sealed class SQCActionRuleItemRepository : Repository<SQCActionRuleItem>
	{
		/// <summary>
		/// Provide ability to decorate a database to data entity factory to the Repository.
		/// </summary>
		/// <remarks>
		/// Each repository is associated with a specific database. This constructor must be 
		/// called with the name of a valid database contained in the configuration file.
		/// </remarks>
        /// <param name="databaseName">
        /// The name of one of the databases contained in the .config file to set as the data access context
        /// </param>
		public SQCActionRuleItemRepository(string databaseName)
			: base(databaseName)
		{
		}

		/// <summary>
		/// Gets all SQCActionRuleItem records.
		/// </summary>
		/// <returns></returns>
		public List<SQCActionRuleItem> GetAllFromSQCActionRuleItem()
		{
			// Created outside the try block so the catch can hand it to HandleSqlException as the
			// name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCActionRuleItemSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromSQCActionRuleItemFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so the return after this block runs only when
				// Find returns normally.
				HandleSqlException(ex, selectionFactory);
			}	
			// Only reached if the handler returns, which it never does; the compiler still
			// requires a return on every path.
			return new List<SQCActionRuleItem>();
		}
					
				/// <summary>
                /// Calls the action rule item repository to gets a single SQCActionRuleItem given a supplied SQCActionRuleItemID.
                /// </summary>
                /// <param name="SQCActionRuleItemIDField">
                /// A integer value to match the SQCActionRuleItemID field.
                /// </param>
                /// <returns>
                /// Returns a single SQCActionRuleItem object for the supplied SQCActionRuleItemID or null.
                /// </returns>
                public SQCActionRuleItem GetSQCActionRuleItemBySQCActionRuleItemID(System.Int32 SQCActionRuleItemIDField)
                {
                    // Declared before the try so the same factory maps parameter names when an
                    // error is handled.
                    ISelectionFactory<System.Int32> selectionFactory = new GetSQCActionRuleItemBySQCActionRuleItemIDSelectionFactory();        
                    try
                    {
                        // Returns whatever FindOne yields for a missing row, which per the summary
                        // is null.
                        return FindOne(selectionFactory, new GetSQCActionRuleItemBySQCActionRuleItemIDFactory(), SQCActionRuleItemIDField);
                    }
                    catch (SqlException ex)
                    {
						HandleSqlException(ex, selectionFactory);
                    }
                    // Never reached in practice because HandleSqlException always throws; it is
                    // kept so every code path returns a value.
                    return new SQCActionRuleItem();
        
                }
				
		/// <summary>
        /// Calls a custom selection factory to gets a list of SQCActionRuleItem records
        /// given a series of SQCActionRuleItem properties.
        /// </summary>
        /// <param name="sQCActionRuleItemID">A Int32 object for optional field SQCActionRuleItemID.</param>
		/// <param name="sQCActionRuleID">A Int32 object for optional field SQCActionRuleID.</param>
		/// <param name="dataPointTypeID">A Int32 object for optional field DataPointTypeID.</param>
		/// <param name="sQCActionID">A Int32 object for optional field SQCActionID.</param>
		/// <param name="expression">A String object for optional field Expression.</param>
		/// <param name="sequence">A Int32 object for optional field Sequence.</param>
		/// <param name="active">A Boolean object for optional field Active.</param>
		/// <param name="flags">A Int32 object for optional field Flags.</param>
		/// <param name="currentPage">Current Page.</param>
		/// <param name="pageSize">Page Size.</param>
		/// <param name="sortBy">Sort By field.</param>
        /// <returns>
        /// A List of SQCActionRuleItem entity objects.
        /// </returns>
        public List<SQCActionRuleItem> GetSQCActionRuleItemSearch(System.Int32? sQCActionRuleItemID, System.Int32? sQCActionRuleID, System.Int32? dataPointTypeID, System.Int32? sQCActionID, System.String expression, System.Int32? sequence, System.Boolean? active, System.Int32? flags, System.Int32? currentPage, System.Int32? pageSize, System.String sortBy)
        {
            ISelectionFactory<GetSQCActionRuleItemSearchIdentity> selectionFactory = new GetSQCActionRuleItemSearchSelectionFactory();
            try
            {
                // Null arguments are passed through unchanged; how the procedure treats a null
                // filter, page or sort is decided on the database side.
                GetSQCActionRuleItemSearchIdentity domainObject = new GetSQCActionRuleItemSearchIdentity(sQCActionRuleItemID, sQCActionRuleID, dataPointTypeID, sQCActionID, expression, sequence, active, flags, currentPage, pageSize, sortBy);
                return Find<GetSQCActionRuleItemSearchIdentity>(selectionFactory, new GetSQCActionRuleItemSearchFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SQCActionRuleItem>();
        }
		
		/// <summary>
        /// Inserts single SQCActionRuleItem into the database.
        /// </summary>
        /// <param name="sQCActionRuleItem">SQCActionRuleItem object.</param>
        public void Add(SQCActionRuleItem sQCActionRuleItem)
        {
            SQCActionRuleItemInsertFactory insertFactory = new SQCActionRuleItemInsertFactory();
            try
            {
                // On success the base Add is expected to call SetNewID, which copies the new
                // identity onto the passed entity.
                Add(insertFactory, sQCActionRuleItem);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
		
		/// <summary>
        /// Deletes single SQCActionRuleItem object from the database given its SQCActionRuleItem ID.
        /// </summary>
        /// <param name="SQCActionRuleItemID">System.Int32 parameter that SQCActionRuleItemID must equal to.</param>
        public void Remove(System.Int32 SQCActionRuleItemID)
        {
            // Typed through the interface, so HandleSqlException can use it only if the delete
            // factory also implements the name mapper.
            IDeleteFactory<System.Int32> deleteFactory = new SQCActionRuleItemDeleteFactory();
            try
            {
                Remove(deleteFactory, SQCActionRuleItemID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);    
            }
        }
		
		/// <summary>
        /// Updates single SQCActionRuleItem in the database.
        /// </summary>
        /// <param name="sQCActionRuleItem">SQCActionRuleItem object.</param>
        public void Save(SQCActionRuleItem sQCActionRuleItem)
        {
            SQCActionRuleItemUpdateFactory updateFactory = new SQCActionRuleItemUpdateFactory();
            try
            {
                 // Concurrency conflicts raised by the update procedure come back as state 2 and
                 // become ConcurrencyViolationException.
                 Save(updateFactory, sQCActionRuleItem);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
		
		/// <summary>
        /// Process Many SQCActionRuleItems in one database hit.
        /// </summary>
        /// <param name="itemXML">string itemXML containing all SQC Action Rule Items to be saved.</param>
        /// <returns>
        /// a List of SQCActionRuleItem entity objects with relevant errors.
        /// </returns>
        public List<SQCActionRuleItem> ProcessManySQCActionRuleItemXML(string itemXML)
        {
			ISelectionFactory<string> selectionFactory = new ProcessManySQCActionRuleItemXMLSelectionFactory();
            try
            {
                // The whole batch goes to the database as one XML string, and the rows returned
                // are the affected items with their errors.
                return Find<string>(selectionFactory, new ProcessManySQCActionRuleItemXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SQCActionRuleItem>();
        }
    /// <summary>
    /// Translates a SQL error into a repository exception and always throws, so callers never fall
    /// through silently.
    /// </summary>
    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the number SQL Server gives errors raised with a custom message; any other
            // number is treated as a general failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
            {
                // The state chooses the kind of error: 1 for a field validation failure and 2 for
                // a concurrency violation; any other state falls through to a general failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // Expects a message of the form "parameter:text", for example
                            // "sequence:must be positive", which maps to property Sequence with
                            // that text. A message with no colon makes strArray1[1] throw
                            // IndexOutOfRangeException, and text after a second colon is dropped.
                            string[] strArray1 = ex.Errors[0].Message.Split(new char[] { ':' });
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strArray1[0]), strArray1[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }
            // Reached for every error not matched above, including number 50000 with any state
            // other than 1 or 2.
            throw new RepositoryFailureException(ex);
        }
    }
}
