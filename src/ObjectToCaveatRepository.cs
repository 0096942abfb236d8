/*
 * Public entry point for reading and writing ObjectToCaveat rows, built on the generic Repository
 * base. Each method pairs a command-building factory with a row-reading factory or an entity,
 * hands them to a base-class operation (Find, FindOne, Add, Remove or Save), and catches only
 * SqlException. HandleSqlException turns each such error into a repository exception. A
 * user-raised validation error becomes RepositoryValidationException, named by entity property
 * through the factory's name mapper. A concurrency error becomes ConcurrencyViolationException,
 * and anything else becomes RepositoryFailureException. Exceptions other than SqlException pass
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ObjectToCaveatRepository.
    /// </summary>
    public sealed class ObjectToCaveatRepository : Repository<ObjectToCaveat>
    {
        #region Constructors
        /// <summary>
        /// The database name goes to the base class. This class holds no state of its own and
        /// builds new factories on each call.
        /// </summary>
        public ObjectToCaveatRepository(String databaseName) : base(databaseName)
        {
        }
        #endregion

        #region Finders

        /// <summary>
        /// Execute GetAllFromObjectToCaveat. Return a Generic List ObjectToCaveat.
        /// </summary>
        public List<ObjectToCaveat> GetAllFromObjectToCaveat()
        {
            // The factory is created outside the try so that the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromObjectToCaveatSelectionFactory();
            try
            {
                // The empty NullableIdentity fills Find's criteria argument; no filter values are
                // set on it.
                NullableIdentity nullableIdentityDomain = new NullableIdentity();
                return Find(selectFactory, new GetAllFromObjectToCaveatFactory(), nullableIdentityDomain);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            // This return exists only so that every path returns a value. The compiler cannot see
            // that HandleSqlException throws on every path, so at run time the catch never falls
            // through to here.
            return new List<ObjectToCaveat>();
        }

        /// <summary>
        /// Execute GetObjectToCaveatByObjectToCaveatID. Return a single ObjectToCaveat.
        /// </summary>
        public ObjectToCaveat GetObjectToCaveatByObjectToCaveatID(Int32 ObjectToCaveatIDField)
        {
            ISelectionFactory<Int32> selectFactory = new GetObjectToCaveatByObjectToCaveatIDSelectionFactory();
            try
            {
                return FindOne<Int32>(selectFactory, new GetObjectToCaveatByObjectToCaveatIDFactory(), ObjectToCaveatIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            // This return has the same definite-return reason as above; the catch always leaves by
            // throwing through HandleSqlException.
            return new ObjectToCaveat();
        }


        /// <summary>
        /// Execute GetObjectToCaveatSearch. Return a Generic List ObjectToCaveat.
        /// </summary>
        public List<ObjectToCaveat> GetObjectToCaveatSearch(Int32? objectToCaveatID, Int16? divisionID, Int32? locationID, Int64? jobID, Int32? caveatID, String belongsTo, String recordID, String caveatText, Int32? flags, Int16? sequenceNo, Int32? currentPage, Int32? pageSize, String sortBy, Boolean? active)
        {
            ISelectionFactory<GetObjectToCaveatSearchIdentity> selectFactory = new GetObjectToCaveatSearchSelectionFactory();
            try
            {
                // The criteria are wrapped into one identity object in the same positional order.
                // The selection factory then adds them as stored procedure parameters, and
                // GetObjectToCaveatSearchFactory builds one entity per returned row.
                GetObjectToCaveatSearchIdentity nullableIdentityDomain = new GetObjectToCaveatSearchIdentity(objectToCaveatID, divisionID, locationID, jobID, caveatID, belongsTo, recordID, caveatText, flags, sequenceNo, currentPage, pageSize, sortBy, active);
                return Find(selectFactory, new GetObjectToCaveatSearchFactory(), nullableIdentityDomain);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new List<ObjectToCaveat>();
        }

        /// <summary>
        /// Persists a new ObjectToCaveat instance to the database.
        /// </summary>
        public void Add(ObjectToCaveat objectToCaveat)
        {
            ObjectToCaveatInsertFactory insertFactory = new ObjectToCaveatInsertFactory();

            try
            {
                // The insert factory passed here also supplies SetNewID, which writes the
                // generated key onto the given instance.
                this.Add(insertFactory, objectToCaveat);
            }
            catch (SqlException ex)
            {
                // The insert factory serves as the mapper, so a validation error reported against
                // createdBy, for example, surfaces against CreatedBy.
                HandleSqlException(ex, insertFactory);
            }
        }
        /// <summary>
        /// Deletes a ObjectToCaveat instance from the database.
        /// </summary>
        public void Remove(Int32 ObjectToCaveatID)
        {
            IDeleteFactory<Int32> deleteFactory = new ObjectToCaveatDeleteFactory();

            try
            {
                Remove(deleteFactory, ObjectToCaveatID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves changes to an existing ObjectToCaveat instance to the database.
        /// </summary>
        public void Save(ObjectToCaveat objectToCaveat)
        {
            ObjectToCaveatUpdateFactory updateFactory = new ObjectToCaveatUpdateFactory();

            try
            {
                this.Save(updateFactory, objectToCaveat);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        #endregion

        #region User Defined Methods

        public List<ObjectToCaveat> ProcessManyObjectToCaveatXML(string itemXML, DbTransaction dbTransaction = null)
        {
            var selectionFac = new ProcessManyObjectToCaveatXMLSelectionFactory();
            try
            {
                // The optional transaction is passed on to Find, and it is null when the caller
                // omits it.
                return Find(selectionFac, new ProcessManyObjectToCaveatXMLFactory(), itemXML, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFac);
            }

            return new List<ObjectToCaveat>();
        }

        public List<ObjectToCaveat> GetManyObjectToCaveatsByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The procedure name travels inside the identity object, so the generic
                // GetManyByIDSSelectionFactory can serve this lookup. Rows are read with
                // GetAllFromObjectToCaveatFactory, the same row reader that
                // GetAllFromObjectToCaveat uses.
                GetManyByIDSSearchIdentity getManyByIDSSearchIdentity = new GetManyByIDSSearchIdentity(xmlFields, belongsTo,"GetManyObjectToCaveatsByBelongsToAndRecordIDs","");
                return Find(selectFactory, new GetAllFromObjectToCaveatFactory(), getManyByIDSSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new List<ObjectToCaveat>();
        }

        public List<ObjectToCaveat> GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs(string belongsTo, string jsonRecordIds)
        {
            ISelectionFactory<GetManyByJsonIDSSearchIdentity> selectFactory = new GetManyByJsonIDSSelectionFactory();
            try
            {
                // This follows the same pattern as the XML lookup above, but the record IDs arrive
                // as a JSON string, and the JSON-specific selection factory and identity are used.
                GetManyByJsonIDSSearchIdentity manyByJsonIDSSearchIdentity = new GetManyByJsonIDSSearchIdentity(jsonRecordIds, belongsTo, "GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs", "");
                return Find(selectFactory, new GetAllFromObjectToCaveatFactory(), manyByJsonIDSSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new List<ObjectToCaveat>();
        }

        public List<ObjectToCaveat> SearchByBelongsToCollection(string belognsTos)
        {
            var selectionFac = new SearchObjectToCaveatByBelongsToCollectionSelectionFactory();
            try
            {
                // The belongsTo values arrive as a single string that is passed straight to Find
                // as the criteria.
                return Find(selectionFac, new SearchObjectToCaveatByBelongsToCollectionFactory(), belognsTos);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFac);
            }

            return new List<ObjectToCaveat>();
        }
        #endregion

        #region Macros

        /// <summary>
        /// This method always throws. Each branch either throws a specific exception or breaks out
        /// to the final RepositoryFailureException, so no caller continues past it.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors get special handling, and their State picks the kind. Any
            // other error number goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The first error's message is expected to be a parameter name and a
                            // text separated by a colon. For example, "caveatText:Text is
                            // required" splits into caveatText and "Text is required". Only the
                            // first two pieces are used, so any text after a second colon is
                            // dropped.
                            string[] errorMessage = ex.Errors[0].Message.Split(new char[] { ':' });

                            // The parameter name is mapped to the property name, in the example
                            // CaveatText. If the mapper does not know the name, it throws
                            // ArgumentException instead of this validation exception being raised.
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessage[0]), errorMessage[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                    default:
                        {
                            // Any other state of a user-raised error leaves the switch and is
                            // reported as a general failure.
                            break;
                        }
                }
            }

            // The original SqlException is kept as the inner exception.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
