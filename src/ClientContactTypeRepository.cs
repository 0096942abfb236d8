using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Contains methods that allow client code to store and retrieve information to and from
    /// persistent storage.
    /// The Microsoft Enterprise Library is used to interact with database server.
    /// </summary>
    public sealed class ClientContactTypeRepository : Repository<ClientContactType>
    {
        /// <summary>
        /// Initialize the repository to a specific database where multiple databases are in use.
        /// </summary>
        /// <param name="databaseName">Name of database to connect to.</param>
        public ClientContactTypeRepository(string databaseName)
            : base(databaseName)
        { }

        #region System Defined Functions

        /// <summary>
        /// System defined function to Get All ClientContactType
        /// </summary>
        /// <returns>List of ClientContactType objects.</returns>

        public List<ClientContactType> GetAllFromClientContactType()
        {
            // The factory is created outside the try, so the catch can pass it on as the name
            // mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromClientContactTypeSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity() { };


                return Find<NullableIdentity>(selectionFactory, new GetAllFromClientContactTypeFactory(), nullableIdentity);
            }

            catch (SqlException ex)
            {
                // HandleSqlException always throws. The return after the catch block is there only
                // to satisfy the compiler.
                HandleSqlException(ex, selectionFactory);
            }

            // Never reached, because the handler above always throws.
            return new List<ClientContactType>();
        }

        /// <summary>
        /// System defined function to Get ClientContactType By ClientContactTypeID
        /// </summary>
        /// <param name="ClientContactTypeIDField">ClientContactTypeIDField</param>
        /// <returns>ClientContactType</returns>

        public ClientContactType GetClientContactTypeByClientContactTypeID(Int32 ClientContactTypeIDField)
        {
            ISelectionFactory<Int32> selectionFactory = new GetClientContactTypeByClientContactTypeIDSelectionFactory();
            try
            {

                return FindOne<Int32>(selectionFactory, new GetClientContactTypeByClientContactTypeIDFactory(), ClientContactTypeIDField);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // Never reached, because HandleSqlException always throws.
            return new ClientContactType();
        }

        /// <summary>
        /// System defined function to Get ClientContactType Search
        /// </summary>
        /// <param name="clientContactTypeID">clientContactTypeID</param>
        /// <param name="divisionID">divisionID</param>
        /// <param name="clientContactTypeName">clientContactTypeName</param>
        /// <param name="active">active</param>
        /// <param name="flags">flags</param>
        /// <param name="currentPage">currentPage</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="sortBy">sortBy</param>
        /// <returns>List of ClientContactType objects.</returns>

        public List<ClientContactType> GetClientContactTypeSearch(Int32? clientContactTypeID, Int16? divisionID, string clientContactTypeName, Boolean? active, Int32? flags, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            var selectionFactory = new GetClientContactTypeSearchSelectionFactory();
            try
            {
                // The parameters are passed through unchanged. Nulls are not given defaults here,
                // so paging and sorting depend on the procedure.
                var getClientContactTypeSearchIdentity = new GetClientContactTypeSearchIdentity(clientContactTypeID, divisionID, clientContactTypeName, active, flags, currentPage, pageSize, sortBy);

                return Find<GetClientContactTypeSearchIdentity>(selectionFactory, new GetClientContactTypeSearchFactory(), getClientContactTypeSearchIdentity);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ClientContactType>();
        }

        /// <summary>
        /// System defined function to Add
        /// </summary>
        /// <param name="clientContactType">clientContactType</param>

        public void Add(ClientContactType clientContactType)
        {
            var clientContactTypeInsertFactory = new ClientContactTypeInsertFactory();
            try
            {

                // Runs the base Add, which uses the insert factory, including SetNewID to copy the
                // generated key back.
                Add(clientContactTypeInsertFactory, clientContactType);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, clientContactTypeInsertFactory);
            }
        }

        /// <summary>
        /// System defined function to Remove
        /// </summary>
        /// <param name="ClientContactTypeID">ClientContactTypeID</param>

        public void Remove(Int32 ClientContactTypeID)
        {
            IDeleteFactory<int> deleteFactory = new ClientContactTypeDeleteFactory();
            try
            {


                Remove(deleteFactory, ClientContactTypeID);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// System defined function to Save
        /// </summary>
        /// <param name="clientContactType">clientContactType</param>

        public void Save(ClientContactType clientContactType)
        {
            var clientContactTypeUpdateFactory = new ClientContactTypeUpdateFactory();
            try
            {

                // Runs the base Save with the update factory. Concurrency conflicts show up as SQL
                // error state 2.
                Save(clientContactTypeUpdateFactory, clientContactType);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, clientContactTypeUpdateFactory);
            }
        }

        /// <summary>
        /// Maps a SqlException to a repository exception and never returns normally. Error 50000 is
        /// the number SQL Server gives to user-raised errors without a custom number.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message is expected in the form "parameterName:text". If it has no
                        // colon, message[1] throws IndexOutOfRangeException. An unknown name makes
                        // the mapper throw ArgumentException.
                        string[] message = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);

                    // State 2 is treated as a concurrency conflict.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:

                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Any other error number or state, including 50000 with an unhandled state, becomes a
            // general failure.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
