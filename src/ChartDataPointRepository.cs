/*
 * Exposes lookups, searches, inserts, updates, deletes and XML batch processing of chart data
 * points through stored procedures. Each method creates the matching factory and passes it to an
 * operation of the Repository<ChartDataPoint> base. Every public method catches SqlException and
 * hands the same factory to HandleSqlException as the name mapper, so a database error that names
 * a procedure parameter is reported under the entity property name. HandleSqlException throws on
 * every path, turning user-raised validation and concurrency errors into their own exception types
 * and everything else into RepositoryFailureException.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Each method creates its factories anew on every call instead of keeping them in fields.
    /// </summary>
    public sealed class ChartDataPointRepository : Repository<ChartDataPoint>
    {
        #region [Construction]
        public ChartDataPointRepository(string databaseName)
            : base(databaseName)
        {
        }
        #endregion
        #region [Find ChartDataPoints]
        //Select Many
        public List<ChartDataPoint> GetAllFromChartDataPoint()
        {
            //Get Selection Factory
            ISelectionFactory<NullableIdentity> factory = new GetAllFromChartDataPointSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(factory,
                                        new GetAllFromChartDataPointFactory(),
                                        nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so control never reaches the return below;
                // that return is there only because the compiler cannot see the throw.
                HandleSqlException(ex, factory);
            }

            return new List<ChartDataPoint>();
        } // end GetAllFromChartDataPoint


        //Select One By ChartDataPointID
        public ChartDataPoint GetChartDataPointByChartDataPointID(long ChartDataPointIDField)
        {
            //Get Selection Factory
            ISelectionFactory<long> factory = new GetChartDataPointByChartDataPointIDSelectionFactory();
            try
            {
                return FindOne(factory,
                                        new GetChartDataPointByChartDataPointIDFactory(),
                                        ChartDataPointIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // As with the list methods, this fallback is not reached after a SqlException, because
            // the handler throws first.
            return new ChartDataPoint();

        } // end GetChartDataPointByChartDataPointID


        //Get ChartDataPoints By Multiple Fields
        public List<ChartDataPoint> GetChartDataPointSearch(long? chartDataPointID, long? chartDataID, long? chartSetID, string description, int? sequence, long? resultID, long? sampleID, DateTime? testedDateTime, string testedBy, long? parentRecordID, int? dataPointType, int? chartStatusID, int? standardID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            //Get Selection Factory
            ISelectionFactory<GetChartDataPointSearchIdentity> factory = new GetChartDataPointSearchSelectionFactory();
            try
            {
                // All eighteen arguments, including the paging values currentPage and pageSize and
                // the sortBy text, are packed in order into one identity object for the selection
                // factory.
                GetChartDataPointSearchIdentity chartDataPointIdentityValues = new GetChartDataPointSearchIdentity(chartDataPointID, chartDataID, chartSetID, description, sequence, resultID, sampleID, testedDateTime, testedBy, parentRecordID, dataPointType, chartStatusID, standardID, active, flags, currentPage, pageSize, sortBy);
                return Find(factory,
                                        new GetChartDataPointSearchFactory(),
                                         chartDataPointIdentityValues);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<ChartDataPoint>();
        } // end GetChartDataPointSearch

        // Add ChartDataPoint
        public void Add(ChartDataPoint chartDataPoint)
        {

            //Get Selection Factory
            ChartDataPointInsertFactory factory = new ChartDataPointInsertFactory();

            try
            {
                // The insert factory is also the error mapper, so a validation error naming any
                // insert parameter is reported against the matching ChartDataPoint property.
                Add(factory, chartDataPoint);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        } // end Add


        //Remove ChartDataPoint
        //Remove Selection Factory
        public void Remove(long ChartDataPointID)
        {
            //Get Selection Factory
            IDeleteFactory<long> factory = new ChartDataPointDeleteFactory();

            try
            {
                // The delete factory maps only ChartDataPointID, so a validation error naming any
                // other parameter ends in ArgumentException from the mapper instead of
                // RepositoryValidationException.
                Remove(factory, ChartDataPointID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

        }//end Remove


        //Save ChartDataPoint
        //Save Selection Factory
        public void Save(ChartDataPoint chartDataPoint)
        {
            //Get Selection Factory
            ChartDataPointUpdateFactory factory = new ChartDataPointUpdateFactory();

            try
            {
                // The same update factory is passed to the base Save and, on failure, to the
                // handler as the name mapper.
                Save(factory, chartDataPoint);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        } //end Save


        //ProcessManyChartDataPointXML
        public List<ChartDataPoint> ProcessManyChartDataPointXML(string itemXML)
        {
            //Get Selection Factory
            ISelectionFactory<string> factory = new ProcessManyChartDataPointXMLSelectionFactory();
            try
            {
                return Find(factory,
                                        new ProcessManyChartDataPointXMLFactory(),
                                         itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<ChartDataPoint>();
        } // end ProcessManyChartDataPointXML

        //Get ChartDataPoints By ChartDataPoint IDs
        public List<ChartDataPoint> GetChartDataPointsByChartDataPointIds(string chartDataPointIds)
        {
            //Get Selection Factory
            GetChartDataPointsByChartDataPointIDsSelectionFactory factory = new GetChartDataPointsByChartDataPointIDsSelectionFactory();
            try
            {
                // chartDataPointIds is passed as one string, so a list of IDs must already be
                // joined in the form the procedure expects.
                return Find(factory,
                    new GetChartDataPointsByChartDataPointIDsFactory(),
                    chartDataPointIds);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<ChartDataPoint>();
        } // end GetChartDataPointsByChartDataPointIds


        #endregion
        #region [Handle Sql Exceptions]
        //Handle Sql Exceptions
        private void HandleSqlException(SqlException ex,IDbToBusinessEntityNameMapper mapper)
        {

            // Only errors with the user-raised error number get special handling. Their State
            // selects the case, and any other number or state falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        //Field Name : Reason
                        string[] exceptions = ex.Errors[0].Message.Split(':');
                        // The first error's message is split on colons into field name and reason.
                        // For example, chartSetID:Required gives field chartSetID, mapped to
                        // ChartSetID, and reason Required. The message must contain a colon, or
                        // reading exceptions[1] throws IndexOutOfRangeException, and any text
                        // after a second colon is dropped.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptions[0]), exceptions[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency conflict keeps the SQL message and carries the original
                        // exception as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);

                }//end switch
            }

            // Reached for every other error, including user-raised errors whose State matches
            // neither case, so the method never returns normally.
            throw new RepositoryFailureException(ex);
        }//end HandleSqlEx
        #endregion
    }
}
