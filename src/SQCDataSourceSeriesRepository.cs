namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Repository that manages persistence for SQCDataSourceSeries.
    /// </summary>
    public sealed class SQCDataSourceSeriesRepository : Repository<SQCDataSourceSeries>
	{
        /// <summary>
        /// Initialises a new instance of the SQCDataSourceSeriesRepository class.
        /// </summary>
        /// <param name="databaseName">Name of the database for the constructor of the base repository</param>
		public SQCDataSourceSeriesRepository(string databaseName)
		    : base(databaseName)
		{
		}

		/// <summary>
		/// Finds all SQCDataSourceSeries.
		/// </summary>
		/// <returns>List of SQCDataSourceSeries</returns>
		public List<SQCDataSourceSeries> GetAllFromSQCDataSourceSeries()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCDataSourceSeriesSelectionFactory();
			try
			{
				// The procedure takes no parameters. This identity only fills the generic Find
				// signature.
				var nullableIdentity = new NullableIdentity();
				return this.Find(selectionFactory, new GetAllFromSQCDataSourceSeriesFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

            // Reached only to satisfy the compiler, because HandleSqlException always throws.
            return new List<SQCDataSourceSeries>();
        }

		/// <summary>
		/// Finds the SQCDataSourceSeries with the specified database values.
		/// </summary>
		/// <param name="SQCDataSourceSeriesIDField">SQCDataSourceSeriesID</param>
		/// <returns>SQCDataSourceSeries</returns>
		public SQCDataSourceSeries GetSQCDataSourceSeriesBySQCDataSourceSeriesID(int SQCDataSourceSeriesIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetSQCDataSourceSeriesBySQCDataSourceSeriesIDSelectionFactory();
			try
			{
				return this.FindOne(selectionFactory, new GetSQCDataSourceSeriesBySQCDataSourceSeriesIDFactory(), SQCDataSourceSeriesIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

            // Reached only to satisfy the compiler, because HandleSqlException always throws.
            // Callers never receive this empty entity.
            return new SQCDataSourceSeries();
        }

        /// <summary>
        /// Finds the SQCDataSourceSeries with the specified search parameters.
        /// </summary>
        /// <param name="sQCDataSourceSeriesID">SQCDataSourceSeriesID : The ID of the data source series to which this data series belong</param>
        /// <param name="sQCDataSourceID">SQCDataSourceID : The ID of the data source to which this records belongs</param>
        /// <param name="name">Name : Name of the series used to display in the UI</param>
        /// <param name="dataPointTypeID">DataPointTypeID : Reference to the type post code - used to classify the date type nature e.g re-test, date analysed, report date etc.</param>
        /// <param name="columnName">ColumnName</param>
        /// <param name="flags">Flags : To define various flags bitwise</param>
        /// <param name="currentPage">For paging results. The page number of the results to return.</param>
        /// <param name="pageSize">For paging results. The number of records to return in each page of results.</param>
        /// <param name="sortBy">Sorting criteria.</param>
        /// <returns>List of SQCDataSourceSeries</returns>
        public List<SQCDataSourceSeries> GetSQCDataSourceSeriesSearch(int? sQCDataSourceSeriesID, int? sQCDataSourceID, string name, int? dataPointTypeID, string columnName, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
			ISelectionFactory<GetSQCDataSourceSeriesSearchIdentity> selectionFactory = new GetSQCDataSourceSeriesSearchSelectionFactory();
			try
			{
				// Null arguments are passed through, and the stored procedure decides how a null
				// filter or null paging value is treated.
				var identity = new GetSQCDataSourceSeriesSearchIdentity(sQCDataSourceSeriesID, sQCDataSourceID, name, dataPointTypeID, columnName, flags, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetSQCDataSourceSeriesSearchFactory(), identity);
            }
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

            // Reached only to satisfy the compiler, because HandleSqlException always throws.
            return new List<SQCDataSourceSeries>();
        }

        /// <summary>
        /// Persists new SQCDataSourceSeries to the repository.
        /// </summary>
        /// <param name="sQCDataSourceSeries">SQCDataSourceSeries<see cref="SQCDataSourceSeries"/> to be added.</param>
        public void Add(SQCDataSourceSeries sQCDataSourceSeries)
		{
			SQCDataSourceSeriesInsertFactory insertFactory = new SQCDataSourceSeriesInsertFactory();
			try
			{
				this.Add(insertFactory, sQCDataSourceSeries);
			}
			catch (SqlException ex)
			{
				// The insert factory maps the parameter name in a validation error back to an
				// entity property.
				HandleSqlException(ex, insertFactory);
			}
		}

        /// <summary>
        /// Deletes the specific SQCDataSourceSeries from the repository.
        /// </summary>
        /// <param name="SQCDataSourceSeriesID">SQCDataSourceSeriesID</param>
        public void Remove(int SQCDataSourceSeriesID)
        {
			IDeleteFactory<int> deleteFactory = new SQCDataSourceSeriesDeleteFactory();
			try
			{
				this.Remove(deleteFactory, SQCDataSourceSeriesID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
        }

        /// <summary>
        /// Saves the specified persistent SQCDataSourceSeries to the repository.
        /// </summary>
        /// <param name="sQCDataSourceSeries">SQCDataSourceSeries<see cref="SQCDataSourceSeries"/> to be saved.</param>
		public void Save(SQCDataSourceSeries sQCDataSourceSeries)
		{
			SQCDataSourceSeriesUpdateFactory updateFactory = new SQCDataSourceSeriesUpdateFactory();
			try
			{
				this.Save(updateFactory, sQCDataSourceSeries);
			}
			catch (SqlException ex)
			{
				// The update factory maps the parameter name in a validation error back to an
				// entity property.
				HandleSqlException(ex, updateFactory);
			}
		}

        /// <summary>
        /// Processes the SQCDataSourceSeries items supplied as XML.
        /// </summary>
        /// <param name="itemXML">XML</param>
        /// <returns>List of SQCDataSourceSeries</returns>
        public List<SQCDataSourceSeries> ProcessManySQCDataSourceSeriesXML(string itemXML)
        {
			// The whole XML document is sent as one string parameter. The result is the rows the
			// procedure returns.
			ISelectionFactory<string> selectionFactory = new ProcessManySQCDataSourceSeriesXMLSelectionFactory();
			try
			{
				return this.Find(selectionFactory, new ProcessManySQCDataSourceSeriesXMLFactory(), itemXML);
            }
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

            // Reached only to satisfy the compiler, because HandleSqlException always throws.
            return new List<SQCDataSourceSeries>();
        }

		/// <summary>
		/// Converts a SqlException into a repository exception and always throws, so no caller
		/// continues past it. Number 50000 is the SQL Server number for errors raised with a custom
		/// message text.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// State 1 means a validation error whose message has the form
					// "parameter:text". For example, "name:Required" becomes property "Name" with
					// message "Required". Text after a second colon is dropped.
					case SQLServer.ErrorCodes.ValidationError:
						{
							string[] messageParts = ex.Errors[0].Message.Split(':');
							throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
						}
					// State 2 means the stored procedure detected a concurrency conflict.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						{
							throw new ConcurrencyViolationException(ex.Message, ex);
						}
				}
			}

			// Any other number or state, including 50000 with another state, is reported as a
			// general failure.
			throw new RepositoryFailureException(ex);
		}
    }
}
