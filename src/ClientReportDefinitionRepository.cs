/*
 * Public entry point for reading and writing client report definitions. Each method builds the
 * factory for one stored procedure, hands it to a base Repository operation, and routes any
 * SqlException through HandleSqlException. Each factory also acts as the name mapper, so a
 * validation error raised by a procedure is reported against the entity property its parameter
 * stands for.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class ClientReportDefinitionRepository : Repository<ClientReportDefinition>
	{
		public ClientReportDefinitionRepository(string databaseName)
			: base(databaseName)
		{
		}

		public List<ClientReportDefinition> GetAllFromClientReportDefinition()
		{
			var selectFactory = new GetAllFromClientReportDefinitionSelectionFactory();
			try
			{
				var _nullableIdentity = new NullableIdentity();
				// The select-all factory ignores this identity; it is passed only to fit the
				// generic Find signature.
				return Find(selectFactory, new GetAllFromClientReportDefinitionFactory(), _nullableIdentity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			// HandleSqlException throws on every path, so this return is never reached. It is
			// needed for the method to compile, because the compiler cannot tell that the call
			// never returns.
			return new List<ClientReportDefinition>();
		}

		public ClientReportDefinition GetClientReportDefinitionByClientReportDefinitionID(int clientReportDefinitionIDField)
		{
			var selectFactory = new GetClientReportDefinitionByClientReportDefinitionIDSelectionFactory();
			try
			{
				return FindOne(selectFactory, new GetClientReportDefinitionByClientReportDefinitionIDFactory(), clientReportDefinitionIDField, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new ClientReportDefinition();
		}

		public List<ClientReportDefinition> GetClientReportDefinitionSearch(int? clientReportDefinitionID, int? clientID, int? reportType, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			var selectFactory = new GetClientReportDefinitionSearchSelectionFactory();
			try
			{
				// All eight search arguments, any of which may be null, go into one identity
				// object that Find hands to the selection factory.
				GetClientReportDefinitionSearchIdentity getClientReportDefinitionSearchIdentity = new GetClientReportDefinitionSearchIdentity(clientReportDefinitionID, clientID, reportType, locationID, active, currentPage, pageSize, sortBy);
				return Find(selectFactory, new GetClientReportDefinitionSearchFactory(), getClientReportDefinitionSearchIdentity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
			return new List<ClientReportDefinition>();
		}

		public void Add(ClientReportDefinition clientReportDefinition)
		{
			var addFactory = new ClientReportDefinitionInsertFactory();
			try
			{
				Add(addFactory, clientReportDefinition, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, addFactory);
			}
		}

		public void Remove(int clientReportDefinitionID)
		{
			var removeFactory = new ClientReportDefinitionDeleteFactory();
			try
			{
				Remove(removeFactory, clientReportDefinitionID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, removeFactory);
			}
		}

		public void Save(ClientReportDefinition clientReportDefinition)
		{
			var updateFactory = new ClientReportDefinitionUpdateFactory();
			try
			{
				Save(updateFactory, clientReportDefinition, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Always throws. A user-raised SQL error whose state marks a validation failure is
		/// expected to carry a message of the form parameter:text. With the insert factory as
		/// mapper, "clientID:Client not found" becomes a RepositoryValidationException on property
		/// ClientID with the text "Client not found". A concurrency state becomes
		/// ConcurrencyViolationException. Every other error, including user-raised errors with
		/// other states, becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						string[] valueSplit = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(valueSplit[0]), valueSplit[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
