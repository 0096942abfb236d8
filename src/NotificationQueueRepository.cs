using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods to interact with the NotificationQueue table in a database.
    /// </summary>	
    /// <remarks>
    /// This class contains methods to create, retrieve, update, and delete NotificationQueue records in a database.
    /// It also includes exception handling to manage errors during database operations.
    /// </remarks>
    public sealed class NotificationQueueRepository : Repository<NotificationQueue>
    {
        /// <summary>
        /// databaseName is passed to the base Repository, which selects the database to use.
        /// </summary>
        public NotificationQueueRepository(string databaseName) : base(databaseName) { }
        /// <summary>
        /// Retrieves all records from the NotificationQueue table in the database.
        /// </summary>
        /// <returns>
        /// A list of NotificationQueue objects containing data from the NotificationQueue table.
        /// </returns>
        /// <remarks>
        /// This method uses ADO.NET to query the database and populate a list of NotificationQueue objects.
        /// If an SQL exception occurs, it is handled by the HandleSqlException method.
        /// </remarks>
        public List<NotificationQueue> GetAllFromNotificationQueue()
        {
            // The mapper is created before the try so the catch can translate parameter names. It
            // is a separate instance from the factory used for the query.
            IDbToBusinessEntityNameMapper mapper = new GetAllFromNotificationQueueSelectionFactory(); // (used only if an exception occurs)
            try
            {
                // Execute the query and return the result set as a list of NotificationQueue objects
                NullableIdentity selectionObject = new NullableIdentity();
                // NullableIdentity carries no filter values. The selection factory takes no
                // parameters and returns every row.
                return Find(new GetAllFromNotificationQueueSelectionFactory(), new GetAllFromNotificationQueueFactory(), selectionObject);
            }
            catch (SqlException se) // If an SQL exception occurs
            {
                // HandleSqlException throws on every path, so a SqlException never leaves this
                // method unconverted.
                HandleSqlException(se, mapper);
            }

            return new List<NotificationQueue>();
        }
        /// <summary>
        /// Retrieves a NotificationQueue record from the database by its
        /// NotificationQueueID field.
        /// </summary>
        /// <param name="NotificationQueueIDField">The NotificationQueueID field.</param>
        /// <returns>A NotificationQueue object containing data from the NotificationQueue record.</returns>
        public NotificationQueue GetNotificationQueueByNotificationQueueID(long NotificationQueueIDField)
        {
            // The same selection factory type serves both the query and error-name mapping.
            IDbToBusinessEntityNameMapper mapper = new GetNotificationQueueByNotificationQueueIDSelectionFactory(); // (used only if an exception occurs)
            try
            {
                // Execute the query and return the result set as a NotificationQueue object
                return FindOne(new GetNotificationQueueByNotificationQueueIDSelectionFactory(), new GetNotificationQueueByNotificationQueueIDFactory(), NotificationQueueIDField);
            }
            catch (SqlException se) // If a SQL exception occurs
            {
                HandleSqlException(se, mapper);
            }

            return new NotificationQueue();
        }
        /// <summary>
        /// Retrieves NotificationQueue records from the database.
        /// </summary>
		/// <param name="notificationQueueID">The notificationQueueID field.</param>
		/// <param name="subscriptionID">The subscriptionID field.</param>
		/// <param name="belongsTo">The belongsTo field.</param>
		/// <param name="recordID">The recordID field.</param>
		/// <param name="status">The status field.</param>
		/// <param name="isPassed">The isPassed field.</param>
		/// <param name="flags">The flags field.</param>
		/// <param name="currentPage">The currentPage field.</param>
		/// <param name="pageSize">The pageSize field.</param>
		/// <param name="sortBy">The sortBy field.</param>
		/// <returns>A list of NotificationQueue objects containing data from the NotificationQueue records.</returns>
        public List<NotificationQueue> GetNotificationQueueSearch(long? notificationQueueID, int? subscriptionID, string belongsTo, string recordID, int? status, bool? isPassed, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            IDbToBusinessEntityNameMapper mapper = new GetNotificationQueueSearchSelectionFactory(); // (used only if an exception occurs)
            try
            {
                // Execute the query and return the result set as a List<NotificationQueue> object
                GetNotificationQueueSearchIdentity selectionObject = new GetNotificationQueueSearchIdentity(notificationQueueID, subscriptionID, belongsTo, recordID, status, isPassed, flags, currentPage, pageSize, sortBy);
                return Find(new GetNotificationQueueSearchSelectionFactory(), new GetNotificationQueueSearchFactory(), selectionObject);
            }
            catch (SqlException se) // If a SQL exception occurs
            {
                HandleSqlException(se, mapper);
            }

            return new List<NotificationQueue>();
        }

        /// <summary>
        /// Inserts a new record into the NotificationQueue table.
        /// </summary>
		/// <param name="notificationQueue">The notificationQueue record to insert.</param>
        /// <remarks>
        /// This method is used to save a new NotificationQueue record into the NotificationQueue table in the database.
        /// </remarks>
        public void Add(NotificationQueue notificationQueue)
        {
            // The insert factory is also the mapper, because validation errors name the insert
            // procedure's parameters.
            IDbToBusinessEntityNameMapper mapper = new NotificationQueueInsertFactory(); // (used only if an exception occurs)
            try
            {
                Add(new NotificationQueueInsertFactory(), notificationQueue);

            }
            catch (SqlException se) // If a SQL exception occurs
            {
                HandleSqlException(se, mapper);
            }
        }

        /// <summary>
        /// Removes a record from the NotificationQueue table in the database based on the NotificationQueueID key.
        /// </summary>
        /// <param name="NotificationQueueID">The NotificationQueueID used to identify the record to be deleted.</param>
        /// <remarks>
        /// This method takes the NotificationQueueID as parameter and deletes the corresponding record from the NotificationQueue table in the database.
        /// It also handles any SQL exceptions that may occur during the deletion process.
        /// </remarks>
        public void Remove(long NotificationQueueID)
        {
            // Here one factory instance serves as both the delete command builder and the error
            // mapper.
            IDeleteFactory<long> factory = new NotificationQueueDeleteFactory();
            try
            {
                this.Remove(factory, NotificationQueueID);
            }
            catch (SqlException se)
            {
                HandleSqlException(se, factory);
            }
        }
        /// <summary>
        /// Saves the updated database data into the NotificationQueue table.
        /// </summary>
		/// <param name="notificationQueue">The notificationQueue record to update.</param>
        /// <remarks>
        /// This method is used to save an updated NotificationQueue record into the NotificationQueue table in the database.
        /// </remarks>
        public void Save(NotificationQueue notificationQueue)
        {
            // Validation errors from the update procedure are mapped with the update factory's
            // parameter names.
            IDbToBusinessEntityNameMapper mapper = new NotificationQueueUpdateFactory(); // (used only if an exception occurs)
            try
            {
                Save(new NotificationQueueUpdateFactory(), notificationQueue);

            }
            catch (SqlException se) // If a SQL exception occurs
            {
                HandleSqlException(se, mapper);
            }
        }
        /// <summary>
        /// Processes many NotificationQueue records passed as XML.
        /// </summary>
        /// <param name="itemXML">The XML holding the NotificationQueue records.</param>
        /// <returns>A list of NotificationQueue objects returned by the database.</returns>
        public List<NotificationQueue> ProcessManyNotificationQueueXML(string itemXML)
        {
            // The whole batch travels as one XML string, and the returned rows come from the
            // procedure's result set.
            IDbToBusinessEntityNameMapper mapper = new ProcessManyNotificationQueueXMLSelectionFactory(); // (used only if an exception occurs)
            try
            {
                // Execute the query and return the result set as a List<NotificationQueue> object
                return Find(new ProcessManyNotificationQueueXMLSelectionFactory(), new ProcessManyNotificationQueueXMLFactory(), itemXML);
            }
            catch (SqlException se) // If a SQL exception occurs
            {
                HandleSqlException(se, mapper);
            }

            return new List<NotificationQueue>();
        }
        /// <summary>
        /// Error handler that handles SQL validation and concurrency exceptions.
        /// </summary>
        /// <param name="ex">The SqlException object returned by SQL Server after database operations.</param>
        /// <param name="mapper">The factory for name mapping.</param>
        /// <remarks>
        /// This method takes two parameters: an SQL exception and a factory for name mapping.
        /// It checks whether the exception is raised because a validation failed or optimistic concurrency is violated.
        /// If so it throws a validation or concurrency exception else it throws a repository exception.
        /// </remarks>

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the number SQL Server assigns to RAISERROR messages raised without an
            // explicit error number. The state value then tells the cases apart.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // validations failed
                        // The first error's message must have the form "parameterName:message".
                        // For example, "status:Status is required" yields property Status and
                        // message "Status is required". A message without a colon throws
                        // IndexOutOfRangeException, and any text after a second colon is dropped.
                        string[] parameterNameAndMessageParts = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameterNameAndMessageParts[0]), parameterNameAndMessageParts[1], ex);
                    // State 2 is reported as a concurrency violation with the server's message
                    // kept.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Any other error number, or state 50000 with a state other than 1 or 2, becomes a
            // RepositoryFailureException.
            throw new RepositoryFailureException(ex);
        }
    }
}
