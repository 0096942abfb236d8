using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A repository to store and retrieve ClientToAddress objects from and to a persistent back-end storage. 
    /// This is a class in the framework of the Repository Pattern using which we achieve persistence 
    /// ignorance with respect to ClientToAddress objects.
    /// </summary>
    public sealed class ClientToAddressRepository : Repository<ClientToAddress>
    {
        /// <summary>
        /// Kept alongside the base class so the repository still has the name after construction.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Initializes the ClientToAddressRepository class with the specified database name.
        /// </summary>
        /// <param name="databaseName">The name of the database from which to retrieve domain objects.</param>
        public ClientToAddressRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all the ClientToAddresss from persistent back-end storage.
        /// </summary>
        /// <returns>A collection of ClientToAddress objects.</returns>
        public List<ClientToAddress> GetAllFromClientToAddress()
        {
            // A SqlException is converted by HandleSqlException, which always throws. The empty
            // list after the catch is only there to satisfy the compiler and is never reached
            // after an exception.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromClientToAddressSelectionFactory();
            try
            {
                NullableIdentity arg = new NullableIdentity();
                return this.Find(selectionFactory, new GetAllFromClientToAddressFactory(), arg);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<ClientToAddress>();
        }


        /// <summary>
        /// Retrieves an object from persistent back-end storage which matches given criteria.
        /// </summary>
        /// <param name="clientIDField">Identity object</param>
        /// <returns>ClientToAddress</returns>
        public ClientToAddress GetClientToAddressByClientID(int clientIDField)
        {
            // When FindOne succeeds, its result is returned as is. The new empty object after the
            // catch is never reached, because HandleSqlException always throws.
            ISelectionFactory<int> selectionFactory = new GetClientToAddressByClientIDSelectionFactory();
            try
            {
                return this.FindOne(selectionFactory, new GetClientToAddressByClientIDFactory(), clientIDField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new ClientToAddress();
        }

        /// <summary>
        /// Add Method
        /// </summary>
        /// <param name="clientToAddress">ClientToAddress domain object</param>
        public void Add(ClientToAddress clientToAddress)
        {
            // Database errors are converted into repository exceptions; the insert factory's
            // mapper names the failing property.
            ClientToAddressInsertFactory insertFactory = new ClientToAddressInsertFactory();
            try
            {
                this.Add(insertFactory, clientToAddress);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, insertFactory);
            }
        }

        /// <summary>
        /// Removes the data which match the given criteria.
        /// </summary>
        /// <param name="clientToAddressID">ClientToAddressID</param>        
        public void Remove(int clientToAddressID)
        {
            IDeleteFactory<int> deleteFactory = new ClientToAddressDeleteFactory();
            try
            {
                this.Remove(deleteFactory, clientToAddressID);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteFactory);
            }
        }

        /// <summary>
        /// Updates the given database Data.
        /// </summary>
        /// <param name="clientToAddress">ClientToAddress</param>
        public void Save(ClientToAddress clientToAddress)
        {
            ClientToAddressUpdateFactory updateFactory = new ClientToAddressUpdateFactory();
            try
            {
                base.Save(updateFactory, clientToAddress);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }

		/// <summary>
		/// Error 50000 is the number SQL Server gives user-raised errors. The error state picks
		/// between a rule violation and a concurrency violation.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// The first error message must contain a colon, in the form parameter:message.
					// Without a colon, messageParts[1] throws IndexOutOfRangeException. An
					// unmapped parameter throws ArgumentException from the mapper.
					case SQLServer.ErrorCodes.ValidationError:
						string[] messageParts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Any other number or state ends here, so this method never returns normally.
			throw new RepositoryFailureException(ex);
		}
    }
}
