/*
 * Public entry point for GradeToObject data. Each method builds a selection, insert, update or
 * delete factory and passes it, with an identity or an entity, to an inherited Find, FindOne, Add,
 * Remove or Save. Any SqlException goes to HandleSqlException with that same factory as the name
 * mapper. HandleSqlException throws on every path, so a SqlException surfaces as a validation,
 * concurrency or general repository exception. The query methods also pass a row factory that
 * turns each returned row into a GradeToObject.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for GradeToObject
    /// </summary>
    public sealed class GradeToObjectRepository : Repository<GradeToObject>
    {
        /// <summary>
        /// Initializes a new instance of the GradeToObjectRepository class.
        /// </summary>
        public GradeToObjectRepository(string databaseName)
            : base(databaseName)
        {

        }

        /// <summary>
        /// Processes database operations related to the list of incoming Load_GradeToObjects
        /// </summary>
        /// <param name="itemXML">XML structure containing the Load_GradeToObjects to be processed through the database</param>
        /// <returns></returns>
        public List<GradeToObject> ProcessManyGradeToObjectXML(string itemXML)
        {
            // The factory is declared before the try block so the catch block can hand it to
            // HandleSqlException as the mapper.
            var factory = new ProcessManyGradeToObjectXMLSelectionFactory();
            try
            {
                // The XML string itself is the identity.
                // ProcessManyGradeToObjectXMLSelectionFactory puts it into one parameter, and
                // ProcessManyGradeToObjectXMLFactory builds objects from the returned rows,
                // including ActionRequired.
                return Find(factory, new ProcessManyGradeToObjectXMLFactory(), itemXML, null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
            return new List<GradeToObject>();
        }

        #region Methods

        /// <summary>
        /// GetAllFromGradeToObject
        /// </summary>
        /// <returns></returns>
        public List<GradeToObject> GetAllFromGradeToObject()
        {
            var factory = new GetAllFromGradeToObjectSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();

                // The empty NullableIdentity is passed only because Find needs an identity
                // argument, since this query has no filter.
                return Find(factory, new GetAllFromGradeToObjectFactory(), identity, null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
            return new List<GradeToObject>();
        }

        /// <summary>
        /// GetGradeToObjectByGradeToObjectID
        /// </summary>
        /// <param name="GradeToObjectIDField">GradeToObjectIDField</param>
        /// <returns></returns>
        public GradeToObject GetGradeToObjectByGradeToObjectID(
        long GradeToObjectIDField
        )
        {
            var factory = new GetGradeToObjectByGradeToObjectIDSelectionFactory();
            try
            {
                // The raw long key is the identity here, and FindOne is used instead of Find
                // because a single object is expected back.
                return FindOne(factory, new GetGradeToObjectByGradeToObjectIDFactory(), GradeToObjectIDField, null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
            return new GradeToObject();
        }

        public List<GradeToObject> GetGradeToObjectSearch(
        long? gradeToObjectID,
        int? gradeID,
        string gradeToObjectName,
        string belongsTo,
        long? recordID,
        string value1,
        int? flags,
        DateTime? createdOn,
        string createdBy,
        DateTime? lastUpdatedOn,
        string lastUpdatedBy,
        int? currentPage,
        int? pageSize,
        string sortBy
        )
        {
            var factory = new GetGradeToObjectSearchSelectionFactory();
            try
            {
                // Arguments are passed in the constructor's positional order. Six of them are
                // strings, so a mismatch still compiles but puts a value into the wrong search
                // parameter.
                GetGradeToObjectSearchIdentity identity = new GetGradeToObjectSearchIdentity
                (
                gradeToObjectID,
                gradeID,
                gradeToObjectName,
                belongsTo,
                recordID,
                value1,
                flags,
                createdOn,
                createdBy,
                lastUpdatedOn,
                lastUpdatedBy,
                currentPage,
                pageSize,
                sortBy
                );

                return Find(factory, new GetGradeToObjectSearchFactory(), identity, null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
            return new List<GradeToObject>();
        }

        public void Add(GradeToObject gradeToObject)
        {
            var factory = new GradeToObjectInsertFactory();
            try
            {
                // This calls the three-argument Add on the base class, not this one-argument
                // method, so it does not recurse. The base method is handed the insert factory.
                Add(factory, gradeToObject, null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
        }

        public void Remove(long GradeToObjectID)
        {
            var factory = new GradeToObjectDeleteFactory();
            try
            {
                // The three-argument Remove is a different overload from this method and receives
                // the delete factory together with the key.
                Remove(factory, GradeToObjectID, null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
        }

        public void Save(GradeToObject gradeToObject)
        {
            var factory = new GradeToObjectUpdateFactory();
            try
            {
                // The three-argument Save is a different overload from this method and receives
                // the update factory, which sends the entity's key as an input.
                Save(factory, gradeToObject, null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// Handles the SqlException by matching SQL Error Code with Repository Exceptions.
        /// </summary>
        /// <param name="ex">The SqlException to handle.</param>
        /// <param name="mapper">The IDbToBusinessEntityNameMapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised SQL errors are sorted by State. Any other error number, and any
            // raised error whose State matches neither case, falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Custom raised Error
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: //Invalid Parameter
                        // Only the first error is used, and its message is split on every colon.
                        // For example, "gradeID:is required" gives values[0] = "gradeID", which
                        // maps to "GradeID", and values[1] = "is required". Text after a second
                        // colon is dropped. A message with no colon makes values[1] throw
                        // IndexOutOfRangeException, and an unknown name makes the mapper throw
                        // ArgumentException.
                        string[] values = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(values[0]), values[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: //Concurrency Violation
                        // The SqlException's own message is reused unchanged, and the exception is
                        // kept as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            //HandleSqlException is called in all the catch blocks of all the factory methods
            //Hence instead of throwing an inner exception here just throw repository failure exception
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
