/*
 * Provides read, search, insert, update and delete operations for ClientStorageConfiguration
 * records by pairing each inherited Repository call with a factory that builds the command and,
 * for reads, one that turns rows into entities. Every public method catches SqlException and
 * passes it to HandleSqlException along with the factory that built the command. That handler
 * throws on every path, so the empty results after each catch block are never returned. They exist
 * only because the compiler cannot see that the handler always throws.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;


namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class ClientStorageConfigurationRepository : Repository<ClientStorageConfiguration>
	{
		private string _databaseName;

		public ClientStorageConfigurationRepository(string databaseName)
			:base(databaseName)
		{
			_databaseName = databaseName;
		}

		#region Methods

		#region Public Methods
		/// <summary>
		/// Passes an empty NullableIdentity because the get-all command takes no arguments.
		/// GetAllFromClientStorageConfigurationFactory builds one entity per returned row.
		/// </summary>
		public List<ClientStorageConfiguration> GetAllFromClientStorageConfiguration()
		{
			ISelectionFactory<NullableIdentity> mapper = new GetAllFromClientStorageConfigurationSelectionFactory();
			try
			{
				NullableIdentity id = new NullableIdentity();
				return Find(mapper, new GetAllFromClientStorageConfigurationFactory(), id, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
			return new List<ClientStorageConfiguration>();
		}

		public ClientStorageConfiguration GetClientStorageConfigurationByClientStorageConfigurationID(int clientStorageConfigurationIDField)
		{
			ISelectionFactory<int> mapper = new GetClientStorageConfigurationByClientStorageConfigurationIDSelectionFactory();
			try
			{
				return FindOne(mapper, new GetClientStorageConfigurationByClientStorageConfigurationIDFactory(), clientStorageConfigurationIDField, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
			return new ClientStorageConfiguration();
		}

		public List<ClientStorageConfiguration> GetClientStorageConfigurationSearch(int? clientID, int? sampleTypeID, int? flags, int? flagsOperator, string storageConfigurationName, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetClientStorageConfigurationSearchIdentity> mapper = new GetClientStorageConfigurationSearchSelectionFactory();
			try
			{
			    // All eight filters travel in one identity object, and the search selection
			    // factory turns that object into command parameters.
			    GetClientStorageConfigurationSearchIdentity getClientStorageConfigurationSearchIdentity = new GetClientStorageConfigurationSearchIdentity(clientID, sampleTypeID, flags, flagsOperator, storageConfigurationName, currentPage, pageSize, sortBy);
			    return Find(mapper, new GetClientStorageConfigurationSearchFactory(), getClientStorageConfigurationSearchIdentity, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
			return new List<ClientStorageConfiguration>();
		}

		public void Add(ClientStorageConfiguration clientStorageConfiguration)
		{
			ClientStorageConfigurationInsertFactory mapper = new ClientStorageConfigurationInsertFactory();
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
			IDeleteFactory<int> mapper = new ClientStorageConfigurationDeleteFactory();
			try
			{
				Remove(mapper, clientStorageConfigurationID, null);
			}
			catch (SqlException ex)
			{
				 HandleSqlException(ex, mapper);
			}
		}

		public void Save(ClientStorageConfiguration clientStorageConfiguration)
		{
			ClientStorageConfigurationUpdateFactory mapper = new ClientStorageConfigurationUpdateFactory();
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
		/// Always throws. A user-raised SQL error whose state marks a validation failure or a
		/// concurrency conflict becomes the matching typed exception, and every other SqlException
		/// becomes RepositoryFailureException. The mapper must be the factory that built the
		/// failing command so that it knows the parameter names in the error.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// User defined 'RepositoryValidationException'
					case SQLServer.ErrorCodes.ValidationError:
						// The first error's message is read as a parameter name, a colon, then the
						// text, and only the first two pieces are used. For example, with the
						// update factory, "flags:out of range" yields property "Flags" and text
						// "out of range".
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
