/*
 * Gives callers list, single-row, search, add, remove and save operations for
 * ClientConsolidationReqDetail by pairing a selection, insert, update or delete factory with the
 * inherited Repository methods. Each public method creates its factory before the try block, so
 * the same object can be handed to HandleSqlException as the name mapper when SQL Server raises an
 * error. HandleSqlException turns each SqlException into one of three repository exceptions.
 * Callers therefore never see SqlException itself, while other exception types pass through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This repository class provides access to the Domain Object ClientConsolidationReqDetailRepository
	/// </summary>
	public sealed class ClientConsolidationReqDetailRepository : Repository<ClientConsolidationReqDetail>
	{
		/// <summary>
		/// Defualt constructor
		/// </summary>
		/// <param name="databaseName">name of the database</param>
		public ClientConsolidationReqDetailRepository(string databaseName) : base(databaseName)
		{}

		/// <summary>
		/// This function retrieves the details of a clientConsolidationReqDetail given the supplied criteria 
		/// </summary>
		/// <returns>returns the list of retrieved records as ClientConsolidationReqDetail</returns>
		public List<ClientConsolidationReqDetail> GetAllFromClientConsolidationReqDetail()
		{
			// The selection factory also serves as the mapper in the catch block, which is why it
			// is declared outside the try.
			ISelectionFactory<NullableIdentity> getAllFromClientConsolidationReqDetailSelectionFactory = new GetAllFromClientConsolidationReqDetailSelectionFactory();

			try
			{
                // The get-all procedure takes no arguments; the empty NullableIdentity only fills
                // the ISelectionFactory<NullableIdentity> signature.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(getAllFromClientConsolidationReqDetailSelectionFactory, new GetAllFromClientConsolidationReqDetailFactory(), nullableIdentity);
			}
			catch(SqlException ex)
			{
				// This mapper rejects every parameter name, so a validation-state error on this
				// call ends in ArgumentException from the mapper rather than in
				// RepositoryValidationException.
				HandleSqlException(ex,getAllFromClientConsolidationReqDetailSelectionFactory);
			}

			// HandleSqlException throws on every path, so this return only gives the compiler a
			// value after the catch.
			return new List<ClientConsolidationReqDetail>();
		}
        

        public BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReqDetail GetClientConsolidationReqDetailByClientConsolidationReqDetailID(int ClientConsolidationReqDetailIDField)
        {
            ISelectionFactory<int> getClientConsolidationReqDetailByClientConsolidationReqDetailIDSelectionFactory = new GetClientConsolidationReqDetailByClientConsolidationReqDetailIDSelectionFactory();
            try
            {
                return FindOne(getClientConsolidationReqDetailByClientConsolidationReqDetailIDSelectionFactory, new GetClientConsolidationReqDetailByClientConsolidationReqDetailIDFactory(), ClientConsolidationReqDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getClientConsolidationReqDetailByClientConsolidationReqDetailIDSelectionFactory);
            }
            return new BusinessEntities.ClientConsolidationReqDetail();
        }

        /// <summary>
        /// This function acts as a stub to SearchClientConsolidationReqDetail Function
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReqDetail> GetClientConsolidationReqDetailSearch(int? clientConsolidationReqDetailID, int? clientConsolidationReqID, int? workTypeID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetClientConsolidationReqDetailSearchIdentity> getClientConsolidationReqDetailSearchSelectionFactory = new GetClientConsolidationReqDetailSearchSelectionFactory();
            try
            {
                GetClientConsolidationReqDetailSearchIdentity getClientConsolidationReqDetailSearchIdentity = new GetClientConsolidationReqDetailSearchIdentity(clientConsolidationReqDetailID, clientConsolidationReqID, workTypeID, currentPage, pageSize, sortBy);
                return Find(getClientConsolidationReqDetailSearchSelectionFactory, new GetClientConsolidationReqDetailSearchFactory(), getClientConsolidationReqDetailSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getClientConsolidationReqDetailSearchSelectionFactory);
            }
            return new List<ClientConsolidationReqDetail>();
        }

        /// <summary>
        /// This function performs the addition of ClientConsolidationReqDetail
        /// </summary>
        /// <param name="clientConsolidationReqDetail">Supplied as ClientConsolidationReqDetail</param>
        public void Add(ClientConsolidationReqDetail clientConsolidationReqDetail)
		{
			ClientConsolidationReqDetailInsertFactory insertFactory = new ClientConsolidationReqDetailInsertFactory();
			try
			{
				// The insert factory both builds the insert command and maps parameter names if
				// the procedure reports a validation error.
				Add(insertFactory, clientConsolidationReqDetail);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

        /// <summary>
        /// This function removes a ClientConsolidationReqDetail
        /// </summary>
        /// <param name="ClientConsolidationReqDetailID">The primary key value</param>
        public void Remove(int ClientConsolidationReqDetailID)
		{
			IDeleteFactory<int> deleteFactory = new ClientConsolidationReqDetailDeleteFactory();
			try
			{
				Remove(deleteFactory, ClientConsolidationReqDetailID);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex,deleteFactory);
			}
		}

        /// <summary>
        /// This function performs the updation of ClientConsolidationReqDetail
        /// </summary>
        /// <param name="clientConsolidationReqDetail">Supplied as ClientConsolidationReqDetail</param>
        public void Save(ClientConsolidationReqDetail clientConsolidationReqDetail)
		{
		  // The update factory's mapper covers the same three parameter names its command uses, so
		  // a validation error on save names ClientConsolidationReqDetailID,
		  // ClientConsolidationReqID or WorkTypeID.
		  ClientConsolidationReqDetailUpdateFactory updateFactory = new ClientConsolidationReqDetailUpdateFactory(); 
			try
			{
				Save(updateFactory, clientConsolidationReqDetail);
			}
            catch (SqlException sqlEx)
			{
                HandleSqlException(sqlEx, updateFactory);
			}
		}
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected further; any other error number goes straight
            // to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on colons: the part before the first
                        // colon is taken as the procedure's parameter name and the next part as
                        // the message. For example, "workTypeID:Required" with the insert factory
                        // as mapper gives a RepositoryValidationException for WorkTypeID with the
                        // text "Required".
                        string[] errors = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
                    // A concurrency state keeps the SQL message text as the exception message.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for errors that are not user-raised and for user-raised errors whose state
            // matches neither case.
            throw new RepositoryFailureException(ex);
        }
    }
}
