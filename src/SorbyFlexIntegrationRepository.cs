using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Responible for Add, Save, Remove, and all Find method calls associated with the
    /// SorbyFlexIntegration business entity. This class inherits from Repository. The Repository class
    /// definition provides the Add, Save, and Remove functionality for the consumers. 
    /// </summary>
    public sealed class SorbyFlexIntegrationRepository : Repository<SorbyFlexIntegration>
    {
        #region Constructors

        /// <summary>
        /// The database name is handed to the base Repository, which resolves the Enterprise
        /// Library Database from it.
        /// </summary>
        public SorbyFlexIntegrationRepository(string databaseName)
            : base(databaseName)
        { }
        
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Returns every row. On a SqlException, HandleSqlException always throws, so the empty
        /// list is never actually returned.
        /// </summary>
        public List<SorbyFlexIntegration> GetAllFromSorbyFlexIntegration()
        {
            var selectionFactory = new GetAllFromSorbyFlexIntegrationSelectionFactory();
            try
            {
                // NullableIdentity stands in as the selection parameter because the get-all
                // procedure takes no arguments.
                return Find(selectionFactory,
                    new GetAllFromSorbyFlexIntegrationFactory(),
                     new NullableIdentity());
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
                // This return exists only so the method compiles. The call above always throws.
                return new List<SorbyFlexIntegration>();
            }
        }

        /// <summary>
        /// Looks up a single record by its ID through FindOne. What FindOne returns when no row
        /// matches is decided by the base Repository.
        /// </summary>
        public SorbyFlexIntegration GetSorbyFlexIntegrationBySorbyFlexIntegrationID(Int64 SorbyFlexIntegrationIDField)
        {
            var selectionFactory = new GetSorbyFlexIntegrationBySorbyFlexIntegrationIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetSorbyFlexIntegrationBySorbyFlexIntegrationIDFactory(), SorbyFlexIntegrationIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
                // Never reached, because HandleSqlException throws on every path. It is present
                // for definite return.
                return new SorbyFlexIntegration();
            }
        }

        /// <summary>
        /// Every filter is nullable or a reference type, so a null filter is passed through and its
        /// meaning is left to the search procedure. currentPage, pageSize and sortBy go to the same
        /// procedure for paging and ordering.
        /// </summary>
        public List<SorbyFlexIntegration> GetSorbyFlexIntegrationSearch(Int64? sorbyFlexIntegrationID, Int32? locationID, String object_Action, String object_Key, Int64? sourceSystemID, String object_Type, String destinationSystem, String messageType, Boolean? isIntegrated, Int64? recordID, Int32? flags, DateTime? processedOn, String processedBy, Int32? currentPage, Int32? pageSize, String sortBy)
        { 
			var selectionFactory = new GetSorbyFlexIntegrationSearchSelectionFactory();
            try
            {
                // The identity object is built inside the try block. Any SqlException raised while
                // searching is therefore mapped using the search selection factory.
                var selectionParameter = new GetSorbyFlexIntegrationSearchIdentity(sorbyFlexIntegrationID, locationID, object_Action, object_Key, sourceSystemID, object_Type, destinationSystem, messageType, isIntegrated, recordID, flags, processedOn, processedBy, currentPage, pageSize, sortBy);
                    return Find(selectionFactory, new GetSorbyFlexIntegrationSearchFactory(), selectionParameter);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
                return new List<SorbyFlexIntegration>();
            }
        }

        /// <summary>
        /// This method calls the base class Add virtual method. The base class Add method
        /// expects a DomainObjectInsertFactory to be passed in. This is the concrete 
        /// implementation that must be passed to the base class Add method.
        /// </summary>
        /// <param name="sorbyFlexIntegration">SorbyFlexIntegration business entity to insert</param>
        public void Add(SorbyFlexIntegration sorbyFlexIntegration)
        {
            var factory = new SorbyFlexIntegrationInsertFactory();
            try
            {
                // The factory is passed in as the error mapper, so validation errors are mapped by
                // insert parameter names. On success, the factory's SetNewID sets the new ID on
                // the entity.
                Add(factory, sorbyFlexIntegration);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }
        
        /// <summary>
        /// This method calls the base class Remove virtual method. The base class 
        /// Remove method expects a DomainObjectDeleteFactory to be passed in. This is
        /// the concrete implementation that must be passed to the base class Remove method.
        /// </summary>
        /// <param name="SorbyFlexIntegrationID">ID of the SorbyFlexIntegration business entity to remove</param>
        public void Remove(Int64 SorbyFlexIntegrationID)
        {
            // The delete factory is typed as IDeleteFactory<Int64> but also implements the mapper
            // interface required by HandleSqlException.
            IDeleteFactory<Int64> factory = new SorbyFlexIntegrationDeleteFactory();
            try
            {
                Remove(factory, SorbyFlexIntegrationID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// This method calls the base class Save virtual method. The base class 
        /// Save method expects a DomainObjectUpdateFactory to be passed in. This is
        /// the concrete implementation that must be passed to the base class Save method.
        /// </summary>
        /// <param name="sorbyFlexIntegration">SorbyFlexIntegration business entity to update</param>
        public void Save(SorbyFlexIntegration sorbyFlexIntegration)
        {
            var factory = new SorbyFlexIntegrationUpdateFactory();
            try
            {
                // Concurrency conflicts raised by the update procedure with state 2 become
                // ConcurrencyViolationException through the handler below.
                Save(factory, sorbyFlexIntegration);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }
        
    	#endregion
        /// <summary>
        /// Sends the whole XML document in a single call, and the procedure processes many records
        /// from it. The XML text is not parsed or validated on this side.
        /// </summary>
        public List<SorbyFlexIntegration> ProcessManySorbyFlexIntegrationXML(
        string  itemXML)
  

        {
            // This is declared through the interface because Find is generic over the selection
            // parameter type, which here is string.
            ISelectionFactory<string> selectionFactory = new ProcessManySorbyFlexIntegrationXMLSelectionFactory();
            try
            {
               
             return this.Find(selectionFactory,new ProcessManySorbyFlexIntegrationXMLFactory(),itemXML);

            }
            catch (SqlException ex)
            {
                // HandleSqlException needs an IDbToBusinessEntityNameMapper, so the selection
                // factory must implement that interface for this call to compile.
                this.HandleSqlException(ex, selectionFactory);
                return new List<SorbyFlexIntegration>();
            }
            
              
        }

        #region Private Methods

        /// <summary>
        /// Centralized handling of SqlExceptions. If the exception is a "validation exception"  -
        /// where the stored procedure throws a RaiseError("string:string",x,x) containing the database parameter
        /// name and validation error - then the exception is handled correctly and the
        /// GenericResources 'ErrorMessage' resource is pulled to provide the message signature (with the correct
        /// placeholders for the database parameter name and validation error) that is then used as the inner exception 
        /// message in the RepositoryValidationException. 
        /// 
        /// If the exception is a concurrency exception - where the stored procedure throws a RaiseErorr("ConcurrencyException",x,x) then
        /// then the exception is properly handled and a ConcurrencyViolationException is thrown.
        /// 
        /// If the exception is neither of the above, the message from the SqlException is wrapped 
        /// within the inner portion of a RepositoryFailureException with the GenericResources
        /// 'GenericErrorMessage' resource used for the outer portion of the exception.
        /// </summary>
        /// <param name="ex">The SqlException to evaluate and wrap</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server assigns to RAISERROR calls that use a message
            // string. Only those errors are examined for a state code.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The state passed to RAISERROR selects the exception type: 1 means validation, 2
                // means concurrency, and anything else is a general failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error's message is used, and it is split on every colon.
                        // For "locationID:Required" the sections are "locationID" and "Required";
                        // any text after a second colon is dropped.
                        string[] errorSections = ex.Errors[0].Message.Split(':');
                        // The parameter name is translated to the property name by the command's
                        // own factory. For the insert factory, "locationID" maps to LocationID.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorSections[0]), errorSections[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }
            else
            {
                // Every other SQL error, including timeouts and constraint violations, is wrapped
                // as a RepositoryFailureException.
                throw new RepositoryFailureException(ex);
            }
        }
    	#endregion

    }
}
