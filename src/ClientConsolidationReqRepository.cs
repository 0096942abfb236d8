using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		Provides methods for the retrieval, addition, and updating of ClientConsolidationReq entities.
	/// </summary>	
    public sealed class ClientConsolidationReqRepository : Repository<ClientConsolidationReq>
	{
		/// <summary>
		///		<para>Constructs a ClientConsolidationReqRepository providing access to an underlying database, with the specified name.</para>
		/// </summary>
		/// <param name="databaseName">The name of the database for use in this repository.</param>
		public ClientConsolidationReqRepository( string databaseName ) : base( databaseName )
		{
		}

		/// <summary>
		///		Gets all entity.
		/// </summary>
		/// <remarks>Auto generated.</remarks>
        public List<ClientConsolidationReq> GetAllFromClientConsolidationReq()
        {
            // The factory is created outside the try so it can be passed as the name mapper when a
            // SqlException is handled.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromClientConsolidationReqSelectionFactory();
            try
            {
                // The all-rows query takes no criteria, so an empty identity satisfies the Find
                // signature.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(selectionFactory, new GetAllFromClientConsolidationReqFactory(), nullableIdentity, null);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so the return after the catch is only reached
                // to satisfy the compiler.
                HandleSqlException(sqlException, selectionFactory);
            }
            // Only reachable if the handler returns; callers get an empty list, never null.
            return new List<ClientConsolidationReq>();
        }		
		/// <summary>
		///		Gets all GetClientConsolidationReqByClientConsolidationReqID from database.
		/// </summary>
		/// <remarks>Auto generated.</remarks>
        public ClientConsolidationReq GetClientConsolidationReqByClientConsolidationReqID(int ClientConsolidationReqIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetClientConsolidationReqByClientConsolidationReqIDSelectionFactory();
            try
            {
                // FindOne's behaviour when no row matches is decided by the base Repository.
                return this.FindOne(selectionFactory, new GetClientConsolidationReqByClientConsolidationReqIDFactory(), ClientConsolidationReqIDField, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            // Only reachable if the handler returns, yielding an empty entity instead of null.
            return new ClientConsolidationReq();
        }		
		/// <summary>
		///		Gets all GetClientConsolidationReqSearch from database.
		/// </summary>
		/// <remarks>Auto generated.</remarks>
        public List<ClientConsolidationReq> GetClientConsolidationReqSearch
			(
				System.Nullable<System.Int32> clientConsolidationReqID, 
				System.Nullable<System.Int32> clientID, 
				System.String clientConsolidationReqName, 
				System.String consolidationType, 
				System.String consolidationBasis, 
				System.Nullable<System.DateTime> createdOn, 
				System.String createdBy, 
				System.Nullable<System.DateTime> lastUpdatedOn, 
				System.String lastUpdatedBy, 
				System.Nullable<System.Int32> currentPage, 
				System.Nullable<System.Int32> pageSize, 
				System.String sortBy
			)
        {
            // Search failures are mapped through this factory, so its mapper must cover every
            // search parameter name.
            ISelectionFactory<GetClientConsolidationReqSearchIdentity> selectionFactory = new GetClientConsolidationReqSearchSelectionFactory();
            try
            {
                GetClientConsolidationReqSearchIdentity getClientConsolidationReqSearchIdentity = new GetClientConsolidationReqSearchIdentity(
					clientConsolidationReqID, 
					clientID, 
					clientConsolidationReqName, 
					consolidationType, 
					consolidationBasis, 
					createdOn, 
					createdBy, 
					lastUpdatedOn, 
					lastUpdatedBy, 
					currentPage, 
					pageSize, 
					sortBy
				);
                // Each row carries RCount, letting callers compute total pages from the first
                // returned row.
                return this.Find(selectionFactory, new GetClientConsolidationReqSearchFactory(), getClientConsolidationReqSearchIdentity, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<ClientConsolidationReq>();
        }		

		/// <summary>
		///		<para>Adds an <see cref="BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq"/> to the database.</para>
		/// </summary>
		/// <param name="clientConsolidationReq"><para>The <see cref="BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq"/> to add.</para></param>
		public void Add( ClientConsolidationReq clientConsolidationReq )
		{
            // The insert factory doubles as the name mapper for validation errors raised by the
            // insert procedure.
            ClientConsolidationReqInsertFactory insertMethod = new ClientConsolidationReqInsertFactory();
            try
            {
                // On success the base Add is expected to call SetNewID, updating the passed
                // entity's id in place.
                Add(insertMethod, clientConsolidationReq, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, insertMethod);
            }        }

		/// <summary>
		///		Removes an <see cref="BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq"/> from the database.
		/// </summary>
		/// <param name="ClientConsolidationReqID"><para>ClientConsolidationReqID related to the ClientConsolidationReq to delete.</para></param>
		public void Remove( int ClientConsolidationReqID )
		{		

            // Removing a non-existent id is not detected here.
            IDeleteFactory<int> deleteMethod = new ClientConsolidationReqDeleteFactory();
            try
            {
                Remove(deleteMethod, ClientConsolidationReqID, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteMethod);
            }        }

		/// <summary>
		///		Persists an <see cref="ClientConsolidationReq"/> to the database.
		/// </summary>
        /// <param name="clientConsolidationReq"><para>The <see cref="ClientConsolidationReq"/> to save.</para></param>
		public void Save( ClientConsolidationReq clientConsolidationReq )
		{	
			ClientConsolidationReqUpdateFactory saveMethod = new ClientConsolidationReqUpdateFactory();	
            try
            {
                // Concurrency conflicts raised by the update procedure surface as
                // ConcurrencyViolationException.
                Save(saveMethod, clientConsolidationReq, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, saveMethod);
            }
        }

        /// <summary>
        ///		SQL exceptions handler.
        /// </summary>
        /// <param name="ex">SQL exception.</param>
        /// <param name="mapper"><see cref="IDbToBusinessEntityNameMapper"/> instance.</param>
        /// <exception cref="RepositoryValidationException">Thrown in case of validation error.</exception>
        /// <exception cref="ConcurrencyViolationException">Thrown in case of concurrency violation.</exception>
        /// <exception cref="RepositoryFailureException">Thrown in case of database failure.</exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is SQL Server's code for a RAISERROR with a custom message; state
            // 1 marks a validation error in "parameter:resource" form.
            if ((ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) &&  (ex.State == SQLServer.ErrorCodes.ValidationError))
            {
                // A message without a colon leaves only one element, and reading index 1 then
                // throws IndexOutOfRangeException; a colon inside the resource text is cut off
                // after the second part.
                string[] paramNameAndResString = ex.Errors[0].Message.Split(':');
                // An unknown parameter name makes the mapper throw ArgumentException, which
                // replaces the validation error.
                string paramName = mapper.MapDbParameterToBusinessEntityProperty(paramNameAndResString[0]);
                string resString = paramNameAndResString[1];
                throw new RepositoryValidationException(paramName, resString, ex);
            }
            else if ((ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) &&  (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError))
            {
                // State 2 of error 50000 signals a concurrency conflict; the database message is
                // passed through unchanged.
                throw new ConcurrencyViolationException(ex.Message, ex);
            }
            else
            {
                // Every other SQL error, including 50000 with any other state, becomes a general
                // failure with the original attached.
                throw new RepositoryFailureException(ex);
            }
        }
	}
}
