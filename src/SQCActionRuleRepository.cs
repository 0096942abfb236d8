#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of a repository for persisting instances of the 
    /// SQCActionRule domain model object.
    /// </summary>
    /// <remarks>
    /// This class was initially auto-generated on 9/22/2011 10:30:44 AM by abstract factory generation tool.  If the underlying
    /// table was ever to change, you could make changes and regenerate this file.  However, to incorporate new features like a new query ,
    /// you would have to manually make changes to the respective abstract factories and add your new query methods.
    /// </remarks>
    public sealed class SQCActionRuleRepository : Repository<SQCActionRule>
    {
        #region Constructor
        /// <summary>
        /// Constructs a databse specific repository where databaseName is the name of the database entry in a
        /// configuration file whose connection string represents the database this instance should wrap.
        /// </summary>
        /// <param name="databaseName">Name of the database entry of the configuration file whose connection string is used.</param>
        public SQCActionRuleRepository(string databaseName)
            : base(databaseName)
        {
        }
        #endregion

        #region GetAllFromSQCActionRule
        /// <summary>
        /// Returns every SQCActionRule; when a SqlException occurs, HandleSqlException always
        /// throws, so the empty list below is never returned after an error.
        /// </summary>
        public List<SQCActionRule> GetAllFromSQCActionRule()
        {
            ISelectionFactory<NullableIdentity> domainFactory = new GetAllFromSQCActionRuleSelectionFactory();
            try
            {
                // The identity is empty because the all-rows procedure takes no parameters.
                NullableIdentity id = new NullableIdentity();
                return Find(domainFactory, new GetAllFromSQCActionRuleFactory(),
                            id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, domainFactory);
            }

            // Reached only to satisfy the compiler, since the catch block never completes
            // normally.
            return new List<SQCActionRule>();
        }
        #endregion

        #region GetSQCActionRuleBySQCActionRuleID

        /// <summary>
        /// Returns the rule with the given identifier, using FindOne with a factory that reads one
        /// row.
        /// </summary>
        public SQCActionRule GetSQCActionRuleBySQCActionRuleID(int SQCActionRuleIDField)
        {
            ISelectionFactory<int> domainFactory = new GetSQCActionRuleBySQCActionRuleIDSelectionFactory();
            try
            {
                return FindOne(domainFactory, new GetSQCActionRuleBySQCActionRuleIDFactory(),
                                SQCActionRuleIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, domainFactory);
            }

            // As with the other queries, this fallback is reached only to satisfy the compiler.
            return new SQCActionRule();
        }

        #endregion

        #region GetSQCActionRuleSearch
        /// <summary>
        /// Every criterion is nullable, and they are all bundled into one identity object that the
        /// selection factory turns into parameters.
        /// </summary>
        public List<SQCActionRule> GetSQCActionRuleSearch(int? sQCActionRuleID, int? stageID, string name, short? divisionID, int? locationID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSQCActionRuleSearchIdentity> domainFactory = new GetSQCActionRuleSearchSelectionFactory();
            try
            {
                GetSQCActionRuleSearchIdentity id = new GetSQCActionRuleSearchIdentity(sQCActionRuleID, stageID, name, divisionID, locationID, active, flags, currentPage, pageSize, sortBy);
                return Find(domainFactory, new GetSQCActionRuleSearchFactory(),
                                id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, domainFactory);
            }

            return new List<SQCActionRule>();
        }
        #endregion
        #region ProcessManySQCActionRuleXML
        
        /// <summary>
        /// Sends the XML batch to the database and returns the rows produced for it.
        /// </summary>
        public List<SQCActionRule> ProcessManySQCActionRuleXML(string itemXML)
        {
            ISelectionFactory<string> domainFactory = new ProcessManySQCActionRuleXMLSelectionFactory();
            try
            {
                return Find(domainFactory, new ProcessManySQCActionRuleXMLFactory(),
                                itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, domainFactory);
            }

            return new List<SQCActionRule>();
        }

        #endregion


        #region Add
        /// <summary>
        /// Adds the given SQCActionRule to the persistence store.
        /// </summary>
        /// <param name="sQCActionRule">The object to add to the store.</param>
        public void Add(SQCActionRule sQCActionRule)
        {
            // The insert factory also serves as the name mapper for any validation error the
            // insert raises.
            SQCActionRuleInsertFactory domainFactory = new SQCActionRuleInsertFactory();
            try
            {
                Add(domainFactory, sQCActionRule);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, domainFactory);
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Permanently removes the object with the given unique id from the persistence store.
        /// </summary>
        /// <param name="SQCActionRuleID">The id of the object that is to be removed form the persistence store.</param>
        public void Remove(int SQCActionRuleID)
        {
            // The delete factory maps names only for the identifier, so any other field named in
            // an error raises ArgumentException.
            IDeleteFactory<int> domainFactory = new SQCActionRuleDeleteFactory();
            try
            {
                Remove(domainFactory, SQCActionRuleID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, domainFactory);
            }
        }
        #endregion

        #region Save
        public void Save(SQCActionRule sQCActionRule)
        {
            // The update factory is passed as the mapper, so error field names follow its
            // parameter list.
            SQCActionRuleUpdateFactory domainFactory = new SQCActionRuleUpdateFactory();
            try
            {
                Save(domainFactory, sQCActionRule);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, domainFactory);
            }
        }
        #endregion


        #region method HandleSqlException

        /// <summary>
        /// Converts every SqlException into a repository exception and never returns normally,
        /// which is why callers can rely on the catch not completing.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Client side or server side exception:
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // With error number 50000, the procedure's state value chooses the exception type:
                // 1 means validation, 2 means concurrency.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Validation Exception.  Try to find the field in error:
                        string[] errorFieldInfo = ex.Errors[0].Message.Split(':');

                        // The first error's message must read "parameter:message"; with no colon,
                        // index 1 is out of range and throws IndexOutOfRangeException. A message
                        // like "name:Required" becomes a validation error on Name with the text
                        // Required.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorFieldInfo[0]), errorFieldInfo[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency Exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        // Any other state falls through to the general failure below.
                        break;
                }
            }

            // Otherwise assume database error, but we really don't know without parsing.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
