using System.Collections.Generic;

using System.Data.SqlClient;

using System;

using BraveNor.LIMS.DAL.BusinessEntities;   

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A repository class used to perform all tasks in relation to the InstrumentRun class.
    /// </summary>
    public sealed class InstrumentRunRepository : Repository<InstrumentRun>
	{
        /// <summary>
        /// Kept alongside the base class copy; nothing in this class reads it.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Constructor for a repository that is given a databaseName. This variable is used the connect to the right database
        /// </summary>
        /// <param name="databaseName"></param>
        public InstrumentRunRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        
        /// <summary>
        /// The general select method for the InstrumentRun object.
        /// </summary>
        public List<InstrumentRun> GetAllFromInstrumentRun()
        {
            // The factory is created outside the try so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromInstrumentRunSelectionFactory();
		    try
		    {
		        NullableIdentity identity = new NullableIdentity();
                return this.Find<NullableIdentity>(selectFactory, new GetAllFromInstrumentRunFactory(), identity, null);
            }
		    catch (SqlException ex)
		    {
				// HandleSqlException always throws, so the empty list below is only reached if
				// that rule changes.
				HandleSqlException(ex, selectFactory);
		    }
            // Never returned in practice, because every caught SqlException is rethrown as a
            // repository exception.
            return new List<InstrumentRun>();
        }

        /// <summary>
        /// A method to handle a select with a where clause based on the key values in the InstrumentRun.
        /// </summary>
		/// <param name="instrumentRunIDField">Value for the column InstrumentRunID that is a key.</param>
        public InstrumentRun GetInstrumentRunByInstrumentRunID(int instrumentRunIDField)
        {
		    ISelectionFactory<int> selectFactory = new GetInstrumentRunByInstrumentRunIDSelectionFactory();
            try
            {
                // FindOne's result is returned as given; the fallback below is unreachable while
                // HandleSqlException always throws.
                return this.FindOne<int>(selectFactory, new GetInstrumentRunByInstrumentRunIDFactory(), instrumentRunIDField, null);
            }
		    catch (SqlException ex)
		    {
                HandleSqlException(ex, selectFactory);
		    }
            return new InstrumentRun();
        }
        
        /// <summary>
        /// A method to handle a select with a where clause based on the key values in the InstrumentRun.
        /// </summary>
        /// <param name="flags">Value for the column Flags that is a parameter.</param>
        /// <param name="flagsOperator">Value for the column FlagsOperator that is a parameter.</param>
        /// <param name="locationID">Value for the column LocationID that is a parameter.</param>
        /// <param name="currentProcessStepID">Value for the column CurrentProcessStepID that is a parameter.</param>
        /// <param name="statusID">Value for the column StatusID that is a parameter.</param>
        /// <param name="instrumentID">Value for the column InstrumentID that is a parameter.</param>
        /// <param name="runNumber">Value for the column RunNumber that is a parameter.</param>
        /// <param name="xmlFile">Value for the column XMLFile that is a parameter.</param>
        /// <param name="jobNumbers">Value for the column JobNumbers that is a parameter.</param>
        /// <param name="locked">Value for the column Locked that is a parameter.</param>
        /// <param name="currentPage">Value for the column CurrentPage that is a parameter.</param>
        /// <param name="pageSize">Value for the column PageSize that is a parameter.</param>
        /// <param name="sortBy">Value for the column SortBy that is a parameter.</param>
        /// <param name="dateReceivedStart">Value for the column DateReceivedStart that is a paramter.</param>
        /// <param name="dateReceivedEnd">Value for the column DateReceivedEnd that is a paramter.</param>
        public List<InstrumentRun> GetInstrumentRunSearch(Nullable<int> locationID, Nullable<int> flags, Nullable<int> flagsOperator, Nullable<int> currentProcessStepID, Nullable<int> statusID, Nullable<int> instrumentID, string runNumber, string jobNumbers, string xmlFile, Nullable<bool> locked, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy, string dateReceivedStart, string dateReceivedEnd)
        {
		    ISelectionFactory<GetInstrumentRunSearchIdentity> selectFactory = new GetInstrumentRunSearchSelectionFactory();
            try
            {
                // The identity takes locationID before flags, while the method signature lists
                // them the same way; callers must keep this positional order.
                GetInstrumentRunSearchIdentity identity = new GetInstrumentRunSearchIdentity(locationID, flags, flagsOperator, currentProcessStepID, statusID, instrumentID, runNumber, jobNumbers, xmlFile, locked, currentPage, pageSize, sortBy, dateReceivedStart, dateReceivedEnd);
                return this.Find<GetInstrumentRunSearchIdentity>(selectFactory, new GetInstrumentRunSearchFactory(), identity, null);
            }
		    catch (SqlException ex)
		    {
                HandleSqlException(ex, selectFactory);
		    }
            return new List<InstrumentRun>();
        }

        /// <summary>
        /// The general insert method for the InstrumentRun object.
        /// </summary>
        /// <param name="instrumentRun">Business entity instance containing all the properties that need to be persisted.</param>
        public void Add(InstrumentRun instrumentRun)
        {
            InstrumentRunInsertFactory insertFactory = new InstrumentRunInsertFactory();
	        try
            {
                // The base Add is expected to call SetNewID, so the entity carries its database
                // key once this returns.
                Add(insertFactory, instrumentRun, null);
            }
		    catch (SqlException ex)
		    {
                HandleSqlException(ex, insertFactory);
		    }
        }

		/// <summary>
        /// The general delete method for the InstrumentRun object.
        /// </summary>
        /// <param name="instrumentRunID">Value for the column InstrumentRunID that is a key.</param>
        public void Remove(int instrumentRunID)
        {
		    IDeleteFactory<int> deleteFactory = new InstrumentRunDeleteFactory();
	        try
	        {
                // Errors from the delete procedure are reported through the delete factory's
                // mapper, which knows only "instrumentRunID".
                this.Remove<int>(deleteFactory, instrumentRunID, null);
	        }
		    catch (SqlException ex)
		    {
		        HandleSqlException(ex, deleteFactory);
		    }
        }

        /// <summary>
        /// The general save method for the InstrumentRun object.
        /// </summary>
        /// <param name="instrumentRun">Business entity instance containing all the properties that need to be persisted.</param>
        public void Save(InstrumentRun instrumentRun)
        {
			InstrumentRunUpdateFactory updateFactory = new InstrumentRunUpdateFactory();
	        try
            {
                // A conflicting update surfaces as ConcurrencyViolationException when the
                // procedure raises error 50000 with state 2.
                Save(updateFactory, instrumentRun, null);
            }
		    catch (SqlException ex)
		    {
                HandleSqlException(ex, updateFactory);
		    }
        }

        /// <summary>
        /// A method to handle a select with a where clause based on the key values in the InstrumentRun.
        /// </summary>
		/// <param name="xmlFields">Inner xml field. Xml contain string list with required ids.</param>
		/// <param name="searchField">The filed name of the object in the data base.</param>
        /// <param name="extraParameter">An extra parameter used for specific cases.</param>
        public List<InstrumentRun> GetManyInstrumentRunsByField(string xmlFields, string searchField, string extraParameter = "")
        {
		    ISelectionFactory<GetManyByIDSSearchIdentity> selectFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The procedure name travels in the identity, so the generic selection factory
                // runs "GetManyInstrumentRunsByField"; rows are read with the search factory.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyInstrumentRunsByField", extraParameter);
			    return this.Find<GetManyByIDSSearchIdentity>(selectFactory, new GetInstrumentRunSearchFactory(), identity, null);
			}
		    catch (SqlException ex)
		    {
                HandleSqlException(ex, selectFactory);
		    }
            return new List<InstrumentRun>();
        }
     
		 /// <summary>
        /// Handles expected SQL server errors reported by the BB_ raiserror TSQL 
        /// extension for reporting business rule validation, database update conflicts 
        /// and general SQL exceptions.
        /// </summary>
        /// <param name="ex">Thrown SQL exception</param>
        /// <param name="mapper">Factory used to map database parameter to business entity property name</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the SQL Server number for errors raised with a custom message; the state
            // then picks how the error is surfaced.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
				switch (ex.State)
				{
					// State 1 expects a message of the form "parameter:message"; text after a
					// second colon is dropped, and a message with no colon makes the index below
					// throw IndexOutOfRangeException.
					case SQLServer.ErrorCodes.ValidationError:
					    string[] mappedParameterNames = ex.Errors[0].Message.Split(':');
					    // The parameter part goes through the mapper, so a name the factory does
					    // not list throws ArgumentException in place of the validation exception.
					    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(mappedParameterNames[0]), mappedParameterNames[1], ex);
					// State 2 marks an update conflict and keeps the full SQL message.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
					    throw new ConcurrencyViolationException(ex.Message, ex);
				}
            }
            // Every other number or state, including 50000 with any other state, becomes a general
            // failure wrapping the original exception.
            throw new RepositoryFailureException(ex);
        }
   	}
}
