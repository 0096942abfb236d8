/*
 * Offers three read-only queries for ReportEventOrder over the generic Repository base: all rows,
 * many rows by an ID list, and one row by key. Each query pairs a selection factory that builds
 * the command with a row factory that builds entities. Any SqlException goes to
 * HandleSqlException, with the selection factory serving as the name mapper. There are no insert,
 * update or delete methods.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for ReportEventOrder
    /// </summary>
    public sealed class ReportEventOrderRepository : Repository<ReportEventOrder>
    {
        #region Constructors 
        public ReportEventOrderRepository(string databaseName)
            : base(databaseName) { }

        #endregion

        #region Queries 

        public List<ReportEventOrder> GetAllFromReportEventOrder()
        {
            // Declared outside the try so that the catch block can still pass it on as the mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromReportEventOrderSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
               return Find(selectionFactory, new GetAllFromReportEventOrderFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Returned only if HandleSqlException comes back without throwing.
            return new List<ReportEventOrder>();
        }

        public List<ReportEventOrder> GetManyReportEventOrderByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // Uses the same selection factory as the item repository's by-IDs query; only the
                // name GetManyReportEventOrderByIDs in the identity differs.
                GetManyByIDSSearchIdentity getManyByIDSSearchIdentity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyReportEventOrderByIDs", "");
               return Find(selectionFactory, new GetManyReportEventOrderByIDsFactory(), getManyByIDSSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ReportEventOrder>();
        }

        public ReportEventOrder GetReportEventOrderByReportEventOrderID(int ReportEventOrderIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetReportEventOrderByReportEventOrderIDSelectionFactory();
            try
            {
                // The key goes to the single-parameter selection factory. The empty
                // ReportEventOrder below is the fallback if the error handler returns.
                return FindOne(selectionFactory, new GetReportEventOrderByReportEventOrderIDFactory(), ReportEventOrderIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new ReportEventOrder();
        }
        #endregion
    }
}
