using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.RolloverRepositoryArtifacts;


namespace BraveNor.LIMS.DAL.DataAccess
{    
	/// <summary>
    /// Provides operations that can be performed on a Rollover database repository.
    /// </summary>
    public sealed class RolloverRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.Rollover>
    {
        
	    /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="databaseName">The name of the database.</param>
        public RolloverRepository(string databaseName): base(databaseName)
        {

        }

        /// <summary>
        /// Returns all rollover business entities.
        /// </summary>
    	/// <returns>Collection of business entities.</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Rollover> GetAllFromRollover()
        {
        	// The factory is created outside the try so that HandleSqlException can use it as the
        	// name mapper.
        	var findFilter = new GetAllFromRolloverSelectionFactory();
        	try
        	{
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(findFilter, new GetAllFromRolloverFactory(), nullableIdentity);
        	}
        	catch (SqlException ex)
        	{
        		// HandleSqlException always throws, so the empty list below is never returned
        		// after a SqlException.
        		HandleSqlException(ex, findFilter);
        	}
        	return new List<BraveNor.LIMS.DAL.BusinessEntities.Rollover> {  };
        }


		/// <summary>
        /// Returns a specific business entity based on its identity.
        /// </summary>
        /// <param name="rolloverIDField">The identity of the business entity.</param>
        /// <returns>The specific business entity.</returns>
        public BraveNor.LIMS.DAL.BusinessEntities.Rollover GetRolloverByRollerID(int rolloverIDField)
        {
            // GetRolloverByRollerIDSelectionFactory is used here and still needs its own name
            // mapping.
            var findFilter = new GetRolloverByRollerIDSelectionFactory();
            try 
            {
                return FindOne(findFilter, new GetAllFromRolloverFactory(), rolloverIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, findFilter);
            }
            // Reached only if HandleSqlException returns, which it never does.
            return new BraveNor.LIMS.DAL.BusinessEntities.Rollover();
        }

		
		/// <summary>
        /// Returns the rollover business entities of a unit.
        /// </summary>
    	/// <returns>Collection of business entities.</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Rollover> GetRolloverByUnitID(int unitIDField)
        {
        	var findFilter = new GetRolloverByUnitIDSelectionFactory();
        	try
        	{
                return Find(findFilter, new GetAllFromRolloverFactory(), unitIDField);
        	}
        	catch (SqlException ex)
        	{
        		HandleSqlException(ex, findFilter);
        	}
        	return new List<BraveNor.LIMS.DAL.BusinessEntities.Rollover> {  };
        }


        /// <summary>
        /// Adds a new rollover.
        /// </summary>
        /// <param name="rollover">The new rollover business entity.</param>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.Rollover rollover)
        {
            var insertFactory = new RolloverInsertFactory();
            try 
            {
                // Calls the base class Add with the factory, not this overload with the rollover.
                Add(insertFactory, rollover);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes an existing rollover.
        /// </summary>
        /// <param name="rolloverID">The unique identity of the rollover to remove.</param>
        public void Remove(int rolloverID)
        {
            var deleteFilter = new RolloverDeleteFactory();
            try 
            {
                Remove(deleteFilter, rolloverID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFilter);
            }
        }
        
        /// <summary>
        /// Perists changes to the provided rollover instance.
        /// </summary>
        /// <param name="rollover">The existing rollover business entity.</param>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.Rollover rollover)
        {
            var updateFactory = new RolloverUpdateFactory();
            try 
            {
                Save(updateFactory, rollover);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Complex whenever-custom logic needed to handle a repository exception.
        /// </summary>
        /// <param name="ex">The exception encountered.</param>
        /// <param name="mapper">An entity to repository source mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server gives a RAISERROR raised with a message
            // string. State 1 means a validation failure in the form "parameter:message", and
            // state 2 means a concurrency conflict.
            if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch(ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: 
                        // If the message has no colon, components[1] throws
                        // IndexOutOfRangeException instead of a repository exception.
                        var components = ex.Errors[0].Message.Split(':');
                        // An unmapped parameter name makes the mapper throw ArgumentException,
                        // which replaces this validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(components[0]), components[1], ex);  
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: 
                        throw new ConcurrencyViolationException(ex.Message, ex);                
                }
            }
            // Any other number or state, including 50000 with an unknown state, becomes
            // RepositoryFailureException.
            throw new RepositoryFailureException(ex);
            
        }

        /// <summary>
        /// Nullable filters are passed through to the procedure. The paging and sort arguments are
        /// stored on the identity but not sent by the search factory.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Rollover> GetRolloverSearch
            (
                Nullable<int> locationID,
                Nullable<int> rollerID,
                Nullable<int> unitID,
                Nullable<int> newUnitID,
                Nullable<bool> active,
                Nullable<int> currentPage,
                Nullable<int> pageSize,
                string sortBy
            )
        {
        	var findFilter = new GetRolloverSearchSelectionFactory();
        	try
        	{
                var identity = new GetRolloverSearchIdentity(locationID, rollerID, unitID, newUnitID, active, currentPage,pageSize,sortBy);
		        return Find(findFilter, new GetAllFromRolloverFactory(), identity);
        	}
        	catch (SqlException ex)
        	{
        		HandleSqlException(ex, findFilter);
        	}
        	return new List<BraveNor.LIMS.DAL.BusinessEntities.Rollover> {  };        
        }
    }
}
