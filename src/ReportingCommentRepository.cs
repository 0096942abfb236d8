/*
 * Exposes reads, searches, insert, update and delete for reporting comments. Each one pairs a
 * command-building factory with a row-mapping factory and hands both to the generic Repository
 * base. Every public method creates fresh factories, calls the matching base method, and sends any
 * SqlException to HandleSqlException, which turns it into a repository exception and always
 * throws. The factory passed there as the mapper is the one whose parameter names a database error
 * may mention.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository class for ReportingComment entity.
    /// The class is used to perform typical CRUD(and search) operations on the underlying database.
    /// It works with a single entity type only. 
    /// </summary>
    public sealed class ReportingCommentRepository : Repository<ReportingComment>
    {
        /// <summary>
        /// The database name is passed unchanged to the base class.
        /// </summary>
        public ReportingCommentRepository(string databaseName)
            : base(databaseName)
        {
        }//Constructor

        public List<ReportingComment> GetAllFromReportingComment()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromReportingCommentSelectionFactory();
            try
            {
                NullableIdentity id = new NullableIdentity();
                // Find is generic over an identity type, so an empty NullableIdentity fills that
                // slot for a query without criteria.
                return Find<NullableIdentity>(selectionFactory, new GetAllFromReportingCommentFactory(), id);
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught; other exceptions, such as a failure in the row
                // factory, pass through unchanged.
                HandleSqlException(ex, selectionFactory);
            }
            // We never get here. HandleSqlException() always rethrows an exception. But the compiler don't know that! 
            return new List<ReportingComment>();
        }

        public ReportingComment GetReportingCommentByReportingCommentID(Int64 ReportingCommentIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetReportingCommentByReportingCommentIDSelectionFactory();
            try
            {
                return FindOne<Int64>(selectionFactory, new GetReportingCommentByReportingCommentIDFactory(), ReportingCommentIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // We never get here. HandleSqlException() always rethrows an exception. But the compiler don't know that! 
            return new ReportingComment();
        }

        /// <summary>
        /// extraParameter defaults to an empty string, so callers that leave it out still pass a
        /// non-null value.
        /// </summary>
        public List<ReportingComment> GetManyReportingCommentsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The stored procedure name travels in the identity object rather than being fixed
                // in GetManyByIDSSelectionFactory.
                GetManyByIDSSearchIdentity id = new GetManyByIDSSearchIdentity(xmlFields, searchField,"GetManyReportingCommentsByField", extraParameter);
                return Find<GetManyByIDSSearchIdentity>(selectionFactory, new GetReportingCommentSearchFactory(), id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // We never get here. HandleSqlException() always rethrows an exception. But the compiler don't know that! 
            return new List<ReportingComment>();
        }

        public List<ReportingComment> GetReportingCommentSearch(Int64? reportingCommentID, string belongsTo, Int64? recordID, string comment, int? flags, int? flagsOperator, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetReportingCommentSearchIdentity> selectionFactory = new GetReportingCommentSearchSelectionFactory();
            try
            {
                // All nine arguments, including the paging and sort values, are packed into one
                // identity in this order.
                GetReportingCommentSearchIdentity id = new GetReportingCommentSearchIdentity(reportingCommentID, belongsTo, recordID, comment, flags, flagsOperator, currentPage, pageSize, sortBy);
                return Find<GetReportingCommentSearchIdentity>(selectionFactory, new GetReportingCommentSearchFactory(), id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // We never get here. HandleSqlException() always rethrows an exception. But the compiler don't know that! 
            return new List<ReportingComment>();
        }

        public void Add(ReportingComment reportingComment)
        {
            ReportingCommentInsertFactory insertFactory = new ReportingCommentInsertFactory();
            try
            {
                // Calls the base Add overload with the insert factory, which also serves as the
                // error mapper.
                Add(insertFactory, reportingComment);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(Int64 ReportingCommentID)
        {
            IDeleteFactory<Int64> deleteFactory = new ReportingCommentDeleteFactory();
            try
            {
                Remove<Int64>(deleteFactory, ReportingCommentID);
            }
            catch (SqlException ex)
            {
                // The delete factory is the mapper here, so validation errors from the delete are
                // named by its parameters.
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(ReportingComment reportingComment)
        {
            ReportingCommentUpdateFactory updateFactory = new ReportingCommentUpdateFactory();
            try
            {
                Save(updateFactory, reportingComment);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        public List<ReportingComment> ProcessManyReportingCommentXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyReportingCommentXMLSelectionFactory();
			try
			{
				// The raw XML string is itself the identity, so it reaches the selection factory
				// unchanged.
				return Find<string>(selectionFactory, new ProcessManyReportingCommentXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// We never get here. HandleSqlException() always rethrows an exception. But the compiler don't know that! 
			return new List<ReportingComment>();
		}

        #region Helper Methods

        /// <summary>
        /// Always throws. A user-raised error with the validation state becomes a
        /// RepositoryValidationException, and one with the concurrency-violation state becomes a
        /// ConcurrencyViolationException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message must read name:text. For example,
                        // comment:Required yields property Comment and message Required. A name
                        // the mapper does not know makes it throw ArgumentException, and a message
                        // without a colon makes items[1] throw IndexOutOfRangeException; either
                        // way, that exception is thrown instead of the validation one. Text after
                        // a second colon is dropped, since only items[1] is used.
                        string[] items = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(items[0]),
                            items[1],
                            ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for every other error number, and for user-raised errors whose state matches
            // neither case above.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }//Class ReportingCommentRepository
}//Namespace
