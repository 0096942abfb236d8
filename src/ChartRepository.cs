/*
 * Exposes Chart reads and writes by pairing the base Repository<Chart> operations with a factory
 * for each stored procedure. A selection, insert, update or delete factory builds the command, and
 * for reads a domain object factory turns each row into a Chart. Each public method catches only
 * SqlException. It passes the exception, along with the factory that built the command, to
 * HandleSqlException, which rethrows it as a repository exception.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This component provides all the major CRUD operations needed to operate with
	/// all Chart instances that are stored in the database.  This component can be used in
	/// conjunction with the Chart class to allow transient Chart objects
	/// to be persisted to long-term memory store in the form of a RDBMS.
	/// </summary>
	public sealed class ChartRepository : Repository<Chart>
	{
		#region Constructor
		/// <summary>
		/// Create a new instance of the ChartRepository
		/// class for a given database type for a
		/// default connection.
		/// </summary>
		/// <param name="databaseName">The name of the database that the repository
		/// uses for its long-term persistence needs.</param>
		public ChartRepository(String databaseName)
			: base(databaseName)
		{
		}
		#endregion

		#region Methods
		#region GetAllFromChart
		public List<Chart> GetAllFromChart()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromChartSelectionFactory();

			try
			{
				// GetAllFromChartSelectionFactory ignores this argument and adds no parameters. It
				// is passed because Find expects a value of the selection factory's identity type.
				NullableIdentity domainObject = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromChartFactory(), domainObject);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			// HandleSqlException throws on every path, so control never arrives here from the
			// catch. The return exists because the compiler requires every code path to return a
			// value.
			return new List<Chart>();
		}
		#endregion
		#region GetChartByChartID
		public Chart GetChartByChartID(long ChartIDField)
		{
			ISelectionFactory<Int64> selectionFactory = new GetChartByChartIDSelectionFactory();

			try
			{
				// FindOne receives the key directly as the selection argument, and the selection
				// factory adds it as the ChartIDField parameter.
				return FindOne(selectionFactory, new GetChartByChartIDFactory(), ChartIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			// This fallback return exists for the same compiler reason as the one in
			// GetAllFromChart.
			return new Chart();
		}
		#endregion
		#region GetChartSearch
		public List<Chart> GetChartSearch(
			Int64? chartID,
			Int64? chartDataID,
			Int64? chartSetID,
			String name,
			Int32? chartTypeID,
			Int32? sequence,
			Int16? divisionID,
			Int32? locationID,
			Boolean? active,
			Int32? flags,
			Int32? dataSourceID,
			Int32? currentPage,
			Int32? pageSize,
			String sortBy)
		{
			ISelectionFactory<GetChartSearchIdentity> selectionFactory = new GetChartSearchSelectionFactory();

			try
			{
				// Arguments left null are passed through unchanged as nulls, and currentPage,
				// pageSize and sortBy travel the same way to the search procedure.
				GetChartSearchIdentity domainObject = new GetChartSearchIdentity(chartID,
																				chartDataID,
																				chartSetID,
																				name,
																				chartTypeID,
																				sequence,
																				divisionID,
																				locationID,
																				active,
																				flags,
																				dataSourceID,
																				currentPage,
																				pageSize,
																				sortBy);
																			
				return Find(selectionFactory, new GetChartSearchFactory(), domainObject);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Chart>();
		}
		#endregion
		#region Insert methods
		public void Add(
			Chart	chart)
		{
			ChartInsertFactory insertFactory = new ChartInsertFactory();

			try
			{
				// Calls the inherited Add overload with the same chart object that the insert
				// factory reads its parameter values from.
				Add(insertFactory, chart);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}
		#endregion

		#region Delete methods
		public void Remove(long ChartID)
		{
			IDeleteFactory<Int64> deleteFactory = new ChartDeleteFactory();

			try
			{
				// The key goes straight to the inherited Remove, and ChartDeleteFactory adds it as
				// the ChartID parameter.
				Remove(deleteFactory, ChartID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		#endregion
		#region Update methods
		public void Save(
			Chart	chart)
		{
			ChartUpdateFactory updateFactory = new ChartUpdateFactory();

			try
			{
				Save(updateFactory, chart);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
		#endregion
		#region ProcessManyChartXML
		public List<Chart> ProcessManyChartXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyChartXMLSelectionFactory();

			try
			{
				// The XML string is passed unchanged, and the rows that come back are mapped by
				// ProcessManyChartXMLFactory.
				return Find(selectionFactory, new ProcessManyChartXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Chart>();
		}
		#endregion
		#region private methods

		/// <summary>
		/// Only a user-raised error number is examined further, and its State decides between a
		/// validation error and a concurrency error. Any other number or state falls through to
		/// RepositoryFailureException, so the method throws on every path.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
	            switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Splits the first error's message on ':' and treats the text before the
						// first colon as a database parameter name and the next piece as the
						// message. For example, "name:Required" with ChartInsertFactory as mapper
						// gives property Name and message Required. Text after a second colon is
						// dropped, and a name the mapper does not know makes it throw
						// ArgumentException instead.
						String[] ExDetails = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(ExDetails[0]), ExDetails[1], ex);

					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
		#endregion
		#endregion
	}
}
