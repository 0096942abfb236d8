/*
 * Exposes notification temp queue reads, searches, inserts, updates, deletes and an XML batch
 * procedure on top of the generic Repository base. Each public method pairs a command factory,
 * plus a row factory for reads, and hands them to the matching base method. Each one catches only
 * SqlException. HandleSqlException then turns that error into a repository exception, using the
 * same factory as a name mapper so that a validation error names an entity property rather than a
 * procedure parameter. Other exception types pass straight to the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// The database name given to the constructor goes to the base class; this class declares no
    /// fields of its own.
    /// </summary>
    public sealed class NotificationTempQueueRepository : Repository<NotificationTempQueue> {

        #region Constructor(s)

        /// <summary>
        /// Initailizes the repository.
        /// </summary>
        /// <param name="databaseName">The name of the database against which this repository will be executed.</param>
        public NotificationTempQueueRepository(string databaseName)
            : base(databaseName) {
        }

        #endregion Constructor(s)

        #region IRepository Members

        #region Retrieve

        /// <summary>
        /// Performs the search action.
        /// </summary>     
        public List<NotificationTempQueue> GetAllFromNotificationTempQueue() {

            // The factory is created before the try so that the catch can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromNotificationTempQueueSelectionFactory();
            try {
                NullableIdentity identity = new NullableIdentity();
                return this.Find(selectionFactory,
                    new GetAllFromNotificationTempQueueFactory(), identity);
            } catch (System.Data.SqlClient.SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }

            // The compiler requires a return after the catch because it cannot tell that
            // HandleSqlException throws on every path.
            return new List<NotificationTempQueue>();
        }

        /// <summary>
        /// Getting Notification Queue by ID
        /// </summary>
        /// <param name="NotificationTempQueueIDField">Notification Queue ID</param>
        /// <returns>Notification Queue</returns>
        public NotificationTempQueue GetNotificationTempQueueByNotificationTempQueueID(int NotificationTempQueueIDField) {
       
            ISelectionFactory<int> selectionFactory = new GetNotificationTempQueueByNotificationTempQueueIDSelectionFactory();
            try {
                // The by-ID selection factory sends the ID as an Int32 parameter and maps only
                // NotificationTempQueueID if the procedure raises a validation error.
                return this.FindOne(selectionFactory, 
                    new GetNotificationTempQueueByNotificationTempQueueIDFactory(), 
                    NotificationTempQueueIDField);
            } catch (System.Data.SqlClient.SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }

            return new NotificationTempQueue();
        }



        #region NotificationTempQueueSearch

        /// <summary>
        /// All ten arguments, including paging and sorting, are packed into one identity because
        /// the selection factory takes a single value. The search row factory then reads each
        /// returned row, RCount included.
        /// </summary>
        public List<NotificationTempQueue> GetNotificationTempQueueSearch(int? notificationTempQueueID, string notificationCategoryName, string notificationTriggerName, string belongsTo, string recordID, bool? isProcessing, int? flags, int? currentPage, int? pageSize, string sortBy) {
            ISelectionFactory<GetNotificationTempQueueSearchIdentity> selectionFactory = new GetNotificationTempQueueSearchSelectionFactory();
            try {
                GetNotificationTempQueueSearchIdentity i = new GetNotificationTempQueueSearchIdentity(notificationTempQueueID, notificationCategoryName, notificationTriggerName, belongsTo, recordID, isProcessing, flags, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetNotificationTempQueueSearchFactory(), i);
            } catch (System.Data.SqlClient.SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<NotificationTempQueue>();
        }
        #endregion

        #endregion

        #region Add
        /// <summary>
        /// Adding a Notification Queue
        /// </summary>
        /// <param name="notificationTempQueue">Notification Queue</param>
        public void Add(NotificationTempQueue notificationTempQueue) { 

            NotificationTempQueueInsertFactory insertFactory = new NotificationTempQueueInsertFactory();
            try {                           
                // Calls the base Add with the insert factory, so a validation error from the
                // insert procedure is mapped through that factory's names, which also cover
                // divisionID.
                this.Add(insertFactory, notificationTempQueue);
            } catch (System.Data.SqlClient.SqlException ex) {
                HandleSqlException(ex, insertFactory);           
            }
        }

        #endregion Add

        #region Remove

        /// <summary>
        /// Performs the delete action.
        /// </summary>
        /// <param name="NotificationTempQueueID">Notification Queue ID</param>
        public void Remove(int NotificationTempQueueID)
        {           
            // Deletion is by ID alone; the delete factory maps only NotificationTempQueueID when
            // reporting a validation error.
            IDeleteFactory<int> deleteFactory = new NotificationTempQueueDeleteFactory();
            try{

              
                this.Remove(deleteFactory, NotificationTempQueueID);
            } catch (System.Data.SqlClient.SqlException ex) {
                HandleSqlException(ex, deleteFactory);
          
            }
        }

        #endregion Remove

        #region Save
        /// <summary>
        /// Updating Notification Queue
        /// </summary>     
        /// <param name="notificationTempQueue">Notification Queue</param>
        public void Save(NotificationTempQueue notificationTempQueue) { 

            NotificationTempQueueUpdateFactory updateFactory = new NotificationTempQueueUpdateFactory();

            try {                           
                // The update factory supplies the command and also maps parameter names if the
                // update procedure raises a validation error.
                this.Save(updateFactory, notificationTempQueue);
            } catch (System.Data.SqlClient.SqlException ex) {
                HandleSqlException(ex, updateFactory);
            }
        }

        #endregion Save

        #region Procedures
        #region ProcessManyNotificationTempQueueXML
        /// <summary>
        /// Processes many Notification Queue items passed as XML.     
        /// </summary>
        /// <param name="itemXML">Notification Queue items as XML</param>
        /// <returns>List of Notification Queue</returns>
        public List<NotificationTempQueue> ProcessManyNotificationTempQueueXML(string itemXML) {
       
            ISelectionFactory<string> selectionFactory = new ProcessManyNotificationTempQueueXMLSelectionFactory();
            try {
                // The XML string is passed unchanged as a single String parameter named XML. Each
                // returned row becomes an entity that also carries ActionRequired.
                return this.Find(selectionFactory,
                    new ProcessManyNotificationTempQueueXMLFactory(), 
                    itemXML);
            } catch (System.Data.SqlClient.SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<NotificationTempQueue>();
        }
        #endregion
        #endregion
        #endregion IRepository Members

        #region Protected Members

        /// <summary>
        /// Handles a SqlException.
        /// </summary>
        /// <param name="ex">The sql exception to handle.</param>
        /// <param name="mapper">The mapper used.</param>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper) {
            // Only user-raised errors are inspected further; any other SQL error number falls
            // through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
                if (ex.State == SQLServer.ErrorCodes.ValidationError) {
                    // The first error's message must have the form parameter:text. For example,
                    // "belongsTo:required" with the search factory as mapper gives a
                    // RepositoryValidationException for BelongsTo with the text "required", and
                    // with "a:b:c" only "b" becomes the text. A parameter name the mapper does not
                    // know makes the mapper throw ArgumentException instead.
                    string[] messageParts = ex.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                } else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError) {
                    // A concurrency state keeps the server message and wraps the original
                    // exception.
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached by every user-raised error whose state is neither of the two above and by
            // all other errors, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
