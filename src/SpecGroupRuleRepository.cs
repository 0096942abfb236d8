using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A repository for reading and writing SpecGroupRule business entities using stored procedures.
    /// </summary>
    public sealed class
        SpecGroupRuleRepository : Repository<SpecGroupRule>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecGroupRuleRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public SpecGroupRuleRepository(string databaseName)
            : base(databaseName)
        {
        }
        #endregion

        #region Select Methods
        /// <summary>
        /// Gets all items in SpecGroupRule.
        /// </summary>
        public List<SpecGroupRule> GetAllFromSpecGroupRule()
        {
            // The factory is created before the try block so that HandleSqlException can use it as
            // the name mapper when a SqlException is caught.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSpecGroupRuleSelectionFactory();

            try
            {
                var queryIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSpecGroupRuleFactory(), queryIdentity, null);

            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty list below is only reached if
                // that method changes.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SpecGroupRule>();
        }

        /// <summary>
        /// Get a SpecGroupRule based on the passed in key fields
        /// </summary>
        /// <param name="SpecGroupRuleIDField"></param>
        public SpecGroupRule GetSpecGroupRuleBySpecGroupRuleID(int SpecGroupRuleIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSpecGroupRuleBySpecGroupRuleIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetSpecGroupRuleBySpecGroupRuleIDFactory(),
                               SpecGroupRuleIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // A new default entity is returned only after HandleSqlException, which always throws,
            // so callers never actually receive it.
            return new SpecGroupRule();
        }

        /// <summary>
        /// Gets a list of SpecGroupRule objects based on the list of primary key values passed in.
        /// </summary>
        /// <param name="strXMLID">The string XML id.</param>
        /// <param name="strFieldName">Name of the string field.</param>
        /// <returns></returns>
        public List<SpecGroupRule> GetManySpecGroupRuleByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // The procedure name travels inside the identity, so the generic factory can run
                // GetManySpecGroupRuleByIDs against the XML list of IDs.
                var getManyByIDSIdentity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName,
                                                                          "GetManySpecGroupRuleByIDs", "");
                return Find(selectionFactory, new GetManySpecGroupRuleByIDsFactory(), getManyByIDSIdentity,
                            null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SpecGroupRule>();
        }

        /// <summary>
        /// Gets the SpecGroupRule Search.
        /// </summary>
        public List<SpecGroupRule> GetSpecGroupRuleSearch(int? specGroupRuleID, int? specID, string name, short? displayOrder, int? currentPage,
            int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSpecGroupRuleSearchIdentity> selectionFactory = new GetSpecGroupRuleSearchSelectionFactory();

            try
            {
                // Null criteria are passed through unchanged, and the search procedure decides how
                // they filter, page and sort.
                var getSearchIdentity = new GetSpecGroupRuleSearchIdentity(specGroupRuleID, specID, name, displayOrder, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSpecGroupRuleSearchFactory(), getSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SpecGroupRule>();
        }


        #endregion

        #region Insert Methods

        /// <summary>
        /// Adds the rule through InsertSpecGroupRule and writes the generated ID back onto the
        /// passed entity. A SqlException is translated by HandleSqlException.
        /// </summary>
        public void Add(SpecGroupRule specGroupRule)
        {
            SpecGroupRuleInsertFactory insertFactory = new SpecGroupRuleInsertFactory();

            try
            {
                // This calls the base Add with the factory, which builds the command and then
                // calls SetNewID.
                Add(insertFactory, specGroupRule, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        #endregion

        #region Delete Methods
        /// <summary>
        /// Removes the specified SpecGroupRuleID.
        /// </summary>
        /// <param name="SpecGroupRuleID">The SpecGroupRuleID.</param>
        public void Remove(int SpecGroupRuleID)
        {
            IDeleteFactory<int> deleteFactory = new SpecGroupRuleDeleteFactory();

            try
            {
                Remove(deleteFactory, SpecGroupRuleID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion Delete Methods

        #region Update Methods
        /// <summary>
        /// Saves the specified specGroupRule.
        /// </summary>
        /// <param name="specGroupRule">The specGroupRule.</param>
        public void Save(SpecGroupRule specGroupRule)
        {
            SpecGroupRuleUpdateFactory updateFactory = new SpecGroupRuleUpdateFactory();
            try
            {
                // A concurrency clash raised by the procedure surfaces as a
                // ConcurrencyViolationException through HandleSqlException.
                Save(updateFactory, specGroupRule, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        #endregion


        ///<summary>
        /// Can handle multiple xml elements for each table 
        ///</summary>
        public List<SpecGroupRule> ProcessManySpecGroupRuleXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManySpecGroupRuleXMLSelectionFactory();
            try
            {
                // The factory reads the rows the procedure returns after it has processed the
                // batch, one entity per row.
                return Find(selectionFactory, new ProcessManySpecGroupRuleXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SpecGroupRule>();
        }


        #region Exception Handling
        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="mapper">The mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            //50000 is the user defined RaiseError Exception Number. This is converted to a ValidationException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                //Check the State code to ensure we're not deailing with a primary key violation
                const int primaryKeyViolation = 1;
                // State values come from the raising procedure: 1 means a "column:message"
                // validation error and 2 means a concurrency conflict.
                const int concurrencyViolation = 2;
                switch (ex.State)
                {
                    // The message is expected to look like "name:text", for example
                    // "name:Required" for the Name property. A message with no colon makes
                    // splitMessage[1] throw IndexOutOfRangeException.
                    case primaryKeyViolation:
                        //Split the error into the column and message
                        var splitMessage = ex.Errors[0].Message.Split(':');
                        //Throw a validation exception, which the user can handle.
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(splitMessage[0]),
                            splitMessage[1], ex);

                    case concurrencyViolation:
                        // Any other state, or any other error number, falls through to the generic
                        // failure wrapper below.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            //Wrap the exception and throw a sensible exception.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    } //End of DAO Class
} //End of namespace
