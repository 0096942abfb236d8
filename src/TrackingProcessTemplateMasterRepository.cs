using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class provides a concrete Data Access implementation for a Repository based on TrackingProcessTemplateMaster objects.
	/// </summary>
	/// <remarks>
	/// Generated on 1/27/2021 3:15:46 PM
	/// </remarks>
	public sealed class TrackingProcessTemplateMasterRepository : Repository<TrackingProcessTemplateMaster>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TrackingProcessTemplateMasterRepository" /> class using a specific database.
		/// </summary>
		/// <param name="databaseName">Name of the database.</param>
		public TrackingProcessTemplateMasterRepository(string databaseName)
			: base(databaseName) {}

		/// <summary>
		/// Returns all Tracking Process Template Master records.
		/// </summary>
		/// <exception cref="RepositoryValidationException" />
		/// <exception cref="ConcurrencyViolationException" />
		/// <exception cref="RepositoryFailureException" />
		public List<TrackingProcessTemplateMaster> GetAllFromTrackingProcessTemplateMaster()
		{
			// The generic Find needs an identity argument, so an empty NullableIdentity is passed
			// to this no-argument procedure.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromTrackingProcessTemplateMasterSelectionFactory();

			try
			{
				NullableIdentity domainObject = new NullableIdentity();

				return Find<NullableIdentity>(selectionFactory, new GetAllFromTrackingProcessTemplateMasterFactory(), domainObject);
			}
			catch (SqlException sqlEx)
			{
				// HandleSqlException always throws, so the return after the catch is never
				// reached, though the compiler requires it.
				HandleSqlException(sqlEx, selectionFactory);
			}

			return new List<TrackingProcessTemplateMaster>();
		}

		/// <summary>
		/// Returns all Tracking Process Template Master details for the passed in Tracking Process Template ID.
		/// </summary>
		/// <param name="TrackingProcessTemplateIDField">The tracking process template master id field.</param>
		/// <exception cref="RepositoryValidationException" />
		/// <exception cref="ConcurrencyViolationException" />
		/// <exception cref="RepositoryFailureException" />
		public TrackingProcessTemplateMaster GetTrackingProcessTemplateMasterByTrackingProcessTemplateID(int TrackingProcessTemplateIDField)
		{
			ISelectionFactory<Int32> selectionFactory = new GetTrackingProcessTemplateMasterByTrackingProcessTemplateIDSelectionFactory();

			try
			{
				// FindOne takes its result from what the factory builds from the reader. The
				// handler below always throws, so the empty entity after the catch is never
				// returned.
				return FindOne<Int32>(selectionFactory, new GetTrackingProcessTemplateMasterByTrackingProcessTemplateIDFactory(), TrackingProcessTemplateIDField);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}

			// Never reached, because HandleSqlException always throws.
			return new TrackingProcessTemplateMaster();
		}

		/// <summary>
		/// Returns all Tracking Process Template Master details based on passed in Search parameters.
		/// </summary>
		/// <param name="trackingProcessTemplateID">The tracking process template id.</param>
		/// <param name="trackingProcessTemplateName">Name of the tracking process template.</param>
		/// <param name="description">The description.</param>
		/// <param name="locationID">The location id.</param>
		/// <param name="active">The active.</param>
		/// <param name="currentPage">The current page.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="sortBy">The sort by.</param>
		/// <exception cref="RepositoryValidationException" />
		/// <exception cref="ConcurrencyViolationException" />
		/// <exception cref="RepositoryFailureException" />
		public List<TrackingProcessTemplateMaster> GetTrackingProcessTemplateMasterSearch(Int32? trackingProcessTemplateID, String trackingProcessTemplateName, String description, Int32? locationID, Boolean? active, Int32? currentPage, Int32? pageSize, String sortBy)
		{
			// The selection factory is created before the try so that the catch can pass it as the
			// name mapper.
			ISelectionFactory<GetTrackingProcessTemplateMasterSearchIdentity> selectionFactory = new GetTrackingProcessTemplateMasterSearchSelectionFactory();

			try
			{
				GetTrackingProcessTemplateMasterSearchIdentity domainObject =
					new GetTrackingProcessTemplateMasterSearchIdentity(trackingProcessTemplateID, trackingProcessTemplateName, description, locationID, active, currentPage, pageSize, sortBy);

				return Find<GetTrackingProcessTemplateMasterSearchIdentity>(selectionFactory, new GetTrackingProcessTemplateMasterSearchFactory(), domainObject);
			}
			catch (SqlException sqlEx)
			{
				// Only a SqlException is translated. Other exceptions, such as a missing column in
				// the factory, pass up unchanged.
				HandleSqlException(sqlEx, selectionFactory);
			}

			return new List<TrackingProcessTemplateMaster>();
		}

		/// <summary>
		/// Add a new Tracking Process Template record.
		/// </summary>
		/// <param name="trackingProcessTemplateMaster">The tracking process template master.</param>
		/// <exception cref="RepositoryValidationException" />
		/// <exception cref="ConcurrencyViolationException" />
		/// <exception cref="RepositoryFailureException" />
		public void Add(TrackingProcessTemplateMaster trackingProcessTemplateMaster)
		{
			TrackingProcessTemplateMasterInsertFactory insertFactory = new TrackingProcessTemplateMasterInsertFactory();

			try
			{
				// Calls the base Add, which runs the insert and then SetNewID. A SqlException
				// thrown there is translated below.
				Add(insertFactory, trackingProcessTemplateMaster);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, insertFactory);
			}
		}

		/// <summary>
		/// Delete the Tracking Process Template record.
		/// </summary>
		/// <param name="TrackingProcessTemplateID">The tracking process template id.</param>
		/// <exception cref="RepositoryValidationException" />
		/// <exception cref="ConcurrencyViolationException" />
		/// <exception cref="RepositoryFailureException" />
		public void Remove(Int32 TrackingProcessTemplateID)
		{
			IDeleteFactory<Int32> deleteFactory = new TrackingProcessTemplateMasterDeleteFactory();

			try
			{
				Remove(deleteFactory, TrackingProcessTemplateID);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, deleteFactory);
			}
		}

		/// <summary>
		/// Update the Tracking Process Template Master record.
		/// </summary>
		/// <param name="trackingProcessTemplateMaster">The tracking process template master.</param>
		/// <exception cref="RepositoryValidationException" />
		/// <exception cref="ConcurrencyViolationException" />
		/// <exception cref="RepositoryFailureException" />
		public void Save(TrackingProcessTemplateMaster trackingProcessTemplateMaster)
		{
			TrackingProcessTemplateMasterUpdateFactory updateFactory = new TrackingProcessTemplateMasterUpdateFactory();

			try
			{
				// Calls the base Save with the update factory. A concurrency conflict comes back
				// as SQL state 2.
				Save(updateFactory, trackingProcessTemplateMaster);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, updateFactory);
			}
		}

		/// <summary>
		/// Process an XML of many Tracking Process Template records
		/// </summary>
		/// <param name="itemXML">The item XML.</param>
		/// <exception cref="RepositoryValidationException" />
		/// <exception cref="ConcurrencyViolationException" />
		/// <exception cref="RepositoryFailureException" />
		public List<TrackingProcessTemplateMaster> ProcessManyTrackingProcessTemplateMasterXML(string itemXML)
		{
			ISelectionFactory<String> selectionFactory = new ProcessManyTrackingProcessTemplateMasterXMLSelectionFactory();

			try
			{
				// The XML procedure returns rows, so it is run through Find rather than through an
				// insert or update path.
				return Find<String>(selectionFactory, new ProcessManyTrackingProcessTemplateMasterXMLFactory(), itemXML);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, selectionFactory);
			}

			return new List<TrackingProcessTemplateMaster>();
		}

		/// <summary>
		/// Provides the exception translation.
		/// </summary>
		/// <param name="ex">The ex.</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the error number SQL Server gives to user-raised errors with a message
			// string, so only those errors are sorted by state.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				//This is an exception raised by RAISERROR or THROW
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError: //Validation exception
						// State 1 expects the message as "parameter:text". A message with no colon
						// makes tokens[1] throw IndexOutOfRangeException. Any text after a second
						// colon is lost. For example, "description:Too long" maps to Description
						// with "Too long".
						string[] tokens = ex.Errors[0].Message.Split(':');
						// An unmapped parameter name makes the mapper throw ArgumentException,
						// which replaces the validation error.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// Any other state of 50000 falls through to the general failure below.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			//This is a SQL Server exception raised by SQL Server, non-concurrency error.
			//We create and throw the general RepositoryException.
			throw new RepositoryFailureException(ex);
		}
	}
} // End Namespace
