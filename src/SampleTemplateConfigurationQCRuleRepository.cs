/*
 * Exposes QC rule operations on top of the generic Repository base: list all, fetch one by ID,
 * search with paging, add, remove and save. Each public method creates the matching factory and
 * hands it to the base-class method with its key or entity. Any SqlException goes to
 * HandleSqlException along with that same factory, whose mapper translates database parameter
 * names. HandleSqlException always throws, so callers see repository exceptions rather than
 * SqlException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SampleTemplateConfigurationQCRuleRepository : Repository<SampleTemplateConfigurationQCRule>
    {
        #region Constructors

        public SampleTemplateConfigurationQCRuleRepository(string databaseName)
            : base(databaseName)
        {
        }

        #endregion

        public List<SampleTemplateConfigurationQCRule> GetAllFromSampleTemplateConfigurationQCRule()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSampleTemplateConfigurationQCRuleSelectionFactory();
            try
            {
                NullableIdentity nullableIdentityField = new NullableIdentity();
                // A fresh NullableIdentity is passed as the key because the selection factory's
                // type requires one.
                return Find(selectionFactory, new GetAllFromSampleTemplateConfigurationQCRuleFactory(), nullableIdentityField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
                // HandleSqlException throws on every path, so these fallback returns after it are
                // never reached. They only satisfy the compiler's return requirement.
                return new List<SampleTemplateConfigurationQCRule>();
            }
        }

        public SampleTemplateConfigurationQCRule GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleID(int SampleTemplateConfigurationQCRuleIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleIDSelectionFactory();
            try
            {
                // FindOne takes the int rule ID as its key, whereas the configuration ID used
                // elsewhere is a long.
                return FindOne(selectionFactory, new GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleIDFactory(), SampleTemplateConfigurationQCRuleIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
                return new SampleTemplateConfigurationQCRule();
            }
        }

        public List<SampleTemplateConfigurationQCRule> GetSampleTemplateConfigurationQCRuleSearch(int? sampleTemplateConfigurationQCRuleID, long? sampleTemplateConfigurationID, int? qCRuleMethodID, string targetCategory, string targetColumn, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSampleTemplateConfigurationQCRuleSearchIdentity> selectionFactory = new GetSampleTemplateConfigurationQCRuleSearchSelectionFactory();
            try
            {
                // Arguments are positional, so their order must match the identity constructor
                // exactly. Adjacent nullable ints such as currentPage and pageSize would swap
                // silently.
                GetSampleTemplateConfigurationQCRuleSearchIdentity getSampleTemplateConfigurationQCRuleSearchIdentity = new GetSampleTemplateConfigurationQCRuleSearchIdentity(sampleTemplateConfigurationQCRuleID,sampleTemplateConfigurationID,qCRuleMethodID,targetCategory,targetColumn,locationID,active,currentPage,pageSize,sortBy);
                return Find(selectionFactory, new GetSampleTemplateConfigurationQCRuleSearchFactory(), getSampleTemplateConfigurationQCRuleSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
                return new List<SampleTemplateConfigurationQCRule>();
            }
        }

        public void Add(SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule)
        {
            SampleTemplateConfigurationQCRuleInsertFactory insertFactory = new SampleTemplateConfigurationQCRuleInsertFactory();
            try
            {
                Add(insertFactory, sampleTemplateConfigurationQCRule, null);
            }
            catch (SqlException ex)
            {
                // The insert factory is passed as the mapper, so a validation error is reported
                // under the entity property name from its switch.
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int SampleTemplateConfigurationQCRuleID)
        {
            IDeleteFactory<int> instance = new SampleTemplateConfigurationQCRuleDeleteFactory();
            try
            {
                Remove(instance, SampleTemplateConfigurationQCRuleID, null);
            }
            catch (SqlException ex)
            {
            HandleSqlException(ex, instance);
            }
        }

        public void Save(SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule)
        {
            SampleTemplateConfigurationQCRuleUpdateFactory updateFactory = new SampleTemplateConfigurationQCRuleUpdateFactory();
            try
            {
                Save(updateFactory, sampleTemplateConfigurationQCRule, null);
            }
            catch (SqlException ex)
            {
                // Save passes the update factory to the handler, so validation errors are
                // translated using the update mapper's names.
                HandleSqlException(ex, updateFactory);
            }
        }

        #region Static Methods

        /// <summary>
        /// Translates a SqlException into a repository exception and never returns normally.
        /// </summary>
        private void HandleSqlException (SqlException ex, IDbToBusinessEntityNameMapper mapper)
         {
             // Only user-raised errors get special treatment, and their State selects validation
             // or concurrency handling. Any other state or error number falls through to
             // RepositoryFailureException.
             if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
             {
                 switch (ex.State)
                 {
                     case SQLServer.ErrorCodes.ValidationError:
                         // The first error message is split at every colon, with the parameter
                         // name expected before the first colon and the text after it. For
                         // example, sequence:value required gives the property Sequence and the
                         // text value required. Text after a second colon is dropped, and a
                         // message with no colon makes info[1] throw IndexOutOfRangeException.
                         string[] info = ex.Errors[0].Message.Split(':');
                         throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(info[0]), info[1], ex);
                     case SQLServer.ErrorCodes.ConcurrencyViolationError:
                         throw new ConcurrencyViolationException(ex.Message, ex);
                 }
             }

             throw new RepositoryFailureException(ex);
         }
         #endregion
    }
}
