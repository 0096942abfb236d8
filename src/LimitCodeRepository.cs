using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///     Repository class for LimitCode business entity object.
    /// </summary>
    public sealed class LimitCodeRepository : Repository<LimitCode>
    {
        private string databaseName;

        /// <summary>
        /// The database name is passed to the base repository, which resolves the connection.
        /// </summary>
        public LimitCodeRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        ///     This method gets a list of <see cref="LimitCode" /> objects.
        /// </summary>
        public List<LimitCode> GetAllFromLimitCode()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromLimitCodeSelectionFactory();
            try
            {
                var nullableIdentity = new NullableIdentity();
                return Find(factory, new GetAllFromLimitCodeFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below is reached only to satisfy
                // the compiler.
                HandleSqlException(ex, factory);
            }
            // This code won't be executed but it must be here
            return new List<LimitCode>();
        }
        public List<LimitCode> GetLimitCodeByLimitCode(string code)
        {
            ISelectionFactory<string> factory = new GetLimitCodeByLimitCodeSelectionFactory();
            try
            {
                return Find(factory, new GetLimitCodeByLimitCodeFactory(), code);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
                // This code won't be executed but it must be here
                return new List<LimitCode>();
            }
        }

        /// <summary>
        /// A SqlException raised during the insert becomes a validation, concurrency or failure
        /// exception; the new ID is set only on success.
        /// </summary>
        public void Add(LimitCode limitCode)
        {
            LimitCodeInsertFactory factory = new LimitCodeInsertFactory();
            try
            {
                Add(factory, limitCode);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(int limitCodeID)
        {
            IDeleteFactory<int> factory = new LimitCodeDeleteFactory();
            try
            {
                Remove(factory, limitCodeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        public void Save(LimitCode limitCode)
        {
            LimitCodeUpdateFactory factory = new LimitCodeUpdateFactory();
            try
            {
                Save(factory, limitCode);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Handles a <see cref="SqlException"/> resulting from a stored procedure call and 
        /// if it corresponds to a business rule then a <see cref="RepositoryValidationException"/> is thrown. 
        /// If the <see cref="SqlException"/> corresponds to a DataBase error this method throws a new <see cref="RepositoryFailureException"/>
        /// </summary>
        /// <param name="ex">The <see cref="SqlException"/> that will be examined by this method.</param>
        /// <param name="mapper">The factory class that produce the sql command that throws the exception. 
        /// See <see cref="BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper"/></param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">When a <see cref="SqlException"/> corresponds
        /// to a Business rule, the return value will be a RepositorValidationException that is a wrapper for a SQLException that 
        /// will contain the original exception as an inner exception.</exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException">When a <see cref="SqlException"/> corresponds
        /// to a DataBase error, the return value will be a RepositoryFailureException that is a wrapper for a SQLException that 
        /// will contain the original exception as an inner exception.</exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Check if SQL Server has trapped a Biz Exception!
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Map user defined error number here to an app-specific exception
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // State 1 messages must read "parameter:message". For "code:Code already
                        // exists" the property is Code and the text is "Code already exists"; a
                        // message without a colon makes errorTokens[1] throw
                        // IndexOutOfRangeException.
                        string[] errorTokens = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(errorTokens[0]), errorTokens[1], ex);
                    // State 2 is treated as a concurrency conflict.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }

            }
            // Any other number or state, including 50000 with an unlisted state, becomes a general
            // repository failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
