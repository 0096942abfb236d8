/*
 * Public entry point for courier data. Each method creates a selection, insert, update or delete
 * factory and hands it, with the argument, to the inherited Repository<Courier> operation,
 * catching SqlException. The same factory instance then serves as the name mapper, so
 * HandleSqlException can turn the database parameter name in a validation error into a property
 * name. HandleSqlException ends in a throw on every path, so a SqlException always reaches the
 * caller as one of three repository exceptions.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class CourierRepository : Repository<Courier>
    {
        private string databaseName;

        public CourierRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// GetAllFromCourier takes no parameters, so an empty NullableIdentity fills the criteria
        /// slot, and GetAllFromCourierFactory maps each returned row.
        /// </summary>
        public List<Courier> GetAllFromCourier()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCourierSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromCourierFactory(), nullableIdentity);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Courier>();
        }

        /// <summary>
        /// Looks up one courier by key through the inherited FindOne, using
        /// GetCourierByCourierIDFactory to build the entity from the row.
        /// </summary>
        public Courier GetCourierByCourierID(int courierIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetCourierByCourierIDSelectionFactory();
            try
            {
                return FindOne<int>(selectionFactory, new GetCourierByCourierIDFactory(), courierIDField);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new Courier();
        }

        /// <summary>
        /// Same pattern as the key lookup, but the procedure is filtered by location and the result
        /// is still a single courier from FindOne.
        /// </summary>
        public Courier GetCourierByLocationID(int locationIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetCourierByLocationIDSelectionFactory();
            try
            {
                return FindOne<int>(selectionFactory, new GetCourierByLocationIDFactory(), locationIDField);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new Courier();
        }

        /// <summary>
        /// The insert factory builds the command and also carries SetNewID for the generated key;
        /// the same instance is the mapper if the procedure raises a validation error.
        /// </summary>
        public void Add(Courier courier)
        {
            CourierInsertFactory insertFactory = new CourierInsertFactory();
            try
            {
                Add(insertFactory, courier);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, insertFactory);
            }
        }

        /// <summary>
        /// Deletes by key through the inherited Remove, with the delete factory also mapping
        /// parameter names from errors.
        /// </summary>
        public void Remove(int courierID)
        {
            IDeleteFactory<int> deleteFactory = new CourierDeleteFactory();
            try
            {
                Remove<int>(deleteFactory, courierID);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, deleteFactory);
            }
        }

        /// <summary>
        /// Saves an existing courier through the update factory, whose command identifies the row
        /// by the CourierID already on the object.
        /// </summary>
        public void Save(Courier courier)
        {
            CourierUpdateFactory updateFactory = new CourierUpdateFactory();
            try
            {
                Save(updateFactory, courier);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, updateFactory);
            }
        }

        /// <summary>
        /// Packs the seven filter, paging and sort arguments into one GetCourierSearchIdentity, so
        /// the generic Find can pass them to the selection factory as a single criteria object.
        /// </summary>
        public List<Courier> GetCourierSearch(bool? active, int? locationID, string CourierName, int? currentPage, int? pageSize, string sortBy, string MultiLocationIDs)
        {
            ISelectionFactory<GetCourierSearchIdentity> selectionFactory = new GetCourierSearchSelectionFactory();

            try
            {
                GetCourierSearchIdentity courierIdentity = new GetCourierSearchIdentity(active, locationID, CourierName, currentPage, pageSize, sortBy, MultiLocationIDs);
                return Find<GetCourierSearchIdentity>(selectionFactory, new GetCourierSearchFactory(), courierIdentity);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Courier>();
        }

        /// <summary>
        /// Sorts a SQL Server error into one of three exceptions. A user-raised error whose state
        /// marks validation becomes RepositoryValidationException. One whose state marks a
        /// concurrency conflict becomes ConcurrencyViolationException. Everything else becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // This will be a delimited string with the DB input parameter name as the first value
                        // and the error message as the second value.
                        string[] errorMessageParts = ex.Errors[0].Message.Split(':');
                        // Example with the insert mapper: a first error message of
                        // "courierName:Name is required" gives property CourierName and message
                        // "Name is required". Text after a second colon is dropped, a message with
                        // no colon makes the [1] index throw IndexOutOfRangeException, and an
                        // unmapped name makes the mapper throw ArgumentException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessageParts[0]), errorMessageParts[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for any other error number, and for user-raised errors whose state matches
            // neither case.
            throw new RepositoryFailureException(ex);
        }
    }
}
