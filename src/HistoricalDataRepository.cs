/*
 * Wraps the generic Repository base for HistoricalData rows. Each public method builds the command
 * factory for one stored procedure and passes it, with a row factory or an entity, to a base-class
 * helper; any SqlException is turned into a repository exception. The factory is created before
 * the try block because the same object is handed to HandleSqlException, where it maps database
 * parameter names back to HistoricalData property names. HandleSqlException throws on every path,
 * so the fallback returns after each catch only satisfy the compiler and are not reached.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class HistoricalDataRepository : Repository<HistoricalData>
    { 
        /// <summary>
        /// The database name is passed straight to the Repository base constructor.
        /// </summary>
        public HistoricalDataRepository(string databaseName) : base(databaseName) { }

        public List<HistoricalData> GetAllFromHistoricalData()
        {
            var selectFactory = new GetAllFromHistoricalDataSelectionFactory();
            try
            {
                var identity = new NullableIdentity();
                // NullableIdentity is the selection argument for the select-all query, and
                // GetAllFromHistoricalDataFactory turns each returned row into a HistoricalData.
                return Find(selectFactory, new GetAllFromHistoricalDataFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<HistoricalData>();
        }

        public HistoricalData GetHistoricalDataByHistoricalDataID(long HistoricalDataIDField)
        {
            var selectFactory = new GetHistoricalDataByHistoricalDataIDSelectionFactory();
            try
            {
                return FindOne(selectFactory, new GetHistoricalDataByHistoricalDataIDFactory(), HistoricalDataIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new HistoricalData();
        }

        public List<HistoricalData> GetHistoricalDataSearch(Nullable<long> historicalDataID, Nullable<short> divisionID, Nullable<int> locationID, Nullable<int> clientID, Nullable<int> productID, string productSubCategory, Nullable<int> gradeID, Nullable<int> schemeID, string elementName, Nullable<int> preformedHeaderID, Nullable<int> unitID, string calculation, string prepWeight, string pilotType, string pilotFrequency, Nullable<DateTime> lastPilotDate, Nullable<bool> isPilotFirstSample, Nullable<decimal> lCL, Nullable<decimal> lCLWarning, Nullable<decimal> uCL, Nullable<decimal> uCLWarning, Nullable<bool> active, Nullable<int> flags, Nullable<int> departmentID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy, Nullable<bool> isClientSet, Nullable<bool> noPrepInstructionsSet, Nullable<bool> noWorkItemSet, Nullable<bool> noPilotInformationSet)
        {
            var selectFactory = new GetHistoricalDataSearchSelectionFactory();
            try
            {
                // The identity constructor takes isClientSet, noPrepInstructionsSet and
                // noWorkItemSet before currentPage, pageSize and sortBy, which is not the order of
                // this method's parameters. Edits here must follow the constructor's order, not
                // this signature's.
                var identity = new GetHistoricalDataSearchIdentity(historicalDataID, divisionID, locationID, clientID, productID, productSubCategory, gradeID, schemeID, elementName, preformedHeaderID, unitID, calculation, prepWeight, pilotType, pilotFrequency, lastPilotDate, isPilotFirstSample, lCL, lCLWarning, uCL, uCLWarning, active, flags, departmentID, isClientSet, noPrepInstructionsSet, noWorkItemSet, currentPage, pageSize, sortBy, noPilotInformationSet);
                return Find(selectFactory, new GetHistoricalDataSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<HistoricalData>();
        }

        public void Add(HistoricalData historicalData)
        {
            var insertFactory = new HistoricalDataInsertFactory();
            try
            {
                Add(insertFactory, historicalData);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
            return;
        }

        public void Remove(long HistoricalDataID)
        {
            var deleteFactory = new HistoricalDataDeleteFactory();
            try
            {
                Remove(deleteFactory, HistoricalDataID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
            return;
        }

        public void Save(HistoricalData historicalData)
        {
            var updateFactory = new HistoricalDataUpdateFactory();
            try
            {
                Save(updateFactory, historicalData);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
            return;
        }

        public List<HistoricalData> ProcessManyHistoricalDataXML(string itemXML)
        {
            var selectFactory = new ProcessManyHistoricalDataXMLSelectionFactory();
            try
            {
                // The XML string is the whole selection argument:
                // ProcessManyHistoricalDataXMLSelectionFactory binds it to the procedure's XML
                // parameter, and each returned row becomes a HistoricalData.
                return Find(selectFactory, new ProcessManyHistoricalDataXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<HistoricalData>();
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedure itself, identified by the user-raised error
            // number, are split by State; any other SQL error goes straight to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {

                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation error message is expected as "parameter:text". For example,
                        // "lCL:must be below uCL" gives property "LCL" through the update
                        // factory's mapper and the message "must be below uCL". Only the first
                        // error in the collection is read, and any text after a second colon is
                        // dropped by the split.
                        string[] location = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(location[0]), location[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // This line is reached for errors that are not user-raised, and for user-raised errors
            // whose State matches neither case above.
            throw new RepositoryFailureException(ex);
        }
    }
}
