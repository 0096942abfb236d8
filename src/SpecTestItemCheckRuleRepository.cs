/*
 * Gives callers typed check-rule operations over the generic Repository base. Each public method
 * creates the factory that knows the stored procedure and its parameters, and hands it to a base
 * operation such as Find, FindOne, Add, Remove or Save. Any SqlException goes, together with that
 * same factory, to HandleSqlException. That helper always throws: it turns database errors into
 * repository exceptions and uses the factory to map a reported parameter name to a property name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    public sealed class SpecTestItemCheckRuleRepository : Repository<SpecTestItemCheckRule>
    {
        /// <summary>
        /// databaseName is passed straight to the base class, which decides how it is used.
        /// </summary>
        public SpecTestItemCheckRuleRepository(string databaseName)
            : base(databaseName)
        { }

        public List<SpecTestItemCheckRule> GetAllFromSpecTestItemCheckRule()
        {
            ISelectionFactory<NullableIdentity> mapper = new GetAllFromSpecTestItemCheckRuleSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(mapper, new GetAllFromSpecTestItemCheckRuleFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
            // The compiler needs a return on this path because it cannot see that
            // HandleSqlException always throws; in practice this empty list is never returned.
            return new List<SpecTestItemCheckRule>();
        }

        public SpecTestItemCheckRule GetSpecTestItemCheckRuleBySpecTestItemCheckRuleID(int SpecTestItemCheckRuleIDField)
        {
            ISelectionFactory<int> mapper = new GetSpecTestItemCheckRuleBySpecTestItemCheckRuleIDSelectionFactory();
            try
            {
                // The key is passed as given; what happens when no row matches is up to the base
                // FindOne.
                return FindOne(mapper, new GetSpecTestItemCheckRuleBySpecTestItemCheckRuleIDFactory(), SpecTestItemCheckRuleIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }

            return new SpecTestItemCheckRule();
        }

        public List<SpecTestItemCheckRule> GetSpecTestItemCheckRuleSearch(int? specTestItemCheckRuleID, int? specID, short? displayOrder, string action, string actionType, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSpecTestItemCheckRuleSearchIdentity> mapper = new GetSpecTestItemCheckRuleSearchSelectionFactory();
            try
            {
                // All nine criteria, nulls included, are bundled unchanged into one identity
                // object for the selection factory.
                GetSpecTestItemCheckRuleSearchIdentity item = new GetSpecTestItemCheckRuleSearchIdentity(specTestItemCheckRuleID, specID, displayOrder, action, actionType, flags, currentPage, pageSize, sortBy);
                return Find(mapper, new GetSpecTestItemCheckRuleSearchFactory(), item);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }

            return new List<SpecTestItemCheckRule>();
        }

        public void Add(SpecTestItemCheckRule specTestItemCheckRule)
        {
            SpecTestItemCheckRuleInsertFactory mapper = new SpecTestItemCheckRuleInsertFactory();
            try
            {
                // The insert factory serves both as the command builder for the base Add and, if a
                // SqlException follows, as the name mapper for HandleSqlException.
                Add(mapper, specTestItemCheckRule);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }

        public void Remove(int SpecTestItemCheckRuleID)
        {
            IDeleteFactory<int> mapper = new SpecTestItemCheckRuleDeleteFactory();
            try
            {
                Remove(mapper, SpecTestItemCheckRuleID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }

        public void Save(SpecTestItemCheckRule specTestItemCheckRule)
        {
            SpecTestItemCheckRuleUpdateFactory mapper = new SpecTestItemCheckRuleUpdateFactory();
            try
            {
                Save(mapper, specTestItemCheckRule);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }

        public List<SpecTestItemCheckRule> ProcessManySpecTestItemCheckRuleXML(string itemXML)
        {
            ISelectionFactory<string> mapper = new ProcessManySpecTestItemCheckRuleXMLSelectionFactory();

            try
            {
                return Find(mapper, new ProcessManySpecTestItemCheckRuleXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }

            return new List<SpecTestItemCheckRule>();
        }

         
                /// <summary>
                /// Always throws. For a user-raised error in the validation state, the first error
                /// message carries "parameter:text". For example, "specID:Spec is required" is
                /// split on ':' into "specID", which maps to "SpecID", and "Spec is required", then
                /// raised as RepositoryValidationException. The message needs at least one colon,
                /// and any text after a second colon is dropped. The concurrency state yields
                /// ConcurrencyViolationException; any other number or state ends in
                /// RepositoryFailureException.
                /// </summary>
                private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
                     {
                         if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
                         {
                             switch (ex.State)
                             {
                                 case SQLServer.ErrorCodes.ValidationError:
                                     string[] data = ex.Errors[0].Message.Split(':');
                                     // If the factory does not know the name, its
                                     // ArgumentException escapes in place of the validation
                                     // exception.
                                     throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(data[0]), data[1], ex);
                     
                                 case SQLServer.ErrorCodes.ConcurrencyViolationError:
                                     throw new ConcurrencyViolationException(ex.Message, ex);
                             }
                         }
                         throw new RepositoryFailureException(ex);
                     }
               

        public List<SpecTestItemCheckRule> GetManySpecTestItemCheckRuleByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> mapper = new GetManyByIDSSelectionFactory();
            try
            {
                // The procedure name travels inside the identity, letting the shared by-IDs
                // selection factory serve this entity. The IDs arrive as one XML string alongside
                // the field name.
                GetManyByIDSSearchIdentity item = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySpecTestItemCheckRuleByIDs", string.Empty);

                return Find(mapper, new GetManySpecTestItemCheckRuleByIDsFactory(), item);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
            return new List<SpecTestItemCheckRule>();

        }
    }
}
