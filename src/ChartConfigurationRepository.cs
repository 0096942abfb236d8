using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///	Repository object for <see cref="ChartConfiguration"/> objects.
	/// </summary>
	public sealed class ChartConfigurationRepository : Repository<ChartConfiguration>
	{
		/// <summary>
		///	Initializes a new instance of the <see cref="ChartConfigurationRepository"/> class.
		/// </summary>
		/// <param name='databaseName'>
		/// The database name.
		/// </param>
		public ChartConfigurationRepository(string databaseName)
			: base(databaseName)
		{
		}

		#region Public Methods
		
		/// <summary>
		/// This method is used to select all ChartConfiguration.
		/// </summary>
		/// <returns>
		/// List of ChartConfiguration.
		/// </returns>
		public List<ChartConfiguration> GetAllFromChartConfiguration()
		{
			// The selection factory is created outside the try block so that HandleSqlException
			// can use it to map parameter names when the stored procedure fails.
			var m = new GetAllFromChartConfigurationSelectionFactory();

			try 
			{
				var nullableIdentity = new NullableIdentity();
				// NullableIdentity carries no values; the stored procedure takes no parameters.
				return Find(m, new GetAllFromChartConfigurationFactory(), nullableIdentity);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, m);
			}
			// This line is reached only if HandleSqlException returns, and as shown it always
			// throws, so in practice callers get either the rows or an exception.
			return new List<ChartConfiguration>();
		}

		
		/// <summary>
		/// This method is used to select ChartConfiguration by ChartConfigurationID.
		/// </summary>
		/// <returns>
		/// ChartConfiguration.
		/// </returns>
		public ChartConfiguration GetChartConfigurationByChartConfigurationID(long ChartConfigurationIDField)
		{
			var m = new GetChartConfigurationByChartConfigurationIDSelectionFactory();

			try 
			{
				// FindOne receives the raw id, which the selection factory binds as the single
				// Int64 parameter.
				return FindOne(m, new GetChartConfigurationByChartConfigurationIDFactory(), ChartConfigurationIDField);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, m);
			}
			// HandleSqlException always throws, so this default entity is not returned for a SQL
			// error.
			return new ChartConfiguration();
		}

		
		/// <summary>
		/// This method is used to select ChartConfigurationsearch.
		/// </summary>
		/// <returns>
		/// List of ChartConfiguration.
		/// </returns>
		public List<ChartConfiguration> GetChartConfigurationSearch(long? chartConfigurationID, string name, string description, int? instrumentID, int? schemeID, string owners, int? statusID, int? standardID, int? standardSetID, string chartValue, string standardName, int? chartTypeID, int? controlStrategyID, short? divisionID, int? locationID, bool? active, string digestCode, int? currentPage, int? pageSize, string sortBy)
		{
			var m = new GetChartConfigurationSearchSelectionFactory();

			try 
			{
				// Every filter is passed through as given, and null filters are still sent as
				// parameters, so the argument order here must match the identity constructor
				// exactly.
				var getChartConfigurationSearchIdentity = new GetChartConfigurationSearchIdentity(chartConfigurationID, name, description, instrumentID, schemeID, owners, statusID, standardID, standardSetID, chartValue, standardName, chartTypeID, controlStrategyID, divisionID, locationID, active, digestCode, currentPage, pageSize, sortBy);
				return Find(m, new GetChartConfigurationSearchFactory(), getChartConfigurationSearchIdentity);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, m);
			}
			return new List<ChartConfiguration>();
		}

		
		/// <summary>
		/// This method is used to insert ChartConfiguration.
		/// </summary>
		/// <param name='chartConfiguration'>
		/// The ChartConfiguration.
		/// </param>
		public void Add(ChartConfiguration chartConfiguration)
		{
			// The insert factory also acts as the name mapper, so validation errors raised by the
			// insert procedure name entity properties.
			var m = new ChartConfigurationInsertFactory();

			try 
			{
				Add(m, chartConfiguration);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, m);
			}
		}

		/// <summary>
		/// This method is used to delete ChartConfiguration.
		/// </summary>
		/// <param name='ChartConfigurationID'>
		/// The ChartConfiguration Id.
		/// </param>
		public void Remove(long ChartConfigurationID)
		{
			// Delete takes only the id, so the delete factory must map the parameter names that
			// the delete procedure reports.
			IDeleteFactory<long> deleteFactory = new ChartConfigurationDeleteFactory();

			try 
			{
				Remove(deleteFactory, ChartConfigurationID);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, deleteFactory);
			}
		}

		/// <summary>
		/// This method is used to update ChartConfiguration.
		/// </summary>
		/// <param name='chartConfiguration'>
		/// The ChartConfiguration.
		/// </param>
		public void Save(ChartConfiguration chartConfiguration)
		{
			// The update factory maps lower-camel parameter names such as "name" to properties
			// such as "Name" when it reports validation errors.
			ChartConfigurationUpdateFactory updateFactory = new ChartConfigurationUpdateFactory();

			try 
			{
				Save(updateFactory, chartConfiguration);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, updateFactory);
			}
		}

		
		/// <summary>
		/// This method is used to select ChartConfiguration_List.
		/// </summary>
		/// <returns>
		/// List of ProcessManyChartConfigurationXML.
		/// </returns>
		public List<ChartConfiguration> ProcessManyChartConfigurationXML(string itemXML)
		{
			var m = new ProcessManyChartConfigurationXMLSelectionFactory();

			try 
			{
				// The XML string is passed unchanged to the factory; the rows the procedure
				// returns are built into entities.
				return Find(m, new ProcessManyChartConfigurationXMLFactory(), itemXML);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, m);
			}
			return new List<ChartConfiguration>();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Translates a SqlException into a repository exception and never returns normally.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Error 50000 is the number SQL Server gives to errors raised with a message string,
			// so only those errors carry the custom states below.
			const int CustomExceptionErrorNumber = 50000;

			if (ex.Number == CustomExceptionErrorNumber)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The validation message must have the form "parameter:text". Without a
						// colon, message[1] throws IndexOutOfRangeException.
						string[] message = ex.Errors[0].Message.Split(':');
						// The mapper throws ArgumentException for a parameter name it does not
						// know, which replaces the validation error.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Any other number or state, including error 50000 with an unrecognised state, becomes
			// a general failure.
			throw new RepositoryFailureException(ex);
		}

		#endregion
	}
}
