/*
 * Public entry point for reading and writing ObjectXMLType records. Each method creates the
 * factory it needs, passes it to the matching inherited Find, FindOne, Add, Remove or Save call,
 * and routes any SqlException through HandleSqlException. That handler always throws: user-raised
 * SQL errors become validation or concurrency exceptions, and everything else becomes
 * RepositoryFailureException. Each factory also acts as the name mapper, so a validation error
 * reports the property name that factory knows.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{    
    public sealed class ObjectXMLTypeRepository : Repository<ObjectXMLType>
    {
        private string databaseName;

        public ObjectXMLTypeRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<ObjectXMLType> GetAllFromObjectXMLType()
        {
            // The factory is declared before try so that the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromObjectXMLTypeSelectionFactory();
            try
            {
                // The all-rows query takes no key, so an empty NullableIdentity fills the argument
                // slot.
                NullableIdentity identity = new NullableIdentity();

                return Find(factory, new GetAllFromObjectXMLTypeFactory(), identity);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }

            return new List<ObjectXMLType>();
        }


        public ObjectXMLType GetObjectXMLTypeByObjectXMLTypeID(Int64 ObjectXMLIDField)
        {
            ISelectionFactory<Int64> factory = new GetObjectXMLTypeByObjectXMLTypeIDSelectionFactory();
            try
            {
                return FindOne(factory, new GetObjectXMLTypeByObjectXMLTypeIDFactory(), ObjectXMLIDField);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }

            return new ObjectXMLType();
        }

        public void Add(ObjectXMLType ObjectXMLType)
        {
            // Declared as the concrete type because the same object serves as both insert factory
            // and name mapper.
            ObjectXMLTypeInsertFactory factory = new ObjectXMLTypeInsertFactory();
            try
            {
                Add(factory, ObjectXMLType);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
        }

        public void Remove(int ObjectXMLTypeID)
        {
            IDeleteFactory<int> factory = new ObjectXMLTypeDeleteFactory();
            try
            {
                Remove(factory, ObjectXMLTypeID);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
        }

        public void Save(ObjectXMLType ObjectXMLType)
        {
            ObjectXMLTypeUpdateFactory factory = new ObjectXMLTypeUpdateFactory();
            try
            {
                Save(factory, ObjectXMLType);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
        }

        #region Error Handling

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors carrying the user-raised number are examined further, and their State
            // selects the kind of exception.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects the first error message in the form parameterName:text; for
                        // example, locationID:Location is required gives property LocationID
                        // through the insert mapper and the message Location is required. Anything
                        // after a second colon is dropped, and a name the mapper lacks makes it
                        // throw ArgumentException instead.
                        string[] stateMessage = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(stateMessage[0]),
                            stateMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Other states fall through to the generic failure below.
                    default: 
                        break;
                }
            }
            // Reached for errors that were not user-raised and for states not handled above; the
            // original SqlException is passed along.
            throw new RepositoryFailureException(ex);
        }

        #endregion

    }
}
