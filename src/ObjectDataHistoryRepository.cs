using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Wraps each stored-procedure call and turns SqlException into repository exceptions through
    /// HandleSqlException.
    /// </summary>
    public sealed class ObjectDataHistoryRepository : Repository<ObjectDataHistory>
    {
        public ObjectDataHistoryRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// This method gets a list of all ObjectDataHistory objects in the database.
        /// </summary>
        /// <returns>A list of all ObjectDataHistory objects in the database.</returns>
        public List<ObjectDataHistory> GetAllFromObjectDataHistory()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromObjectDataHistorySelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromObjectDataHistoryFactory(), nullableIdentity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            // Reached only if HandleSqlException returns. As shown it always throws, so this
            // fallback does not run in practice.
            return new List<ObjectDataHistory>();
        }

        /// <summary>
        /// This method gets a single object from the database by using its database ID.
        /// </summary>
        /// <param name="ObjectDataHistoryIDField">The database ID of the data that must be retrieved from the database.</param>
        /// <returns>An instance of ObjectDataHistory with database data.</returns>
        public ObjectDataHistory GetObjectDataHistoryByObjectDataHistoryID(long ObjectDataHistoryIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetObjectDataHistoryByObjectDataHistoryIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetObjectDataHistoryByObjectDataHistoryIDFactory(), ObjectDataHistoryIDField);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            // On a caught error this returns an empty entity rather than null. Success depends on
            // what FindOne gives back when no row matches.
            return new ObjectDataHistory();
        }

        /// <summary>
        /// This method gets a list of ObjectDataHistory objects based on search criteria specified in the parameters.
        /// </summary>
        /// <param name="belongsTo">This is the table that the record belongs to.</param>
        /// <param name="recordID">This is the primary key of the record.</param>
        /// <param name="fieldName">This is the field that needs to logged.</param>
        /// <param name="fieldDataType">This is the type of data being treated as.</param>
        /// <param name="fieldValue">This is the field value that needs to be logged. It is implicitly converted to varchar(max).</param>
        /// <param name="reason">This is a descriptive reason why the data changed.</param>
        /// <param name="flags">This could be used to flag the row should appear in the report.</param>
        /// <param name="createdFrom">This is the IP Address the update came from.</param>
        /// <param name="createdOn">This is the date and time just before insert.</param>
        /// <param name="createdBy">This is the users who did the insert.</param>
        /// <returns>A list of ObjectDataHistory objects matching the search criteria.</returns>
        public List<ObjectDataHistory> GetObjectDataHistorySearch(string belongsTo, string recordID, string fieldName, Nullable<int> fieldDataType, string fieldValue, string reason, Nullable<int> flags, string createdFrom, Nullable<DateTime> createdOn, string createdBy, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetObjectDataHistorySearchIdentity> selectionFactory = new GetObjectDataHistorySearchSelectionFactory();
            try
            {
                GetObjectDataHistorySearchIdentity getObjectDataHistorySearchIdentity = new GetObjectDataHistorySearchIdentity(belongsTo, recordID, fieldName, fieldDataType, fieldValue, reason, flags, createdFrom, createdOn, createdBy, currentPage, pageSize, sortBy);
                // Each search row is built by GetObjectDataHistorySearchFactory, which also reads
                // the RCount column.
                return Find(selectionFactory, new GetObjectDataHistorySearchFactory(), getObjectDataHistorySearchIdentity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            return new List<ObjectDataHistory>();
        }

        /// <summary>
        /// This method adds a ObjectDataHistory object to the database.
        /// </summary>
        /// <param name="objectDataHistory">The ObjectDataHistory that needs to be added to the database.</param>
        public void Add(ObjectDataHistory objectDataHistory)
        {
            ObjectDataHistoryInsertFactory insertFactory = new ObjectDataHistoryInsertFactory();
            try
            {
                Add(insertFactory, objectDataHistory);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, insertFactory);
            }
        }

        /// <summary>
        /// This method removes a ObjectDataHistory object from the database.
        /// </summary>
        public void Remove(long ObjectDataHistoryID)
        {
            IDeleteFactory<long> deleteFactory = new ObjectDataHistoryDeleteFactory();
            try
            {
                Remove(deleteFactory, ObjectDataHistoryID);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, deleteFactory);
            }
        }

        /// <summary>
        /// This method updates a ObjectDataHistory object in the database.
        /// </summary>
        /// <param name="objectDataHistory">The ObjectDataHistory that needs to be saved to the database.</param>
        public void Save(ObjectDataHistory objectDataHistory)
        {
            ObjectDataHistoryUpdateFactory updateFactory = new ObjectDataHistoryUpdateFactory();
            try
            {
                Save(updateFactory, objectDataHistory);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, updateFactory);
            }
        }

        /// <summary>
        /// This method gets ObjectDataHistory objects from the database by using XML as input.
        /// </summary>
        /// <param name="itemXML">The itemXML of the data that must be retrieved from the database.</param>
        /// <returns>A list of ObjectDataHistory objects with database data.</returns>
        public List<ObjectDataHistory> ProcessManyObjectDataHistoryXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyObjectDataHistoryXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new ProcessManyObjectDataHistoryXMLFactory(), itemXML);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            return new List<ObjectDataHistory>();
        }

        /// <summary>
        /// extraParameter defaults to an empty string and is passed on unchanged.
        /// </summary>
        public List<ObjectDataHistory> GetManyObjectDataHistoryByField(string xmlFields, string searchField, string extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                GetManyByIDSSearchIdentity getManyByIDSSearchIdentity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyObjectDataHistoryByField", extraParameter);
                // Rows are mapped by GetAllFromObjectDataHistoryFactory, so this procedure must
                // return the same column set as GetAllFromObjectDataHistory.
                return Find(selectionFactory, new GetAllFromObjectDataHistoryFactory(), getManyByIDSSearchIdentity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            return new List<ObjectDataHistory>();
        }

        /// <summary>
        /// Always throws. Number 50000 with State 1 becomes a validation error, State 2 a
        /// concurrency error, and everything else, including other states, a
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is actually any sql exception from the DB
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Data validation error occurred - probably from check constraint
                        string[] split = ex.Errors[0].Message.Split(':');
                        // The message is expected as "parameterName:text". Without a colon,
                        // split[1] throws IndexOutOfRangeException. An unknown parameter name
                        // makes the mapper throw ArgumentException instead of the validation
                        // exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]), split[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
