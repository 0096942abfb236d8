/*
 * Public entry point for loading and persisting InstrumentConfiguration entities. Each method
 * pairs a command factory with, for reads, a row factory, and hands them to the base Repository's
 * Find, FindOne, Add, Remove or Save. Every method catches SqlException and passes it to
 * HandleSqlException together with the factory in use, which acts as the name mapper.
 * HandleSqlException throws on every path, so the values returned after the catch blocks exist
 * only because C# requires each path to return.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Collections.Generic;
using System.Data.SqlClient;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that implements the repository pattern to abstract
	/// the loading and persistence of InstrumentConfiguration entities.
	/// </summary>
	/// <remarks>The repository pattern is discussed at length here: 
	/// http://msdn.microsoft.com/en-us/library/ff649690.aspx</remarks>
	public sealed class InstrumentConfigurationRepository : Repository<InstrumentConfiguration>
	{  

		/// <summary>
		/// constructor used to pass the connection string to the repository.
		/// </summary>
		/// <param name="databaseName">The name of the database from the config
		/// file that you want to use for data access.</param>
		public InstrumentConfigurationRepository(string databaseName) : base(databaseName) {}


/// <summary>
/// The NullableIdentity passed in is never read, because the selection factory sends no parameters.
/// </summary>
public List<InstrumentConfiguration> GetAllFromInstrumentConfiguration()
		{
            var selectionFactory = new GetAllFromInstrumentConfigurationSelectionFactory();

            try
            {
                var guid = new NullableIdentity();
  
                  return Find(selectionFactory, new GetAllFromInstrumentConfigurationFactory(),guid);
  
            }
            	catch(SqlException ex)
			{
				// That factory's mapper maps no names, so a validation error from this procedure
				// surfaces as ArgumentException instead of RepositoryValidationException.
				HandleSqlException(ex, selectionFactory);
			}

            return new List<InstrumentConfiguration>();
		}
		
		/// <summary>
		/// ids goes as one string straight to the procedure, and the rows are built by
		/// GetInstrumentConfigurationByInstrumentConfigurationIDFactory.
		/// </summary>
		public List<InstrumentConfiguration> GetManyInstrumentConfigurationByInstrumentConfigurations(string  ids)
		{
            var selectionFactory = new GetManyInstrumentConfigurationByInstrumentConfigurationIDsSelectionFactory();

            try
            {
                  return Find<string>(selectionFactory, new GetInstrumentConfigurationByInstrumentConfigurationIDFactory(), ids);
            }
            	catch(SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

            return new List<InstrumentConfiguration>();
		}

        

        

        

        public InstrumentConfiguration GetInstrumentConfigurationByInstrumentConfigurationID(int  InstrumentConfigurationIDField)
		{
            var selectionFactory = new GetInstrumentConfigurationByInstrumentConfigurationIDSelectionFactory();

            try
            {
                  return FindOne(selectionFactory, new GetInstrumentConfigurationByInstrumentConfigurationIDFactory(), InstrumentConfigurationIDField);
            }
            	catch(SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
     
            return new InstrumentConfiguration();
		}

		/// <summary>
		/// The arguments are passed to GetInstrumentConfigurationSearchIdentity by position.
		/// Reordering either signature would silently swap values between parameters of the same
		/// type, such as lowerWeight and upperWeight.
		/// </summary>
		public List<InstrumentConfiguration> GetInstrumentConfigurationSearch(int?  instrumentConfigurationID, int?  locationID, string  model, string  manufacturer, int?  baudRate, int?  parity, int?  stopBits, int?  dataBits, int?  lowerWeight, int?  upperWeight, int?  multiplier, int?  skipBefore, int?  chopAfter, int?  msgSize, string  getDataImmediate, string  getDataStable, string  resetCommand, string  getSerialNO, int?  flags, decimal?  calibrationTolerance, int?  currentPage, int?  pageSize, string  sortBy)
		{
             var selectionFactory = new GetInstrumentConfigurationSearchSelectionFactory();

            try
            {
				var identity = new GetInstrumentConfigurationSearchIdentity(instrumentConfigurationID, locationID, model, manufacturer, baudRate, parity, stopBits, dataBits, lowerWeight, upperWeight, multiplier, skipBefore, chopAfter, msgSize, getDataImmediate, getDataStable, resetCommand, getSerialNO, flags, calibrationTolerance, currentPage, pageSize, sortBy);

                  return Find(selectionFactory, new GetInstrumentConfigurationSearchFactory(), identity);
            }
            	catch(SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
     
            return new List<InstrumentConfiguration>();
		}
 
		/// <summary>
		/// The factory variable serves as both the insert factory and the name mapper given to
		/// HandleSqlException.
		/// </summary>
		public void Add(InstrumentConfiguration instrumentConfiguration)
		{
            var factory = new InstrumentConfigurationInsertFactory();
			try
			{
				Add(factory, instrumentConfiguration);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public void Remove(int  InstrumentConfigurationID)
		{
            var factory = new InstrumentConfigurationDeleteFactory();
			try
			{
				Remove(factory, InstrumentConfigurationID);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public void Save(InstrumentConfiguration instrumentConfiguration)
		{
            var factory = new InstrumentConfigurationUpdateFactory();
			try
			{
				Save(factory, instrumentConfiguration);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Only user-raised SQL errors are examined further. Any other error number, and any
		/// user-raised error whose State is neither handled code, ends in
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Expects the first error message in the form "parameter:text". For
						// example, "model:Model is required" gives "model", which the insert
						// factory maps to "Model", plus the text "Model is required". Text after a
						// second colon is dropped, and a message with no colon makes index 1 throw
						// IndexOutOfRangeException.
						var validationMessages = ex.Errors[0].Message.Split(':');
							throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(validationMessages[0]), validationMessages[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// Concurrency violations pass the SQL message through unchanged.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}

	}
}
