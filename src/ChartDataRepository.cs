/*
 * Gives callers chart data reads, search, insert, update and delete by pairing each operation with
 * a command factory and handing both to the generic base repository. Reads also pass a
 * row-building factory. Every operation catches SqlException and sends it to one handler, which
 * converts it into a repository exception and uses the operation's factory as the name mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    public sealed class ChartDataRepository: Repository<ChartData> 
    {         
        #region Constructors.        
        public ChartDataRepository(string databaseName) : base(databaseName) {}

        #endregion
        #region Methods.

        public List<ChartData> GetAllFromChartData()
        {
            // The selection factory is created outside the try so that it is still in scope in the
            // catch, where it serves as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromChartDataSelectionFactory();
            try
            {
                // An empty NullableIdentity is enough because the GetAllFromChartData selection
                // factory ignores its identity and adds no parameters.
                NullableIdentity identity = new NullableIdentity();
                return Find(factory, new GetAllFromChartDataFactory(), identity);
            }
            catch (SqlException ex) { HandleSqlException(ex, factory); }

            // C# requires a return on every path and cannot see that HandleSqlException always
            // throws, so this empty list only satisfies that rule.
            return new List<ChartData>();
        }        
        		
		public ChartData GetChartDataByChartDataID(System.Int64 ChartDataIDField)
		{
            ISelectionFactory<long> factory = new GetChartDataByChartDataIDSelectionFactory();

    		try { return FindOne(factory, new GetChartDataByChartDataIDFactory(), ChartDataIDField); }
            catch (SqlException ex) { HandleSqlException(ex, factory); }			
			return new ChartData();
		}				
        		
		public List<ChartData> GetChartDataSearch(System.Int64? chartDataID, System.Int64? chartSetID, System.String dataName, System.Int32? sequence, System.String reportedName, System.String elementSymbol, System.String digestCode, System.Int32? schemeID, System.String diplayValueFormat, System.Int32? unitID, System.String displayTransformValueFormat, System.String displayPTValueFormat, System.String displayDeltaValueFormat, System.String displayEWMAValueFormat, System.Int32? dataInstance, System.String transformExpression, System.Int16? divisionID, System.Int32? locationID, System.Boolean? active, System.Int32? flags, int? currentPage, int? pageSize, string sortBy)
		{
            ISelectionFactory<GetChartDataSearchIdentity> factory = new GetChartDataSearchSelectionFactory();

            try 
    		{
    			GetChartDataSearchIdentity identity = new GetChartDataSearchIdentity(chartDataID, chartSetID, dataName, sequence, reportedName, elementSymbol, digestCode, schemeID, diplayValueFormat, unitID, displayTransformValueFormat, displayPTValueFormat, displayDeltaValueFormat, displayEWMAValueFormat, dataInstance, transformExpression, divisionID, locationID, active, flags, currentPage, pageSize, sortBy);

                return Find(factory, new GetChartDataSearchFactory(), identity);
            }
            catch (SqlException ex) { HandleSqlException(ex, factory); }
			
			return new List<ChartData>();
		}						

        /// <summary>
        ///  Insert the specified instance of ChartData into the database.
        /// </summary>
        public void Add(ChartData chartData)
		{
			// The insert factory serves both to build the command and to map parameter names if
			// the insert fails.
			ChartDataInsertFactory factory = new ChartDataInsertFactory();
            try { Add(factory, chartData); }
            catch (SqlException ex) { HandleSqlException(ex, factory); }
        }        
		
		public void Remove(System.Int64 ChartDataID)
		{
			ChartDataDeleteFactory factory = new ChartDataDeleteFactory();			
			try { Remove(factory, ChartDataID); }
            catch (SqlException ex) { HandleSqlException(ex, factory); }
        }        
        public void Save(ChartData chartData)
        {
			ChartDataUpdateFactory factory = new ChartDataUpdateFactory();
            try { Save(factory, chartData); }
            catch (SqlException ex) { HandleSqlException(ex, factory); }
        }        

        public List<ChartData> ProcessManyChartDataXML(string itemXML)
		{
            ISelectionFactory<string> factory = new ProcessManyChartDataXMLSelectionFactory();
			
			try { return Find(factory, new ProcessManyChartDataXMLFactory(), itemXML); }
            catch (SqlException ex) { HandleSqlException(ex, factory); }
			
			return new List<ChartData>();
		}

        /// <summary>
        /// Handle a SqlException and rethrow a new domain specific
        /// exception wrapping it.
        /// </summary>
        /// <param name="ex"></param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Any custom defined exceptions
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // Validation
                        // the message must be in the form 'propertyName: error message'
                        string[] errorParts = ex.Errors[0].Message.Split(new char[] { ':' });
                        // The parameter name is mapped before the throw, so a name the mapper does
                        // not know raises its ArgumentException instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorParts[0]), errorParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency
                        // Concurrency conflicts keep the server's message and wrap the original
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // finally if we could not map the sql exception throw a generic repository failure
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
