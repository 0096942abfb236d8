/*
 * Exposes add, remove, save and paged search for client configurations. Each operation delegates
 * to a generic base-class method together with a factory that builds the matching stored-procedure
 * command. A SqlException from any of these calls is passed, with that same factory acting as a
 * name mapper, to HandleSqlException. That handler always throws, converting the error into a
 * validation, concurrency or general repository exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class ClientConfigurationRepository : Repository<ClientConfiguration>
	{		
		private string databaseName;
	
        public ClientConfigurationRepository(string databaseName):base(databaseName)
		{
			this.databaseName = databaseName;	        
		}
		
		public void Add(ClientConfiguration ClientConfiguration)
		{
			var mapper = new ClientConfigurationInsertFactory();

			try
			{				
				Add(mapper,ClientConfiguration);								
			}
			catch (SqlException ex)
			{
                this.HandleSqlException(ex, mapper);
			}
		}
		
		public void Remove(int ClientConfigurationID)
		{
			IDeleteFactory<int> mapper = new ClientConfigurationDeleteFactory();
			try
			{
				base.Remove(mapper, ClientConfigurationID);
			}
			catch (SqlException ex)
			{
                this.HandleSqlException(ex, mapper);
			}		
		}		
		
		public void Save(ClientConfiguration ClientConfiguration)
		{
			var mapper = new ClientConfigurationUpdateFactory();
			try
			{
				Save(mapper,ClientConfiguration);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, mapper);
			}
		}

		public List<ClientConfiguration> GetClientConfigurationSearch(int? clientID,int? configTypeID, int? currentPage, int? pageSize, string sortBy)
		{
		// The selection factory builds the command from the search parameters, and
		// GetClientConfigurationSearchFactory turns each returned row into an entity. The
		// selection factory also serves as the name mapper if the search fails.
		ISelectionFactory<GetClientConfigurationSearchIdentity> mapper = new GetClientConfigurationSearchSelectionFactory();
		try
		{
		  // Null arguments are kept as null in the identity and sent on unchanged as procedure
		  // parameters.
		  GetClientConfigurationSearchIdentity searchParameters = new GetClientConfigurationSearchIdentity(clientID, configTypeID, currentPage, pageSize, sortBy);
		  return Find<GetClientConfigurationSearchIdentity>(mapper, new GetClientConfigurationSearchFactory(), searchParameters);
		}
		catch (SqlException ex)
		{
		  this.HandleSqlException(ex, mapper);
		}
		// HandleSqlException always throws, but the compiler cannot see that, so a return is still
		// needed after the catch block.
		return new List<ClientConfiguration>();
		}
		
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
            // Only errors the procedure raised itself, identified by the user-raised error number,
            // are examined further. Their State then tells a validation failure from a concurrency
            // conflict.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
					   // Validation messages are split on ':' into a parameter name and text. For
					   // example, 'key:Key is required' becomes property Key with text 'Key is
					   // required'. A message with no colon gives a one-element array, so
					   // errorMessage[1] throws IndexOutOfRangeException. Text after a second
					   // colon is dropped.
					   string[] errorMessage = ex.Errors[0].Message.Split(':');						
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessage[0]), errorMessage[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
					default:
						break;
				}
			}			
			// Every other error number or state ends here, wrapped with the original exception as
			// a general repository failure.
			throw new RepositoryFailureException(ex);
		}
	}
}
