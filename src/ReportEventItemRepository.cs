/*
 * Gives callers typed query and update methods for ReportEventItem on top of the generic
 * Repository base. Each method pairs a factory that builds the stored-procedure command with, for
 * queries, a factory that turns rows into entities, then hands them to the base Find, FindOne,
 * Add, Save or Remove. Any SqlException goes to HandleSqlException together with the command
 * factory, which also acts as the name mapper for the exception thrown.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for ReportEventItem
    /// </summary>
    public sealed class ReportEventItemRepository : Repository<ReportEventItem>
    {
        #region Constructors 
        /// <summary>
        /// The database name goes straight to the base class, and this class holds no fields of its
        /// own.
        /// </summary>
        public ReportEventItemRepository(string databaseName)
            : base(databaseName) { }

        #endregion

        #region Queries 

        public List<ReportEventItem> GetAllFromReportEventItem()
        {
            // Declared before the try so that the catch block can pass it to HandleSqlException as
            // the mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromReportEventItemSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
               return Find(selectionFactory, new GetAllFromReportEventItemFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException throws on every path, so control never arrives here from the
            // catch. The return exists only because the compiler requires every path to return.
            return new List<ReportEventItem>();
        }

        public List<ReportEventItem> GetManyReportEventItemByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The same GetManyByIDSSelectionFactory also serves the order repository; only the
                // name string carried in the identity differs.
                GetManyByIDSSearchIdentity getManyByIDSSearchIdentity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyReportEventItemByIDs", "");
               return Find(selectionFactory, new GetManyReportEventItemByIDsFactory(), getManyByIDSSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ReportEventItem>();
        }

        public ReportEventItem GetReportEventItemByReportEventItemID(int ReportEventItemIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetReportEventItemByReportEventItemIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetReportEventItemByReportEventItemIDFactory(), ReportEventItemIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new ReportEventItem();
        }

        /// <summary>
        /// All the filters are optional and are packed into one search identity in the same order
        /// as the selection factory's parameters.
        /// </summary>
        public List<ReportEventItem> GetReportEventItemSearch(int? reportEventItemID, int? reportEventID, int? reportBatchEventID, string belongsTo, long? recordID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetReportEventItemSearchIdentity> selectionFactory = new GetReportEventItemSearchSelectionFactory();
            try
            {
                GetReportEventItemSearchIdentity getReportEventItemSearchIdentity = new GetReportEventItemSearchIdentity(reportEventItemID, reportEventID, reportBatchEventID, belongsTo, recordID, flags, currentPage, pageSize, sortBy);
               return Find(selectionFactory, new GetReportEventItemSearchFactory(), getReportEventItemSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ReportEventItem>();
        }
        #endregion

        #region Mutators 
        /// <summary>
        /// This overload builds the insert factory. The call inside resolves to the inherited
        /// two-argument Add, not back to this method.
        /// </summary>
        public void Add(ReportEventItem reportEventItem)
        {
            ReportEventItemInsertFactory reportEventItemInsertFactory = new ReportEventItemInsertFactory();
            try
            {
                Add(reportEventItemInsertFactory, reportEventItem);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, reportEventItemInsertFactory);            
            }
        }

        /// <summary>
        /// Only the key is needed, and the delete factory turns it into the procedure's single
        /// parameter.
        /// </summary>
        public void Remove(int ReportEventItemID)
        {
           IDeleteFactory<int> reportEventItemDeleteFactory = new ReportEventItemDeleteFactory();
            try
            {
                Remove(reportEventItemDeleteFactory, ReportEventItemID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, reportEventItemDeleteFactory);
            }
        }

        /// <summary>
        /// The whole item is passed; the update factory sends its ID along with every other stored
        /// field.
        /// </summary>
        public void Save(ReportEventItem reportEventItem)
        {
            ReportEventItemUpdateFactory reportEventItemUpdateFactory = new ReportEventItemUpdateFactory();
            try
            {
                Save(reportEventItemUpdateFactory, reportEventItem);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, reportEventItemUpdateFactory);     
            }
        }
        #endregion

        #region Spoc Procedures

        /// <summary>
        /// Returns the rows produced by the XML procedure as items, each including ActionRequired.
        /// </summary>
        public List<ReportEventItem> ProcessManyReportEventItemXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyReportEventItemXMLSelectionFactory();
            try
            {
               return Find(selectionFactory, new ProcessManyReportEventItemXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ReportEventItem>();
        }

        #endregion

        #region Exception handling

        /// <summary>
        /// Converts a SqlException into one of three repository exceptions and never returns
        /// normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further. State then tells a validation error
            // from a concurrency violation, and any other state falls through to the generic
            // failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) //user defined exception from spoc procedures/Triggers(meets user defined standard)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: //validation exception (custom exception)
                        // Expects the first error's message in the form parameter:text. Split cuts
                        // at every colon, so index 1 holds only the text between the first and
                        // second colon. For "belongsTo:required", the update mapper gives
                        // BelongsTo and the message "required". A message with no colon fails on
                        // the index instead.
                        string[] parameterInformation = ex.Errors[0].Message.Split(':');
                        // If the mapper rejects the name, its ArgumentException escapes in place
                        // of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameterInformation[0]), parameterInformation[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError: //concurrency violation (custom exception)
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for errors that are not user-raised, and for user-raised errors with any
            // other State.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
