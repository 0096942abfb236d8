/*
 * Exposes fleet reads and writes on top of the generic Repository base, pairing each operation
 * with a factory that builds its command. For reads, another factory turns rows into Fleet
 * objects. Every public method catches SqlException and passes it, with its factory, to
 * HandleSqlException. That method rethrows it as a repository exception and uses the factory's
 * name mapper to report validation errors against Fleet properties.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class FleetRepository : Repository<Fleet>
	{
		public FleetRepository(string databaseName)
			: base(databaseName)
		{
		}

		public List<Fleet> GetAllFromFleet()
		{
			// Declared outside the try so the catch can hand the factory to HandleSqlException.
			ISelectionFactory<NullableIdentity> factory = null;
			try
			{
				factory = new GetAllFromFleetSelectionFactory();
				NullableIdentity nullId = new NullableIdentity();
				return Find(factory, new GetAllFromFleetFactory(), nullId);

			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}


			return new List<Fleet>();
		}

		public Fleet GetFleetByFleetID(int FleetIDField)
		{
			ISelectionFactory<int> factory = null;
			try
			{
				factory = new GetFleetByFleetIDSelectionFactory();
				return FindOne(factory, new GetFleetByFleetIDFactory(), FleetIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}


			return new Fleet();
		}

		public List<Fleet> GetFleetSearch(int? fleetID, short? divisionID, string fleetName, string fleetDescription, int? statusID, int? invoicingClientID, int? assetID, string managementCompany, string multipleContractIDs, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetFleetSearchIdentity> factory = null;
			try
			{
				factory = new GetFleetSearchSelectionFactory();
				GetFleetSearchIdentity instance = new GetFleetSearchIdentity(fleetID, divisionID, fleetName, fleetDescription, statusID, invoicingClientID, assetID, managementCompany, multipleContractIDs, currentPage, pageSize, sortBy);
				return Find(factory, new GetFleetSearchFactory(), instance);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}


			return new List<Fleet>();
		}

		public void Add(Fleet fleet)
		{
			FleetInsertFactory factory = new FleetInsertFactory();
			try
			{
				Add(factory, fleet);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public void Remove(int FleetID)
		{
			IDeleteFactory<int> factory = new FleetDeleteFactory();
			try
			{
				Remove<int>(factory, FleetID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public List<Fleet> GetManyFleet(string xmlFields, string searchField)
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> factory = null;
			try
			{
				factory = new GetManyByIDSSelectionFactory();
				GetManyByIDSSearchIdentity instance = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyFleetByFields", "");
				// Reuses the search row factory, so the rows returned for this call are read with
				// the same column set as in GetFleetSearch.
				return Find(factory, new GetFleetSearchFactory(), instance);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<Fleet>();
		}

		public void Save(Fleet fleet)
		{
			FleetUpdateFactory factory = new FleetUpdateFactory();
			try
			{
				Save(factory, fleet);

			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		#region "private methods"
		/// <summary>
		/// Throws on every path, so it never returns to its caller. For a user-raised SQL error,
		/// the State chooses the exception; any other number or state becomes
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// A validation message is split on ':' into a parameter name and a text.
						// For "fleetName:Required", the insert mapper turns "fleetName" into
						// "FleetName" and "Required" becomes the message. A name the mapper does
						// not know makes it throw ArgumentException instead.
						string[] parts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}

		#endregion
	}
}
