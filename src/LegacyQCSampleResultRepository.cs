/*
 * Exposes reads, searches, inserts, updates and deletes of LegacyQCSampleResult on top of the
 * generic Repository base. Each public method creates the factory that builds its stored-procedure
 * command and passes it, with a row-mapping factory or an entity, to the base Find, FindOne, Add,
 * Save or Remove. On a SqlException it hands the same factory to HandleSqlException as the name
 * mapper. HandleSqlException converts the SQL error into a repository exception and throws on
 * every path, so the fallback returns after each catch exist only to satisfy the compiler.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class LegacyQCSampleResultRepository : Repository<LegacyQCSampleResult>
    {
        private string databaseName;

        public LegacyQCSampleResultRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<LegacyQCSampleResult> GetAllFromLegacyQCSampleResult()
        {
            // The factory is declared before try so the catch block can pass this same factory to
            // HandleSqlException.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromLegacyQCSampleResultSelectionFactory();
            try
            {
                var nullableIdentity = new NullableIdentity();
                return this.Find<NullableIdentity>(factory, new GetAllFromLegacyQCSampleResultFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<LegacyQCSampleResult>();
        }

        public LegacyQCSampleResult GetLegacyQCSampleResultByLegacyQCSampleResultID(Int64 legacyQCSampleResultIDField)
        {
            ISelectionFactory<Int64> factory = new GetLegacyQCSampleResultByLegacyQCSampleResultIDSelectionFactory();
            try
            {
                return this.FindOne<Int64>(factory, new GetLegacyQCSampleResultByLegacyQCSampleResultIDFactory(), legacyQCSampleResultIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // This line is reached only if HandleSqlException returns, which it never does, so
            // callers see an exception rather than this empty object.
            return new LegacyQCSampleResult();
        }

        public void Add(LegacyQCSampleResult legacyQCSampleResult)
        {
            // The insert factory is also the error mapper, so validation errors name properties in
            // PascalCase, for example ElementSymbol.
            var factory = new LegacyQCSampleResultInsertFactory();
            try
            {
                this.Add(factory, legacyQCSampleResult, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(Int64 legacyQCSampleResultID)
        {
            IDeleteFactory<Int64> factory = new LegacyQCSampleResultDeleteFactory();
            try
            {
                this.Remove<Int64>(factory, legacyQCSampleResultID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(LegacyQCSampleResult legacyQCSampleResult)
        {
            // The update factory's mapper likewise returns property names, and it also knows
            // legacyQCSampleResultID.
            var factory = new LegacyQCSampleResultUpdateFactory();
            try
            {
                this.Save(factory, legacyQCSampleResult, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public List<LegacyQCSampleResult> GetLegacyQCSampleResultSearch(Int64? legacyQCSampleID, String elementSymbol, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetLegacyQCSampleResultSearchIdentity> factory = new GetLegacyQCSampleResultSearchSelectionFactory();
            try
            {
                // The five search arguments are bundled because the selection path takes one
                // identity value.
                var identity = new GetLegacyQCSampleResultSearchIdentity(legacyQCSampleID, elementSymbol, currentPage, pageSize, sortBy);

                return this.Find<GetLegacyQCSampleResultSearchIdentity>(factory, new GetLegacyQCSampleResultSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<LegacyQCSampleResult>();

        }

        public List<LegacyQCSampleResult> GetLegacyQCSampleResultByClientID(Int32 clientIDField)
        {
            ISelectionFactory<Int32> factory = new GetLegacyQCSampleResultByClientIDSelectionFactory();
            try
            {
                // Rows from the by-client procedure are mapped with the get-all row factory, so
                // that procedure must return the columns that factory reads.
                return this.Find<Int32>(factory, new GetAllFromLegacyQCSampleResultFactory(), clientIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<LegacyQCSampleResult>();
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further, and any other SQL error becomes a
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on colons: the text before the first
                        // colon is a parameter name passed through the mapper, and the text after
                        // it is the message. For example, "elementSymbol:Required" with the insert
                        // factory gives property ElementSymbol and message Required. Text after a
                        // second colon is dropped, and a message with no colon makes
                        // infoFromMessage[1] throw IndexOutOfRangeException.
                        var infoFromMessage = ex.Errors[0].Message.Split(new Char[] { ':' });
                        // If the mapper does not know the name, its ArgumentException escapes
                        // instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(infoFromMessage[0]), infoFromMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the SQL message and the original exception
                        // as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        // Any other state of a user-raised error is treated as a general failure.
                        throw new RepositoryFailureException(ex);
                }
            }
            else
            {
                throw new RepositoryFailureException(ex);
            }
        }
    }
}
