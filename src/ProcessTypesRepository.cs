using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for process types; every public method turns a SqlException into a repository
    /// exception through HandleSqlException.
    /// </summary>
    public sealed class ProcessTypesRepository : Repository<ProcessTypes>
    {
        string databaseName;
        /// <summary>
		/// Instantiate a new ProcessTypesRepository.
        /// Use this constructor to specify the database name.
		/// </summary>
		public ProcessTypesRepository(string databaseName ): base (databaseName)
		{
            this.databaseName = databaseName;
		}

        
		/// <summary>
		/// Finds the entities related to NullableIdentity by calling GetAllFromProcessTypesSelectionFactory.
		/// </summary>
        public List<ProcessTypes> GetAllFromProcessTypes() {
            ISelectionFactory<NullableIdentity> selector = new GetAllFromProcessTypesSelectionFactory();
                           
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find<NullableIdentity>(selector, new GetAllFromProcessTypesFactory(), identity, null );
            }
            catch(SqlException ex)
            {HandleSqlException(ex, selector);}

            // Reached only if the handler returns, which it never does because every path throws;
            // the empty list only satisfies the compiler.
            return new List<ProcessTypes>();
            
        }        

		/// <summary>
		/// Finds the Entity related to processTypeIdField by calling GetProcessTypesByProcessTypeIdSelectionFactory.
		/// </summary>
		public ProcessTypes GetProcessTypesByProcessTypeId(int processTypeIdField)
		{
			ISelectionFactory<int> selector = new GetProcessTypesByProcessTypeIdSelectionFactory();
			try 
			{
				return FindOne<int>(selector, new GetProcessTypesByProcessTypeIdFactory(), processTypeIdField, null);
			} 
			catch (SqlException ex) 
			{ 
				HandleSqlException(ex, selector); 
			}
			// Same as above: HandleSqlException always throws, so this default entity is never
			// returned.
			return new ProcessTypes();
		}
        /// <summary>
		/// Adds the entity to the DAL, assigning the new identifier value to the property of the parameter.
		/// </summary>
        public void Add(ProcessTypes processTypes)
		{
		    ProcessTypesInsertFactory factory = new ProcessTypesInsertFactory();
            try
            {
                // The base Add is expected to call SetNewID so the caller's entity receives the
                // new id.
                Add(factory, processTypes, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
		}
        /// <summary>
		/// Removes the entity from the DAL.
		/// </summary>
		public void Remove(int processTypeId)
		{
			IDeleteFactory<int> factory = new ProcessTypesDeleteFactory();
			try 
			{
                Remove<int>(factory, processTypeId, null);
			} 
			catch (SqlException ex) 
			{
				HandleSqlException(ex, factory);
			}
		}
        /// <summary>
		/// Saves the ProcessTypes entity by calling ProcessTypesUpdateFactory.
		/// </summary>
		public void Save(ProcessTypes processTypes)
		{
			ProcessTypesUpdateFactory factory = new ProcessTypesUpdateFactory();
			try 
			{
                Save(factory, processTypes, null);
			} 
			catch (SqlException ex) 
			{ 
				HandleSqlException(ex, factory); 
			}            
		}
        /// <summary>
        /// Error 50000 is the number SQL Server gives to user-raised errors; the state picks the
        /// kind. State 1 carries "parameter:message", so "flag:must be positive" gives property
        /// "Flag" and text "must be positive". State 2 is a concurrency violation. Anything else
        /// becomes a RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
				    case SQLServer.ErrorCodes.ValidationError:
					    // A message with no colon leaves one token, and reading the second one
					    // throws IndexOutOfRangeException.
					    string[] errorTokens = ex.Errors[0].Message.Split(new []{':'});
					    // Throws ArgumentException if the mapper has no entry for the name.
					    string propertyName = mapper.MapDbParameterToBusinessEntityProperty(errorTokens[0]);
					    string propertyError = errorTokens[1];
					    throw new RepositoryValidationException(propertyName,propertyError,ex);
				    case SQLServer.ErrorCodes.ConcurrencyViolationError:
					    throw new ConcurrencyViolationException(ex.Message,ex);
					default:
						break;
				}
			}
			throw new RepositoryFailureException(ex);
		}
    }
}
