/*
 * Gives the rest of the program typed WorkCenter operations on top of the generic base repository.
 * Each method creates the factory for one stored procedure and passes it, together with a row
 * factory or the entity, to the base Find, FindOne, Add, Remove or Save. Every SqlException is
 * sent to HandleSqlException, which always throws. It turns validation errors raised by a
 * procedure into RepositoryValidationException against a property name, concurrency errors into
 * ConcurrencyViolationException, and everything else into RepositoryFailureException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class WorkCenterRepository : Repository<WorkCenter>
	{
		public WorkCenterRepository (string databaseName) : base (databaseName)
		{
		}
		
		public List<WorkCenter> GetAllFromWorkCenter()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWorkCenterSelectionFactory();
			try
			{
				// A new NullableIdentity stands in for the argument, because the selection factory
				// requires one but never reads it.
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromWorkCenterFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// HandleSqlException always throws, so this line exists only because the compiler
			// cannot see that the catch never returns normally.
			return new List<WorkCenter>(); 
		}
		
		public WorkCenter GetWorkCenterByWorkCenterID(int WorkCenterIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetWorkCenterByWorkCenterIDSelectionFactory();
			try
			{
				return FindOne(selectionFactory, new GetWorkCenterByWorkCenterIDFactory(), WorkCenterIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new WorkCenter(); 
		}
		
		public List<WorkCenter> GetWorkCenterSearch(int? workCenterID, string workCenterName, int? workCenterTypeID, string routing, int? locationID, int? previousWorkCenterID, int? nextWorkCenterID, bool? active, int? capacity, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetWorkCenterSearchIdentity> selectionFactory = new GetWorkCenterSearchSelectionFactory();
			try
			{
				GetWorkCenterSearchIdentity identity = new GetWorkCenterSearchIdentity(workCenterID, workCenterName, workCenterTypeID, routing, locationID, previousWorkCenterID, nextWorkCenterID, active, capacity, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetWorkCenterSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<WorkCenter>(); 
		}
		
		public void Add(WorkCenter workCenter)
		{
			// The concrete type is kept, not the interface, because the same object must serve
			// both as the insert factory and as the name mapper for errors.
			WorkCenterInsertFactory insertFactory = new WorkCenterInsertFactory();
			try
			{
				Add(insertFactory, workCenter);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}
		
		public void Remove(int WorkCenterID)
		{
			IDeleteFactory<int> deleteFactory = new WorkCenterDeleteFactory();
			try
			{
				Remove(deleteFactory, WorkCenterID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		
		public void Save(WorkCenter workCenter)
		{
			WorkCenterUpdateFactory updateFactory = new WorkCenterUpdateFactory();
			try
			{
				Save(updateFactory, workCenter);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
		
		public List<WorkCenter> ProcessManyWorkCenterXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyWorkCenterXMLSelectionFactory();
			try
			{
				return Find(selectionFactory, new ProcessManyWorkCenterXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<WorkCenter>(); 
		}
		
		/// <summary>
		/// The mapper is the same factory that built the failing command, so a parameter name in
		/// the error is resolved using that command's own names.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// A validation message must have the form "parameter:text", for example
						// "routing:too long", which becomes property "Routing" with the message
						// "too long". A message without a colon makes errors[1] throw, and text
						// after a second colon is dropped.
						string[] errors = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// Any other state of a user-raised error falls through the switch to the
						// general failure below.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
