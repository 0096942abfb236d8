using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides concrete implementations for all of its CRUD methods for the AccreditationReportingRule entity using StoreProcedures 
    /// It follows the semantics of the abstract implementation 'Repository&lt;AccreditationReportingRule&gt;' 
    /// while using the provided DAO Factories, Specifications and Domain Object Factories to provide the requested functionality.
    /// It also allows for direct Sql to be executed if required.
    /// </summary>
    /// <remarks>  
    /// DO NOT MODIFY - CHANGES TO THIS CODE MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
    ///</remarks>
    public sealed class AccreditationReportingRuleRepository : Repository<AccreditationReportingRule>
    {
        #region -- Constructors --
        /// <summary>
        /// Creates an instance of AccreditationReportingRuleRepository.
        /// </summary>
        /// <param name="databaseName">The name of the database.</param>
        public AccreditationReportingRuleRepository(string databaseName) : base(databaseName)
        { }
        #endregion

        #region -- Public Methods --
        /// <summary>
        /// Executes a custom StoreProcedure named GetAllFromAccreditationReportingRule and return the result
        /// converted to a collection of business entities -> AccreditationReportingRule.
        /// </summary>
        public List<AccreditationReportingRule> GetAllFromAccreditationReportingRule()
        {
            // The factory is created outside the try so HandleSqlException can map parameter names
            // from it.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromAccreditationReportingRuleSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(factory, new GetAllFromAccreditationReportingRuleFactory(), nullableIdentity);
            }
            catch(SqlException ex)
            {
                // HandleSqlException always throws, so the empty list below is never returned
                // after an error.
                HandleSqlException(ex,factory);
            }
            // Reached only when the compiler cannot see that the handler throws.
            return new List<AccreditationReportingRule>();;
        }
                /// <summary>
        /// Executes a custom StoreProcedure named GetAccreditationReportingRuleByAccreditationReportingRuleID and return the result
        /// converted to a business entity -> AccreditationReportingRule.
        /// </summary>
        /// <param name="AccreditationReportingRuleIDField">A "Int32" specifying the database field to use for the query criteria.</param>
        public AccreditationReportingRule GetAccreditationReportingRuleByAccreditationReportingRuleID(int AccreditationReportingRuleIDField)
        {
            ISelectionFactory<Int32> factory = new GetAccreditationReportingRuleByAccreditationReportingRuleIDSelectionFactory();
            try
            {
                // FindOne maps a single row; what it returns when no row matches is decided by the
                // base repository.
                return FindOne<Int32>(factory, new GetAccreditationReportingRuleByAccreditationReportingRuleIDFactory(), AccreditationReportingRuleIDField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex,factory);
            }
            // Like the list case, this new entity is unreachable because the handler always
            // throws.
            return new AccreditationReportingRule();
        }
                /// <summary>
        /// Executes a custom StoreProcedure named GetAccreditationReportingRuleSearch and return the result
        /// converted to a collection of business entities -> AccreditationReportingRule.
        /// </summary>
        public List<AccreditationReportingRule> GetAccreditationReportingRuleSearch(Int32? accreditationReportingRuleID,String ruleName,Int32? accreditationBodyID,Decimal? minReportThreshold,Int16? divisionID,Int32? locationID,Boolean? active,Int32? flags,Int32? currentPage,Int32? pageSize,String sortBy, String multipleLocationIDs)
        {
            ISelectionFactory<GetAccreditationReportingRuleSearchIdentity> factory = new GetAccreditationReportingRuleSearchSelectionFactory();
            try
            {
                // Parameter order must match the identity constructor, since several arguments
                // share a type and a swap would still compile.
                GetAccreditationReportingRuleSearchIdentity getAccreditationReportingRuleSearchIdentity = new GetAccreditationReportingRuleSearchIdentity(accreditationReportingRuleID, ruleName, accreditationBodyID, minReportThreshold, divisionID, locationID, active, flags, currentPage, pageSize, sortBy, multipleLocationIDs);
                return Find<GetAccreditationReportingRuleSearchIdentity>(factory, new GetAccreditationReportingRuleSearchFactory(), getAccreditationReportingRuleSearchIdentity);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex,factory);
            }
            return new List<AccreditationReportingRule>();;
        }
                /// <summary>
        /// Adds a new AccreditationReportingRule.
		/// Returns nothing, but the AccreditationReportingRule will be updated with the primary key
		/// generated in the underlying database.
		/// This method does not execute within a TransactionScope, but uses the active
		/// transaction created by a EnterpriseService class.
        /// </summary>
        /// <remarks>This version uses the 'InsertAccreditationReportingRule' stored procedure to perform the insert operation.</remarks>
        /// <param name="accreditationReportingRule">The AccreditationReportingRule instance that represents the row to insert.</param>
        public void Add(AccreditationReportingRule accreditationReportingRule)
        {
            AccreditationReportingRuleInsertFactory factory = new AccreditationReportingRuleInsertFactory();
            try
            {
                // On success the insert factory writes the generated key back into the passed
                // entity.
                Add(factory, accreditationReportingRule);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex,factory);
            }
        }
        /// <summary>
        /// Removes the AccreditationReportingRule identified by the passed in AccreditationReportingRuleID field.
        /// </summary>
        /// <remarks>This version uses the 'DeleteAccreditationReportingRule' stored procedure to perform the delete operation.</remarks>
        /// <param name="AccreditationReportingRuleID">The AccreditationReportingRuleID field of the AccreditationReportingRule to remove.</param>
        public void Remove(Int32 AccreditationReportingRuleID)
        {
            IDeleteFactory<Int32> factory = new AccreditationReportingRuleDeleteFactory();
            try
            {
                Remove<Int32>(factory, AccreditationReportingRuleID);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex,factory);
            }
        }


        /// <summary>
        /// Saves all changes made to the passed in AccreditationReportingRule
		/// back to its store.
		/// This method does not execute within a TransactionScope, but uses the active
		/// transaction created by a EnterpriseService class.
        /// </summary>
        /// <remarks>This version uses the 'UpdateAccreditationReportingRule' stored procedure to perform the update operation.</remarks>
        /// <param name="accreditationReportingRule">The AccreditationReportingRule that represents the row to save.</param>
        public void Save(AccreditationReportingRule accreditationReportingRule)
        {
            AccreditationReportingRuleUpdateFactory factory = new AccreditationReportingRuleUpdateFactory();
            try
            {
                // The update sends every field, so null properties overwrite the stored values
                // with NULL.
                Save(factory, accreditationReportingRule);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex,factory);
            }
        }
        /// <summary>
        /// Executes a custom StoreProcedure named ProcessManyAccreditationReportingRuleXML and return the result
        /// converted to a collection of business entities -> AccreditationReportingRule.
        /// </summary>
        public List<AccreditationReportingRule> ProcessManyAccreditationReportingRuleXML(string itemXML)
        {
            ISelectionFactory<string> factory = new ProcessManyAccreditationReportingRuleXMLSelectionFactory();
            try
            {
                // The XML procedure can return rows; each is mapped by the rule factory.
                return Find<string>(factory, new ProcessManyAccreditationReportingRuleXMLFactory(), itemXML);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex,factory);
            }
            return new List<AccreditationReportingRule>();;
        }

        #endregion
        /// <summary>
        /// Always throws: every path ends in an exception, which is why callers may place return
        /// statements after it.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server uses for RAISERROR with a message string; other
            // numbers are treated as plain failures.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // For state 1 the message must have the form "parameterName:text"; without
                        // a colon, args[1] throws IndexOutOfRangeException. Text after a second
                        // colon is dropped.
                        String[] args = ex.Errors[0].Message.Split(':');
                        // The parameter name is mapped to the entity property so callers can
                        // attach the error to a field.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(args[0]), args[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 marks a concurrency conflict; the whole SQL message is passed
                        // on.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                   
                }

            }
            // Any other number or state falls through to a general failure that wraps the original
            // exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
