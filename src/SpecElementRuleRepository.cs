/*
 * Exposes SpecElementRule reads and writes to the rest of the program. Each method pairs a
 * command-building factory with a row factory for reads, and hands them to the base Repository's
 * Find, FindOne, Add, Remove or Save. Each public method catches only SqlException and passes it,
 * with the factory in use, to HandleSqlException, which rethrows it as a repository exception.
 * Because the factory doubles as the name mapper, validation errors are reported in terms of that
 * call's own parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

 namespace BraveNor.LIMS.DAL.DataAccess
{
 	 public sealed class SpecElementRuleRepository : Repository<SpecElementRule>
	 {
		 #region Constructors

		 public SpecElementRuleRepository(string databaseName)
			: base(databaseName)
		 {

		 }
		 #endregion

		#region GetAllFromSpecElementRule
		public List<SpecElementRule> GetAllFromSpecElementRule()
		{
             ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSpecElementRuleSelectionFactory();
			 try
			 {
                NullableIdentity identity = new NullableIdentity();

                return Find(selectionFactory, new GetAllFromSpecElementRuleFactory(), identity);
			 }
			 catch (SqlException ex)
			 {
				 HandleSqlException(ex, selectionFactory);
			 }
             return new List<SpecElementRule>();
		}
		#endregion


        #region GetSpecElementRuleBySpecElementRuleID

        /// <summary>
        /// Uses FindOne with the single-ID factories. That mapper knows only the PascalCase name
        /// SpecElementRuleID, so a validation error naming the ID in any other casing ends as an
        /// ArgumentException.
        /// </summary>
        public SpecElementRule GetSpecElementRuleBySpecElementRuleID(int SpecElementRuleIDField)
        {
             ISelectionFactory<int> selectionFactory = new GetSpecElementRuleBySpecElementRuleIDSelectionFactory();
			 try
			 {
                return FindOne(selectionFactory, new GetSpecElementRuleBySpecElementRuleIDFactory(), SpecElementRuleIDField);
			 }
			 catch (SqlException ex)
			 {
				 HandleSqlException(ex, selectionFactory);
			 }
			 return new SpecElementRule();
		}

		#endregion

		#region GetSpecElementRuleSearch
		public List<SpecElementRule> GetSpecElementRuleSearch(
			Nullable<int> specElementRuleID, 
			Nullable<int> specGroupRuleID, 
			Nullable<int> specID, 
			Nullable<int> specElementID, 
			Nullable<short> displayOrder, 
			Nullable<bool> updateCondition, 
			Nullable<bool> updateComment, 
			Nullable<int> currentPage, 
			Nullable<int> pageSize, 
			string sortBy)
		{
             ISelectionFactory<GetSpecElementRuleSearchIdentity> selectionFactory = new GetSpecElementRuleSearchSelectionFactory();
			 try
			 {
                 // The ten arguments are wrapped in one identity because the selection factory
                 // takes a single value. Their order here must match the identity constructor's
                 // parameter order, since several share a type and a swap would still compile.
                 GetSpecElementRuleSearchIdentity identity = new GetSpecElementRuleSearchIdentity(
					specElementRuleID, specGroupRuleID, specID, specElementID, displayOrder, updateCondition, updateComment, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSpecElementRuleSearchFactory(), identity);
			 }
			 catch (SqlException ex)
			 {
				 HandleSqlException(ex, selectionFactory);
			 }
             return new List<SpecElementRule>();
		}
		#endregion

        #region GetManySpecElementRuleByIDs
        public List<SpecElementRule> GetManySpecElementRuleByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The shared GetManyByIDS identity gets strXMLID, strFieldName, the literal
                // "GetManySpecElementRuleByIDs" and an empty last argument. The rows are read by
                // GetManySpecElementRuleByIDsFactory.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySpecElementRuleByIDs", "");
                return Find(selectionFactory, new GetManySpecElementRuleByIDsFactory(), identity);
            }
            catch (SqlException ex)
            {
                 HandleSqlException(ex, selectionFactory);
            }
            return new List<SpecElementRule>();
        }
        #endregion

		#region Add

		public void Add(SpecElementRule specElementRule)
		{
			IInsertFactory<SpecElementRule> insertFactory = new SpecElementRuleInsertFactory();
			try
			{
				// Calls the base Add with the insert factory. Only SqlException is translated
				// here; any other exception propagates as is.
				Add(insertFactory, specElementRule);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}
		#endregion

		#region Remove
		public void Remove(int SpecElementRuleID)
		{
			IDeleteFactory<int> deleteFactory = new SpecElementRuleDeleteFactory();
			try
			{
				Remove(deleteFactory, SpecElementRuleID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		#endregion

		#region Save
		public void Save(SpecElementRule specElementRule)
		{
			// SpecElementRuleUpdateFactory is passed to the base Save and, on failure, to
			// HandleSqlException as the name mapper.
			IUpdateFactory<SpecElementRule> updateFactory = new SpecElementRuleUpdateFactory();
			try
			{
				Save(updateFactory, specElementRule);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
		#endregion
		#region ProcessManySpecElementRuleXML

        public List<SpecElementRule> ProcessManySpecElementRuleXML(string itemXML)
		{
		    ISelectionFactory<string> selectionFactory = new ProcessManySpecElementRuleXMLSelectionFactory();
			try
			{
				// The XML string is passed through unchanged. The returned rows, read by
				// ProcessManySpecElementRuleXMLFactory, include ActionRequired.
				return Find(selectionFactory, new ProcessManySpecElementRuleXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SpecElementRule>();
		}
		#endregion

		#region Handle SQL exceptions

		/// <summary>
		/// Every path ends in a throw, so none of the public methods' catch blocks ever completes
		/// normally.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are inspected further, and their State separates validation
			// failures from concurrency failures. Any other number or state becomes a
			// RepositoryFailureException.
			if ((ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError))
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error's message is split on colons. For "specID:must exist",
						// the mapper turns "specID" into "SpecID" and "must exist" becomes the
						// validation text. Only elements 0 and 1 are used, so any text after a
						// second colon is not included.
						string[] messageElements = ex.Errors[0].Message.Split(new[] { ':' });
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageElements[0]), messageElements[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
		#endregion

		 }
}
