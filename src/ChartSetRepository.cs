/*
 * Exposes ChartSet reads and writes as typed methods over the generic Repository base. Each method
 * creates the factory for its stored procedure, hands it to a base call (Find, FindOne, Add,
 * Remove or Save) and catches only SqlException. HandleSqlException then converts that error into
 * a repository exception. It uses the same factory as a name mapper to turn a database parameter
 * name into an entity property name. Exceptions of other types pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ChartSetRepository : Repository<ChartSet>
    {
        public ChartSetRepository(string databaseName)
            : base(databaseName)
        {
        }

        public List<ChartSet> GetAllFromChartSet()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromChartSetSelectionFactory();
            try {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromChartSetFactory(), nullableIdentity, null);
            }
            catch (SqlException exception) {
                // The selection factory doubles as the name mapper here, and its lookup throws
                // ArgumentException for every name. A validation error on this path therefore
                // reaches the caller as ArgumentException.
                HandleSqlException(exception, selectionFactory);
            }
            // HandleSqlException throws on every path, so this return is never reached. The
            // compiler cannot see that, so it still requires a value.
            return new List<ChartSet>();
        }

        public ChartSet GetChartSetByChartSetID(long ChartSetIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetChartSetByChartSetIDSelectionFactory();
            try {
                return FindOne(selectionFactory, new GetChartSetByChartSetIDFactory(), ChartSetIDField, null);
            }
            catch (SqlException exception) {
                HandleSqlException(exception, selectionFactory);
            }
            // Unreachable for the same reason; the empty ChartSet only satisfies the return type.
            return new ChartSet();
        }

        public List<ChartSet> GetChartSetSearch(
            long? chartSetID,
            string chartSetName,
            string description,
            string standardName,
            int? schemeID,
            int? chartStatusID,
            int? standardID,
            int? instrumentID,
            int? assessmentStatusID,
            short? divisionID,
            int? locationID,
            bool? active,
            long? chartConfigurationID,
            int? flags,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            ISelectionFactory<GetChartSetSearchIdentity> selectionFactory = new GetChartSetSearchSelectionFactory();
            try {
                // The search arguments are bundled, in this order, into one identity object for
                // the selection factory, with nulls passed through as given.
                GetChartSetSearchIdentity getChartSetSearchIdentity = new GetChartSetSearchIdentity(chartSetID, chartSetName, description, standardName, schemeID, chartStatusID, standardID, instrumentID, assessmentStatusID, divisionID, locationID, active, chartConfigurationID, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetChartSetSearchFactory(), getChartSetSearchIdentity, null);
            }
            catch (SqlException exception) {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<ChartSet>();
        }

        public void Add(ChartSet chartSet)
        {
            ChartSetInsertFactory insertFactory = new ChartSetInsertFactory();
            try {
                // Uses the base Add overload that takes the insert factory. That factory also
                // supplies SetNewID for writing the generated key onto chartSet.
                Add(insertFactory, chartSet, null);
            }
            catch (SqlException exception) {
                HandleSqlException(exception, insertFactory);
            }
        }

        public void Remove(long ChartSetID)
        {
            IDeleteFactory<long> deleteFactory = new ChartSetDeleteFactory();
            try {
                Remove(deleteFactory, ChartSetID, null);
            }
            catch (SqlException exception) {
                HandleSqlException(exception, deleteFactory);
            }
        }

        public void Save(ChartSet chartSet)
        {
            ChartSetUpdateFactory updateFactory = new ChartSetUpdateFactory();
            try {
                Save(updateFactory, chartSet, null);
            }
            catch (SqlException exception) {
                HandleSqlException(exception, updateFactory);
            }
        }

        public List<ChartSet> ProcessManyChartSetXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyChartSetXMLSelectionFactory();
            try {
                return Find(selectionFactory, new ProcessManyChartSetXMLFactory(), itemXML, null);
            }
            catch (SqlException exception) {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<ChartSet>();
        }

        /// <summary>
        /// Always throws. Only a user-raised SQL error is examined further, and within it only two
        /// states are recognised. Any other number or state becomes a RepositoryFailureException
        /// wrapping the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
                switch (ex.State) {
                    case SQLServer.ErrorCodes.ValidationError: {
                        // The message is split as name:text. For "chartSetName:is required",
                        // strArray[0] "chartSetName" maps to "ChartSetName" and strArray[1] is "is
                        // required". Only the first error is read. A message without a colon makes
                        // strArray[1] throw IndexOutOfRangeException, and text after a second
                        // colon is dropped.
                        string[] strArray = ex.Errors[0].Message.Split(new[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strArray[0]), strArray[1], ex);
                    }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: {
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    }
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
