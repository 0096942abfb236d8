using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for the parameterless full read of result history; it adds no parameters,
    /// so the identity argument is never read.
    /// </summary>
    internal sealed class GetAllFromResultHistorySelectionFactory : ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// The NullableIdentity argument exists only to satisfy the generic selection signature and
        /// does not affect the command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromResultHistory");
        }

        /// <summary>
        /// Maps the name of a business entity property to the name of a property returned from a
        /// data source provider.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so any database parameter name reported in a
            // constraint error cannot be mapped and always raises an ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }

    /// <summary>
    /// Selection factory that reads the history rows of one result by its identifier.
    /// </summary>
    internal sealed class GetResultHistoryByResultIDSelectionFactory : ISelectionFactory<long>
    {
        public DbCommand ConstructSelectCommand(Database db, long ResultID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetResultHistoryByResultID");
            // The parameter name must match the stored procedure parameter and the single name
            // accepted by the mapper below.
            db.AddInParameter(selectCommand, "ResultID", System.Data.DbType.Int64, ResultID);
            return selectCommand;
        }

        /// <summary>
        /// Maps the name of a business entity property to the name of a property returned from a
        /// data source provider.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "ResultID" maps; the comparison is case-sensitive, so "resultID" throws.
            if (dbParameter == "ResultID") return "ResultID";

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }


    /// <summary>
    /// Repository for result history rows; every public operation routes SqlException through
    /// HandleSqlException so callers see repository exceptions instead of provider errors.
    /// </summary>
    public sealed class ResultHistoryRepository : Repository<ResultHistory>
    {
        public ResultHistoryRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Get all result histories
        /// </summary>
        /// <returns>list of result histories</returns>
        public List<ResultHistory> GetAllFromResultHistory()
        {
            // The factory is created before the try block so the catch can use it as the name
            // mapper for validation errors.
            var selectionFactory = new GetAllFromResultHistorySelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // The cast assumes the base Find returns a List; a different collection type would
                // fail here with InvalidCastException.
                return Find(selectionFactory, new GetAllFromResultHistoryFactory(), nullableIdentity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // HandleSqlException always throws, so control never reaches the return below from
                // this path.
                HandleSqlException(ex, selectionFactory);
            }

            // Reached only when no exception was thrown and Find returned; the catch path never
            // falls through because the handler always throws.
            return new List<ResultHistory>();
        }

        /// <summary>
        /// Returns every history row for one result; an unknown identifier yields whatever the
        /// procedure returns, normally an empty list.
        /// </summary>
        public List<ResultHistory> GetResultHistoryByResultID(long ResultIDField)
        {
            var selectionFactory = new GetResultHistoryByResultIDSelectionFactory();

            try
            {
                return Find(selectionFactory, new GetResultHistoryByResultIDFactory(), ResultIDField);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ResultHistory>();
        }

        /// <summary>
        /// Search result histories
        /// </summary>
        /// <returns>list of matching result histories</returns>
        public List<ResultHistory> GetResultHistorySearch(string jobSampleElement, long? auditId, int? originalUnitId, long? resultID, string lastUpdatedBy, int? currentPage, int? pageSize, string sortBy)
        {
            // Created outside the try block so its parameter-name mapping is available to the
            // exception handler.
            var selectionFactory = new GetResultHistorySearchSelectionFactory();

            try
            {
                // Null arguments are passed through unchanged and reach the stored procedure as
                // database nulls.
                GetResultHistorySearchIdentity searchIdentity = new GetResultHistorySearchIdentity(jobSampleElement, auditId, originalUnitId, resultID, lastUpdatedBy, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetResultHistorySearchFactory(), searchIdentity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ResultHistory>();
        }

        /// <summary>
        /// Inserts one history row; after execution the insert factory copies the output "ResultID"
        /// back onto the entity.
        /// </summary>
        public void Add(ResultHistory resultHistory)
        {
            var insertFactory = new ResultHistoryInsertFactory();

            try
            {
                this.Add(insertFactory, resultHistory);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(long ResultID)
        {
        }

        /// <summary>
        /// Updates an existing history row through the UpdateResultHistory procedure; validation
        /// and concurrency errors surface as repository exceptions.
        /// </summary>
        public void Save(ResultHistory resultHistory)
        {
            var updateFactory = new ResultHistoryUpdateFactory();

            try
            {
                this.Save(updateFactory, resultHistory);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Insert result histories based on the given xml
        /// </summary>
		/// <remarks>
		/// THREADSAFETY: Stateless
		/// </remarks>
        public void InsertResultHistoryDeltas(long auditId, string xml, bool deltasOnly, DbTransaction dbTransaction = null)
        {
            // The tuple order is fixed: Item1 is the audit id, Item2 the XML and Item3 the deltas
            // flag, as read by ResultHistoryInsertDeltasFactory.
            Tuple<long, string, bool> identity = new Tuple<long, string, bool>(auditId, xml, deltasOnly);
            // This insert runs through the generic delete path, which only executes a command,
            // because the factory implements IDeleteFactory.
            IDeleteFactory<Tuple<long, string, bool>> deleteFactory = new ResultHistoryInsertDeltasFactory();

            try
            {
                // When dbTransaction is null the base Remove runs the command without an explicit
                // caller transaction; otherwise it joins the given one.
                Remove(deleteFactory, identity, dbTransaction);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Converts a SqlException into a repository exception and always throws; it never returns
        /// normally.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server constraint violations begin with 50000.
            // State 1 returned from a failed SQL Server constraint check indicates a simple constraint violation.
            // State 2 returned from a failed SQL Server constraint check indicates a concurrency violation.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Message format expected: "fieldName:message", for example "resultID:must be
                // positive" gives the property "ResultID" and the text "must be positive".
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The fields and messages they produced the exception by concatenating the name of the 
                    // field and the message with a colon. Those messages are parsed out here.
                    string[] delimitedMessages = ex.Errors[0].Message.Split(':');
                    // A message without a colon leaves only one element, so indexing [1] throws
                    // IndexOutOfRangeException; an unmapped field name makes the mapper throw
                    // ArgumentException instead.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(delimitedMessages[0]), delimitedMessages[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Any other error number, or error 50000 with a state other than 1 or 2, becomes a
            // general failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
