using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// TransactionLogRepository - Communicates with the type on the right most of the repository class, that in this case is the TransactionLog.
    /// </summary>
    public sealed class TransactionLogRepository : Repository<TransactionLog>
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="databaseName">name of database</param>
        public TransactionLogRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// GetAllFromTransactionLog - Method for getting all data into TransactionLog Table.
        /// </summary>
        /// <returns>Returns a list of transactionLog objects.</returns>
        /// <seealso cref="TransactionLog"/>
        public List<TransactionLog> GetAllFromTransactionLog()
        {
            // Each method creates its factory outside the try so HandleSqlException can use it to
            // map parameter names in validation errors.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromTransactionLogSelectionFactory();
            try
            {
                IDomainObjectFactory<TransactionLog> factory = new GetAllFromTransactionLogFactory();
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(selectionFactory, factory, nullableIdentity);
            }
            catch (SqlException e)
            {
                // HandleSqlException always throws, so the empty result after the catch is never
                // returned; it exists only so every code path returns a value.
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<TransactionLog>();
        }

        /// <summary>
        /// GetTransactionLogByTransactionLogID - Method for getting a single data in TransactionLog Table
        /// </summary>
        /// <param name="TransactionLogIDField">The TransactionLogID primary key to be extracted.</param>
        /// <returns>TransactionLog Object</returns>
        public TransactionLog GetTransactionLogByTransactionLogID(long TransactionLogIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetTransactionLogByTransactionLogIDSelectionFactory();
            try
            {
                IDomainObjectFactory<TransactionLog> factory = new GetTransactionLogByTransactionLogIDFactory();
                return this.FindOne(selectionFactory, factory, TransactionLogIDField);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            // Reached only through the catch, which never returns normally; a missing row is
            // handled by FindOne, not here.
            return new TransactionLog();
        }

        /// <summary>
        /// GetTransactionLogSearch - Method for searching the TransactionLog Table with paging and sorting.
        /// </summary>
        /// <returns>Returns a list of transactionLog objects.</returns>
        public List<TransactionLog> GetTransactionLogSearch(
            long? transactionLogID,
            string belongTo,
            string recordID,
            string description,
            string type,
            int? statusID,
            string errorMessage,
            DateTime? sentDate,
            short? sentCount,
            DateTime? confirmedDate,
            short? divisionID,
            string messageFormat,
            DateTime? processedOn,
            string processedBy,
            int? flags,
            long? sourceSystemID,
            int? currentPage,
            int? pageSize,
            string sortBy,
            DateTime? createdOnFrom,
            DateTime? createdOnTo,
            string sourceSystemName,
            string externalTransactionID,
            string content,
            DateTime? processedOnFrom,
            DateTime? processedOnTo)
        {
            ISelectionFactory<GetTransactionLogSearchIdentity> selectionFactory = new GetTransactionLogSearchSelectionFactory();
            try
            {
                IDomainObjectFactory<TransactionLog> factory = new GetTransactionLogSearchFactory();
                // Arguments must stay in the constructor's order; many share a type, so a swap
                // still compiles and silently filters on the wrong column.
                GetTransactionLogSearchIdentity identity = new GetTransactionLogSearchIdentity(transactionLogID, belongTo, recordID, description, type, statusID, errorMessage, sentDate, sentCount, confirmedDate, divisionID, messageFormat, processedOn, processedBy, flags, sourceSystemID, currentPage, pageSize, sortBy, createdOnFrom, createdOnTo, sourceSystemName, externalTransactionID, content, processedOnFrom, processedOnTo);
                return this.Find(selectionFactory, factory, identity);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<TransactionLog>();
        }

        /// <summary>
        /// This method adds a TransactionLog data into the TransactionLog table.
        /// </summary>
        /// <param name="transactionLog">The transactionLog object to be added.</param>
        public void Add(TransactionLog transactionLog)
        {
            TransactionLogInsertFactory insertFactory = new TransactionLogInsertFactory();
            try
            {
                this.Add(insertFactory, transactionLog);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, insertFactory);
            }
        }

        /// <summary>
        /// This method removes a TransactionLog data in the TransactionLog table, based on the primary key.
        /// </summary>
        /// <param name="TransactionLogID">The TransactionLogID primary key to be removed.</param>
        public void Remove(long TransactionLogID)
        {
            IDeleteFactory<long> deleteFactory = new TransactionLogDeleteFactory();
            try
            {
                this.Remove(deleteFactory, TransactionLogID);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, deleteFactory);
            }
        }

        /// <summary>
        /// This method updates a TransactionLog data in the TransactionLog table, based on the primary key.
        /// </summary>
        /// <param name="transactionLog">The transactionLog object to be modified.</param>
        public void Save(TransactionLog transactionLog)
        {
            TransactionLogUpdateFactory updateFactory = new TransactionLogUpdateFactory();
            try
            {
                this.Save(updateFactory, transactionLog);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, updateFactory);
            }
        }

        /// <summary>
        /// ProcessManyTransactionLogXML - Method for processing the transaction logs from XML string to the TransactionLog DB.
        /// </summary>
        /// <param name="itemXML">XML string containing Transaction logs.</param>
        /// <returns>Returns a List of transaction log.</returns>
        public List<TransactionLog> ProcessManyTransactionLogXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyTransactionLogXMLSelectionFactory();
            try
            {
                IDomainObjectFactory<TransactionLog> factory = new ProcessManyTransactionLogXMLFactory();
                // Rows are returned only as the procedure sends them back, so the list may not
                // line up one-to-one with the entries in the XML.
                return this.Find(selectionFactory, factory, itemXML);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<TransactionLog>();
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and always throws. Error 50000 is a
        /// user-raised error from the stored procedures, and its state picks the kind.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Check for errors raised by the repository stored procedures.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // State 1 expects a message of the form "parameter:text". Without a colon
                        // the second index throws IndexOutOfRangeException; extra colons cut the
                        // text at the second one.
                        string[] dbParameterErrorPair = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dbParameterErrorPair[0]), dbParameterErrorPair[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 marks a concurrency conflict, such as a row changed or removed
                        // since it was read.
                        throw new ConcurrencyViolationException(ex.Message, ex);

                }
            }

            // Error is not a repository exception, wrap and
            // re-throw to parent.
            throw new RepositoryFailureException(ex);
        }
    }
}
