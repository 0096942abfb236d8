/*
 * Gives public read and write access to instrument workflow managers on top of
 * Repository<InstrumentWorkflowManager>. Each method creates the factories for its stored
 * procedure, calls the matching base method (Find, FindOne, Add, Remove or Save), and sends any
 * SqlException to HandleSqlException. Each factory is created before the try block so that, on
 * failure, the same object can serve as the parameter-name mapper for the error message.
 * HandleSqlException ends in a throw on every path, so database errors reach callers as
 * RepositoryValidationException, ConcurrencyViolationException or RepositoryFailureException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    
    public sealed class InstrumentWorkflowManagerRepository : Repository<InstrumentWorkflowManager>
    {
        private string databaseName;
        /// <summary>
        /// The database name is handed to the base Repository constructor and also kept in the
        /// field.
        /// </summary>
        public InstrumentWorkflowManagerRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<InstrumentWorkflowManager> GetAllFromInstrumentWorkflowManager() 
        {
            // Declared outside the try so the catch can pass it to HandleSqlException as the
            // mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromInstrumentWorkflowManagerSelectionFactory();
            try 
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromInstrumentWorkflowManagerFactory(), nullableIdentity, null);
            } 
            catch (SqlException ex) 
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InstrumentWorkflowManager>();
        }
        
        public InstrumentWorkflowManager GetInstrumentWorkflowManagerByInstrumentWorkflowManagerID(int instrumentWorkflowManagerIDField) 
        {
            ISelectionFactory<int> selectionFactory = new GetInstrumentWorkflowManagerByInstrumentWorkflowManagerIDSelectionFactory();
            try 
            {
                // The integer ID is the identity handed to the selection factory, which turns it
                // into the procedure's parameter.
                return FindOne<int>(selectionFactory, new GetInstrumentWorkflowManagerByInstrumentWorkflowManagerIDFactory(), instrumentWorkflowManagerIDField, null);
            } 
            catch (SqlException ex) 
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new InstrumentWorkflowManager();
        }
        
        public List<InstrumentWorkflowManager> GetInstrumentWorkflowManagerSearch(
                int? locationID,
                int? flags,
                int? flagsOperator,
                int? instrumentTypeID,
                string instrumentWorkflowManagerName,
                string instrumentWorkflowManagerDescription,
                bool? active,
                int? currentPage,
                int? pageSize,
                string sortBy) 
        {
            ISelectionFactory<GetInstrumentWorkflowManagerSearchIdentity> selectionFactory = new GetInstrumentWorkflowManagerSearchSelectionFactory();
            try 
            {
                // Arguments are passed by position. flags, flagsOperator and instrumentTypeID
                // share the type int?, as do the two name strings, so reordering either parameter
                // list would silently swap filter values rather than fail to compile.
                GetInstrumentWorkflowManagerSearchIdentity getInstrumentWorkflowManagerSearchIdentity = new GetInstrumentWorkflowManagerSearchIdentity(
                        locationID,
                        flags,
                        flagsOperator,
                        instrumentTypeID,
                        instrumentWorkflowManagerName,
                        instrumentWorkflowManagerDescription,
                        active,
                        currentPage,
                        pageSize,
                        sortBy);
                // The search row factory and the selection factory are separate objects: one
                // builds the command, the other turns each result row into an entity.
                return Find<GetInstrumentWorkflowManagerSearchIdentity>(selectionFactory, new GetInstrumentWorkflowManagerSearchFactory(), getInstrumentWorkflowManagerSearchIdentity, null);
            } 
            catch (SqlException ex) 
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InstrumentWorkflowManager>();
        }
        
        public void Add(InstrumentWorkflowManager instrumentWorkflowManager)
		{
            // Typed as the concrete class so the one instance works both as the insert factory for
            // the base Add and as the mapper for HandleSqlException.
            InstrumentWorkflowManagerInsertFactory insertFactory = new InstrumentWorkflowManagerInsertFactory();
            try 
            {
                Add(insertFactory, instrumentWorkflowManager, null);
            } 
            catch (SqlException ex) 
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        
        public void Remove(int instrumentWorkflowManagerID) 
        {
            IDeleteFactory<int> deleteFactory = new InstrumentWorkflowManagerDeleteFactory();
            try 
            {
                // A delete error is translated using the delete factory's mapper, which knows only
                // the instrumentWorkflowManagerID parameter.
                Remove(deleteFactory, instrumentWorkflowManagerID, null);
            } 
            catch (SqlException ex) 
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        
        public void Save(InstrumentWorkflowManager instrumentWorkflowManager) 
        {
            InstrumentWorkflowManagerUpdateFactory updateFactory = new InstrumentWorkflowManagerUpdateFactory();
            try 
            {
                // A validation error from the update procedure is resolved through the update
                // factory's mapper, which has the same eleven names as the insert factory's.
                Save(updateFactory, instrumentWorkflowManager, null);
            } 
            catch (SqlException ex) 
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        
        /// <summary>
        /// Each path through this method ends in a throw; the original SqlException is passed along
        /// as the inner exception of each new exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server uses 50000 for errors raised with a message string through RAISERROR, so
            // only such procedure-raised errors are inspected further; every other number goes
            // straight to RepositoryFailureException.
            const int validationExceptionNumber = 50000;
        
            if (ex.Number == validationExceptionNumber)
            {
                // Handle expected exceptions.
                switch(ex.State)
                {
                   case SQLServer.ErrorCodes.ValidationError:
                      // The first error's message must have the form parameter:text. For example,
                      // "instrumentWorkflowManagerName:Name is required" yields the mapped
                      // property "InstrumentWorkflowManagerName" and the text "Name is required".
                      // Text after a second colon is dropped, and a message with no colon makes
                      // the index [1] throw IndexOutOfRangeException.
                      string[] exceptionMessage = (ex.Errors[0].Message).Split(':');
                      throw new RepositoryValidationException(
                          mapper.MapDbParameterToBusinessEntityProperty(exceptionMessage[0]),
                          exceptionMessage[1],
                          ex);
                   case SQLServer.ErrorCodes.ConcurrencyViolationError:
                      // The whole SqlException message is used here, without splitting.
                      throw new ConcurrencyViolationException(ex.Message, ex);
                   default:
                      // Any other state of a 50000 error leaves the switch and is handled like any
                      // other failure.
                      break;
                 }
            }
            
             throw new RepositoryFailureException(ex);
        }

    }
}
