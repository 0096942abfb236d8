/*
 * Exposes the batch-object reads and writes by pairing each operation with a command factory and,
 * for reads, a factory that builds entities from result rows, then passing both to the generic
 * Repository base. Every method catches only SqlException and hands it to HandleSqlException
 * together with the factory that built the command; any other exception propagates unchanged.
 * Because each factory is also the name mapper, a validation error raised by a stored procedure is
 * reported against an entity property rather than a procedure parameter. HandleSqlException always
 * throws, so a caught SqlException never results in an empty list or a new entity being returned.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class BatchObjectsRepository : Repository<BatchObjects>
    {
        public BatchObjectsRepository(string databaseName) : base(databaseName)
        {
        }
        public List<BatchObjects> GetAllFromBatchObjects()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromBatchObjectsSelectionFactory();
            try
            {
                // The all-rows procedure takes no arguments. An empty NullableIdentity is passed
                // only because the selection factory is typed on it.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return base.Find(selectionFactory, new GetAllFromBatchObjectsFactory(), nullableIdentity, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<BatchObjects>();
        }
        public BatchObjects GetBatchObjectsByBatchObjectsID(int batchObjectsIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetBatchObjectsByBatchObjectsIDSelectionFactory();
            try
            {
                // The key arrives as an int here and is passed as the selection argument for the
                // by-ID selection factory. The trailing null argument is handed to the base
                // unchanged, as in every other base call in this class.
                return base.FindOne(selectionFactory, new GetBatchObjectsByBatchObjectsIDFactory(), batchObjectsIDField, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new BatchObjects();
        }
        public List<BatchObjects> GetManyBatchObjectsByBatchID(List<long> batchIDs)
        {
            ISelectionFactory<string> selectionFactory = new GetManyBatchObjectsByBatchIDSelectionFactory();
            try
            {
                // The IDs are flattened into one comma-separated string: [3, 7, 12] becomes
                // "3,7,12", and an empty list becomes an empty string. A null list makes
                // string.Join throw ArgumentNullException, which is not caught here. Rows are
                // built with the same factory as the single-batch lookup.
                return base.Find(selectionFactory, new GetBatchObjectsByBatchIDFactory(), string.Join(",", batchIDs), null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<BatchObjects>();
        }
        public List<BatchObjects> GetBatchObjectsSearch(long? batchObjectsID, long? batchID, long? objectID, string objectType, long? sampleID, int? flag, int? flagOperator, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetBatchObjectsSearchIdentity> selectionFactory = new GetBatchObjectsSearchSelectionFactory();
            try
            {
                // All filter, paging and sort values are bundled into one identity object because
                // a selection factory receives exactly one argument.
                GetBatchObjectsSearchIdentity domainObject = new GetBatchObjectsSearchIdentity(batchObjectsID, batchID, objectID, objectType, sampleID, flag, flagOperator, currentPage, pageSize, sortBy);
                return base.Find(selectionFactory, new GetBatchObjectsSearchFactory(), domainObject, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<BatchObjects>();
        }
        public void Add(BatchObjects batchObjects)
        {
            // The factory is held as its concrete type because it serves both as the insert
            // factory for base.Add and as the name mapper for HandleSqlException.
            BatchObjectsInsertFactory insertFactory = new BatchObjectsInsertFactory();
            try
            {
                base.Add(insertFactory, batchObjects, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, insertFactory);
            }
        }
        public void Remove(long batchObjectsID)
        {
            IDeleteFactory<long> deleteFactory = new BatchObjectsDeleteFactory();
            try
            {
                base.Remove(deleteFactory, batchObjectsID, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, deleteFactory);
            }
        }
        public void Save(BatchObjects batchObjects)
        {
            // As with Add, the concrete factory serves as both the update factory and the name
            // mapper, so validation errors from UpdateBatchObjects map to entity property names.
            BatchObjectsUpdateFactory updateFactory = new BatchObjectsUpdateFactory();
            try
            {
                base.Save(updateFactory, batchObjects, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, updateFactory);
            }
        }
        public List<BatchObjects> GetBatchObjectsByBatchID(long batchID)
        {
            ISelectionFactory<long> selectionFactory = new GetBatchObjectsByBatchIDSelectionFactory();
            try
            {
                // Uses the same row factory as GetManyBatchObjectsByBatchID, so both return
                // entities built the same way.
                return base.Find(selectionFactory, new GetBatchObjectsByBatchIDFactory(), batchID, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<BatchObjects>();
        }
        /// <summary>
        /// Converts a SqlException into a repository-level exception and throws on every path, so
        /// no caller continues past this call. Only user-raised errors are examined further, and
        /// only two states among those get special handling. Everything else, including a
        /// user-raised error with any other state, becomes a RepositoryFailureException wrapping
        /// the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The first error's message must have the form
                            // 'parameterName:message'. For example, 'batchID:Batch not found'
                            // yields the property 'BatchID' through the insert or update mapper
                            // and the message 'Batch not found'. Only the first two
                            // colon-separated parts are used, so further colons cut the message
                            // short. A message without a colon makes the [1] index throw
                            // IndexOutOfRangeException, and an unknown parameter name makes the
                            // mapper throw ArgumentException; in both cases that exception escapes
                            // instead of the validation exception.
                            string[] messageParts = ex.Errors[0].Message.Split(':');
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The SQL message text and the original exception are carried over as they
                        // are.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        public List<BatchObjects> InsertManyBatchObjectsXML(string batchObjectsXML)
        {
            ISelectionFactory<string> selectionFactory = new InsertManyBatchObjectsSelectionFactory();
            try
            {
                // The XML string goes to the selection factory as its single argument, and
                // InsertManyBatchObjectsFactory builds an entity from each returned row.
                return base.Find(selectionFactory, new InsertManyBatchObjectsFactory(), batchObjectsXML, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<BatchObjects>();
        }
        public List<BatchObjects> ProcessManyBatchObjectsXML(string batchObjectsXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyBatchObjectsXMLSelectionFactory();
            try
            {
                // Follows the same pattern as the bulk insert but uses the processing procedure's
                // factories. The XML string is passed through without any inspection here.
                return base.Find(selectionFactory, new ProcessManyBatchObjectsXMLFactory(), batchObjectsXML, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<BatchObjects>();
        }
    }
}
