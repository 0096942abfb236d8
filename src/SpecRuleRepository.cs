/*
 * Gives callers SpecRule reads, search, lookup by ID list, insert, delete and update by pairing
 * each operation with command factories and passing them to the inherited Repository methods. Each
 * data method creates its factory before the try block so the catch can hand that factory to
 * HandleSqlException as the name mapper. HandleSqlException turns procedure-raised validation
 * errors into RepositoryValidationException against SpecRule property names, concurrency errors
 * into ConcurrencyViolationException, and everything else into RepositoryFailureException. Only
 * SqlException is caught; other exceptions pass through unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Collections.Generic;
    using System.Data.SqlClient;

    /// <summary>
    /// Repository class for the SpecRule entity.
    /// </summary>
    public sealed class SpecRuleRepository : Repository<BusinessEntities.SpecRule>
    {
        /// <summary>
        /// Initializes a new instance of the SpecRuleRepository class.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public SpecRuleRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Gets all SpecRule.
        /// </summary>
        /// <returns>A list of SpecRule.</returns>
        public List<BusinessEntities.SpecRule> GetAllFromSpecRule()
        {
            // Declared outside the try so the catch block can pass it to HandleSqlException for
            // name mapping.
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromSpecRuleSelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();

                // The selection factory builds the command and GetAllFromSpecRuleFactory builds
                // each entity from the returned rows.
                return Find(selectFactory, new GetAllFromSpecRuleFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<BusinessEntities.SpecRule>();
        }

        /// <summary>
        /// Gets a SpecRule based on its SpecRuleID.
        /// </summary>
        /// <param name="SpecRuleIDField">The primary key of the SpecRule.</param>
        /// <returns>A SpecRule object.</returns>
        public BusinessEntities.SpecRule GetSpecRuleBySpecRuleID(int SpecRuleIDField)
        {
            ISelectionFactory<int> selectFactory = new GetSpecRuleBySpecRuleIDSelectionFactory();

            try
            {
                // FindOne receives the key itself as the selection value, since this selection
                // factory is typed on int.
                return FindOne(selectFactory, new GetSpecRuleBySpecRuleIDFactory(), SpecRuleIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new BusinessEntities.SpecRule();
        }

        /// <summary>
        /// Performs a search for SpecRule.
        /// </summary>
        /// <returns>A list of SpecRule that meet the search criteria.</returns>
        public List<BusinessEntities.SpecRule> GetSpecRuleSearch(
            int? specRuleID,
            int? specID,
            int? displayOrder,
            int? occurance,
            string fieldName,
            string @operator,
            string operand,
            string condition,
            int? currentPage,
            int? pageSize,
            string sortBy
        )
        {
            ISelectionFactory<GetSpecRuleSearchIdentity> selectFactory = new GetSpecRuleSearchSelectionFactory();

            try
            {
                // Packs every argument, including paging and sort settings, into one identity
                // object because the selection factory accepts a single value.
                GetSpecRuleSearchIdentity identity = new GetSpecRuleSearchIdentity(
                    specRuleID,
                    specID,
                    displayOrder,
                    occurance,
                    fieldName,
                    @operator,
                    operand,
                    condition,
                    currentPage,
                    pageSize,
                    sortBy
                );

                return Find(selectFactory, new GetSpecRuleSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<BusinessEntities.SpecRule>();
        }

        /// <summary>
        /// Gets the SpecRule objects whose IDs are listed.
        /// </summary>
        public List<BusinessEntities.SpecRule> GetManySpecRuleByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // strXMLID and strFieldName are passed through unchanged together with two fixed
                // strings; this method does not parse them.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySpecRuleByIDs","");

                // Rows are built by GetManySpecSampleCheckRuleByIDsFactory, which reads columns by
                // name from the returned result set.
                return Find(selectFactory, new GetManySpecRuleByIDsFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectFactory);
            }

            return new List<BusinessEntities.SpecRule>();
        }

         /// <summary>
        /// Adds a SpecRule.
        /// </summary>
        /// <param name="specRule">The SpecRule to insert.</param>
        public void Add(BusinessEntities.SpecRule specRule)
        {
            var insertFactory = new SpecRuleInsertFactory();

            try
            {
                // The insert factory supplies the command, the SetNewID step for the generated
                // key, and the name mapping used on error.
                this.Add(insertFactory, specRule);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Deletes a SpecRule.
        /// </summary>
        /// <param name="SpecRuleID">The primary key of the SpecRule.</param>
        public void Remove(int SpecRuleID)
        {
            var deleteFactory = new SpecRuleDeleteFactory();

            try
            {
                // SpecRuleDeleteFactory maps only the SpecRuleID parameter name, so a validation
                // error naming any other parameter ends as ArgumentException.
                this.Remove(deleteFactory, SpecRuleID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves a SpecRule.
        /// </summary>
        /// <param name="specRule">The SpecRule to save.</param>
        public void Save(BusinessEntities.SpecRule specRule)
        {
            var updateFactory = new SpecRuleUpdateFactory();

            try
            {
                // The update factory both builds the command and, on a SqlException, maps
                // parameter names.
                this.Save(updateFactory, specRule);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Never returns normally: every path ends in a throw. The original SqlException is kept as
        /// the inner exception of the validation, concurrency and failure exceptions.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors whose number marks them as user-raised are inspected further; any other
            // SQL error goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state tells validation errors apart from concurrency errors.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects the first error's message in name:text form. For example,
                        // "fieldName:Required" splits into "fieldName" and "Required", and the
                        // name is mapped to FieldName. Any text after a second colon is dropped.
                        string[] error = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(error[0]), error[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Unrecognised states leave the switch and reach the general failure exception
                    // below.
                    default:
                        break;
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
