/*
 * Exposes the routing operations as repository methods, each pairing a command factory with a row
 * reader or write step and handing both to the base repository. The same factory object also acts
 * as the name mapper if SQL Server raises an error. HandleSqlException then turns that error into
 * a validation, concurrency or general repository exception. Search arguments are bundled into an
 * identity object before the call, and the batch method sends a single XML string.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class WorkCenterRoutingRepository : Repository<WorkCenterRouting>
	{
		/// <summary>
		/// The database name is only passed on to the base class.
		/// </summary>
		public WorkCenterRoutingRepository(string databaseName)
			: base(databaseName)
		{
		}

		public List<WorkCenterRouting> GetAllFromWorkCenterRouting()
		{
			var factory = new GetAllFromWorkCenterRoutingSelectionFactory();

			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();

				return Find(factory, new GetAllFromWorkCenterRoutingFactory(), nullableIdentity, null);

			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<WorkCenterRouting>();
		}

		public WorkCenterRouting GetWorkCenterRoutingByWorkCenterRoutingID(int WorkCenterRoutingIDField)
		{
			var factory = new GetWorkCenterRoutingByWorkCenterRoutingIDSelectionFactory();

			try
			{

				return FindOne(factory, new GetWorkCenterRoutingByWorkCenterRoutingIDFactory(), WorkCenterRoutingIDField, null);

			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new WorkCenterRouting();
		}

		public List<WorkCenterRouting> GetWorkCenterRoutingSearch(Nullable<int> workCenterRoutingID, Nullable<int> workCenterID, Nullable<int> workCenterTypeID, Nullable<int> flags, Nullable<int> flagsOperator, string routingName, Nullable<int> routingStep, Nullable<int> locationID, string digestCode, string analysisCode, Nullable<int> trackingProcessID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
		{
			var factory = new GetWorkCenterRoutingSearchSelectionFactory();

			try
			{

				GetWorkCenterRoutingSearchIdentity getWorkCenterRoutingSearchIdentity = new GetWorkCenterRoutingSearchIdentity(workCenterRoutingID, workCenterID, workCenterTypeID, flags, flagsOperator, routingName, routingStep, locationID, digestCode, analysisCode, trackingProcessID, currentPage, pageSize, sortBy);
				return Find(factory, new GetWorkCenterRoutingSearchFactory(), getWorkCenterRoutingSearchIdentity, null);

			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<WorkCenterRouting>();
		}

		public void Add(WorkCenterRouting workCenterRouting) 
		{
			var factory = new WorkCenterRoutingInsertFactory();

			try
			{
				Add(factory, workCenterRouting, null);

				
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public void Remove(int WorkCenterRoutingID)
		{
			IDeleteFactory<int> factory = new WorkCenterRoutingDeleteFactory();

			try
			{
				Remove(factory, WorkCenterRoutingID, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		public void Save(WorkCenterRouting workCenterRouting)
		{
			var factory = new WorkCenterRoutingUpdateFactory();

			try
			{
				Save(factory, workCenterRouting, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public List<WorkCenterRouting> ProcessManyWorkCenterRoutingXML(string itemXML)
		{
			var factory = new ProcessManyWorkCenterRoutingXMLSelectionFactory();

			try
			{

				return Find(factory, new ProcessManyWorkCenterRoutingXMLFactory(), itemXML, null);

			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<WorkCenterRouting>();
		}

		
		/// <summary>
		/// Every path ends in a throw, so a caught SqlException never falls through to the calling
		/// method's fallback return.
		/// </summary>
		private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are inspected further; for those, the State value selects
			// the kind of exception.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message must read name:text with at least one colon, or
						// values[1] is out of range. For example, routingName:Required yields
						// property RoutingName and message Required.
						string[] values = ex.Errors[0].Message.Split(':');
						// If the mapper does not know the name, its ArgumentException escapes in
						// place of this validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(values[0]), values[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Any other error number or state ends here, wrapped together with the original
			// exception.
			throw new RepositoryFailureException(ex);
		}

	}
}
