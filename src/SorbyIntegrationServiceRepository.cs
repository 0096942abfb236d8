/*
 * Exposes integration service records through six operations, each pairing a command factory with
 * the generic base repository: list all, fetch by key, filtered and paged search, insert, delete
 * and update. Every method catches only SqlException and hands it to HandleSqlException together
 * with its factory, which doubles as the name mapper for validation errors. That handler throws on
 * every path, so callers see a repository exception rather than a SqlException. The fallback
 * returns after each catch are never reached through it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class SorbyIntegrationServiceRepository : Repository<SorbyIntegrationService>
	{

		public SorbyIntegrationServiceRepository(string databaseName) : base(databaseName)
        {

        }

		#region GetAllFromSorbyIntegrationService

        public List<SorbyIntegrationService> GetAllFromSorbyIntegrationService()
		{
			// Created outside the try so the catch can pass it to HandleSqlException as the name
			// mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSorbyIntegrationServiceSelectionFactory();
			
			try
			{
				// Listing everything takes no criteria, so an empty NullableIdentity is passed as
				// the criteria argument.
				NullableIdentity identity = new NullableIdentity();
				return base.Find(selectionFactory, new GetAllFromSorbyIntegrationServiceFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			// C# needs a return on this path; HandleSqlException always throws, so this line is
			// not reached from the catch.
			return new List<SorbyIntegrationService>();
		}

		#endregion

		#region GetSorbyIntegrationServiceBySorbyIntegrationServiceID

        public SorbyIntegrationService GetSorbyIntegrationServiceBySorbyIntegrationServiceID(long SorbyIntegrationServiceIDField)
		{
			ISelectionFactory<long> selectionFactory = new GetSorbyIntegrationServiceBySorbyIntegrationServiceIDSelectionFactory();
			
			try
			{
				return base.FindOne(selectionFactory, new GetSorbyIntegrationServiceBySorbyIntegrationServiceIDFactory(), SorbyIntegrationServiceIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new SorbyIntegrationService();
		}

		#endregion

		#region GetSorbyIntegrationServiceSearch

		public List<SorbyIntegrationService> GetSorbyIntegrationServiceSearch(long? sorbyIntegrationServiceID, string messageXML, long? sourceSystemID, string destinationSystem, long? jobID, string sourceJobID, string messageType, string action, int? flags, bool? isProcessed, string errorDescription, int? locationID, bool? active, DateTime? receivedOn, string receivedBy, DateTime? processedOn, string processedBy, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetSorbyIntegrationServiceSearchIdentity> selectionFactory = new GetSorbyIntegrationServiceSearchSelectionFactory();
			
			try
			{
				// The twenty arguments are copied in order into the identity, which the search
				// selection factory turns into procedure parameters.
				GetSorbyIntegrationServiceSearchIdentity identity = new GetSorbyIntegrationServiceSearchIdentity(sorbyIntegrationServiceID, messageXML, sourceSystemID, destinationSystem, jobID, sourceJobID, messageType, action, flags, isProcessed, errorDescription, locationID, active, receivedOn, receivedBy, processedOn, processedBy, currentPage, pageSize, sortBy);
				return base.Find(selectionFactory, new GetSorbyIntegrationServiceSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<SorbyIntegrationService>();
		}

		#endregion

		#region Add

		public void Add(SorbyIntegrationService sorbyIntegrationService)
		{
			IInsertFactory<SorbyIntegrationService> insertFactory = new SorbyIntegrationServiceInsertFactory();
			
			try
			{
				base.Add(insertFactory, sorbyIntegrationService);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		#endregion

		#region Remove
		public void Remove(long SorbyIntegrationServiceID)
		{
			IDeleteFactory<long> deleteFactory = new SorbyIntegrationServiceDeleteFactory();
			
			try
			{
				base.Remove(deleteFactory, SorbyIntegrationServiceID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		#endregion

		#region Save

		public void Save(SorbyIntegrationService sorbyIntegrationService)
		{
			IUpdateFactory<SorbyIntegrationService> updateFactory = new SorbyIntegrationServiceUpdateFactory();
			
			try
			{
				base.Save(updateFactory, sorbyIntegrationService);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
			
			
		}

		#endregion

		#region private members

		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are examined further, and within them the error state picks
			// validation or concurrency handling. Any other number or state falls through to
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // RAISERROR occurred
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError: // validation error

						// The first error message is expected as name:text; for example,
						// "sourceJobID:too long" gives the property name "SourceJobID" and the
						// message "too long". Text after a second colon is dropped. An unknown
						// name makes the mapper throw ArgumentException instead.
						string[] pair = ex.Errors[0].Message.Split(':');
						string parameterName = mapper.MapDbParameterToBusinessEntityProperty(pair[0]);
						string errorMessage = pair[1];
						throw new RepositoryValidationException(parameterName, errorMessage, ex);

					// A concurrency violation keeps the SQL message and carries the original
					// exception as the inner exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError: // concurrency violation

						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// any other sql exception
			throw new RepositoryFailureException(ex);
		}

		#endregion

	}
}
