/*
 * Provides read, search, insert, update and delete operations for ClientStorageRegime records
 * through the inherited Repository methods, each paired with a factory that builds its command.
 * The by-ID lookup and the get-all query both use GetAllFromClientStorageRegimeFactory to build
 * entities, so both procedures must return the same column names. Any SqlException goes to
 * HandleSqlException together with the factory that built the command. That handler always throws,
 * so the fallback results after each catch are never returned.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;


namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class ClientStorageRegimeRepository : Repository<ClientStorageRegime>
	{
		private string _databaseName;

		public ClientStorageRegimeRepository(string databaseName)
			:base(databaseName)
		{
			_databaseName = databaseName;
		}

		#region Methods

		#region Public Methods
		public List<ClientStorageRegime> GetAllFromClientStorageRegime()
		{
			ISelectionFactory<NullableIdentity> mapper = new GetAllFromClientStorageRegimeSelectionFactory();
			try
			{
				NullableIdentity id = new NullableIdentity();
				return Find(mapper, new GetAllFromClientStorageRegimeFactory(), id, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
			return new List<ClientStorageRegime>();
		}

		public ClientStorageRegime GetClientStorageRegimeByClientStorageConfigurationID(int clientStorageConfigurationIDField)
		{
			ISelectionFactory<int> mapper = new GetClientStorageRegimeByClientStorageConfigurationIDSelectionFactory();
			try
			{
				// The selection factory supplies the ID, while rows are built by the get-all row
				// factory. A column missing from this procedure's result fails inside that
				// factory.
				return FindOne(mapper, new GetAllFromClientStorageRegimeFactory(), clientStorageConfigurationIDField, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
			return new ClientStorageRegime();
		}

		public List<ClientStorageRegime> GetClientStorageConfigurationSearch(int? clientID, int? sampleTypeID, int? flags, int? flagsOperator, string storageConfigurationName, int? currentPage, int? pageSize, string sortBy, int? locationID)
		{
			ISelectionFactory<GetClientStorageRegimeSearchIdentity> mapper = new GetClientStorageRegimeSearchSelectionFactory();
			try
			{
			    // Takes the same filters as the configuration search plus locationID, all packed
			    // into one identity for the search selection factory.
			    GetClientStorageRegimeSearchIdentity getClientStorageRegimeSearchIdentity = new GetClientStorageRegimeSearchIdentity(clientID, sampleTypeID, flags, flagsOperator, storageConfigurationName, currentPage, pageSize, sortBy, locationID);
			    return Find(mapper, new GetClientStorageRegimeSearchFactory(), getClientStorageRegimeSearchIdentity, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
			return new List<ClientStorageRegime>();
		}

		public void Add(ClientStorageRegime clientStorageConfiguration)
		{
			ClientStorageRegimeInsertFactory mapper = new ClientStorageRegimeInsertFactory();
			try
			{
				Add(mapper, clientStorageConfiguration, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
		}

		public void Remove(int clientStorageConfigurationID)
		{
			IDeleteFactory<int> mapper = new ClientStorageRegimeDeleteFactory();
			try
			{
				Remove(mapper, clientStorageConfigurationID, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
		}

		public void Save(ClientStorageRegime clientStorageConfiguration)
		{
			ClientStorageRegimeUpdateFactory mapper = new ClientStorageRegimeUpdateFactory();
			try
			{
				Save(mapper, clientStorageConfiguration, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Validation and concurrency states of a user-raised error become typed exceptions, and
		/// any other SqlException becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// User defined 'RepositoryValidationException'
					case SQLServer.ErrorCodes.ValidationError:
						// For Save, the mapper is ClientStorageRegimeUpdateFactory, so a message
						// such as "HoldDays:too long" maps to property "HoldDays" with text "too
						// long". The name before the colon must match the map's casing exactly.
						string[] messageArray = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageArray[0]),
																messageArray[1],
																ex);
					// User Defined 'ConcurrencyViolationException'
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// If it has gotten to this point the error is of a type that hasn't been foreseen, so throw a repository failure exception
			throw new RepositoryFailureException(ex);
		}

		#endregion

		#endregion
	}
}
