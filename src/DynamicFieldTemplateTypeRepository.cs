/*
 * Exposes typed read, insert, delete and update calls for dynamic field template types on top of
 * the generic Repository base. Each public method creates the matching factory and hands it, with
 * its key or entity, to a base method (Find, FindOne, Add, Remove or Save). On a SqlException it
 * passes the same factory to HandleSqlException as a parameter-name mapper. HandleSqlException
 * throws on every path, so database errors reach callers as repository exceptions rather than as
 * SqlException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class DynamicFieldTemplateTypeRepository : Repository<DynamicFieldTemplateType>
    {
        public DynamicFieldTemplateTypeRepository(string databaseName)
			: base(databaseName)
        {
        }


        public List<DynamicFieldTemplateType> GetAllFromDynamicFieldTemplateType()
        {
            // Declared before the try so the catch can reuse it as the name mapper.
            ISelectionFactory<NullableIdentity> mapper = new GetAllFromDynamicFieldTemplateTypeSelectionFactory();
            try
            {
                // No search criteria are given here; a new NullableIdentity is passed as the key
                // argument.
                NullableIdentity identity = new NullableIdentity();
                return Find<NullableIdentity>(mapper, new GetAllFromDynamicFieldTemplateTypeFactory(), identity, null);
            }
            catch (SqlException e) { HandleSqlException(e, mapper); }
            return new List<DynamicFieldTemplateType>();
        }

        public DynamicFieldTemplateType GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeID(int dynamicFieldTemplateTypeID)
        {
            ISelectionFactory<int> mapper = new GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeIDSelectionFactory();
            try
            {
                return FindOne<int>(mapper, new GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeIDFactory(), dynamicFieldTemplateTypeID, null);
            }
            catch (SqlException e) { HandleSqlException(e, mapper); }
            return new DynamicFieldTemplateType();
        }

        public List<DynamicFieldTemplateType> GetDynamicFieldTemplateTypeSearch(
            Nullable<Int32> dynamicFieldTemplateTypeID,
            Nullable<Int32> locationID,
            String dynamicFieldTemplateTypeName,
            Nullable<Int32> currentPage,
            Nullable<Int32> pageSize,
            String sortBy)
        {
            ISelectionFactory<GetDynamicFieldTemplateTypeSearchIdentity> mapper = new GetDynamicFieldTemplateTypeSearchSelectionFactory();
            try
            {
                // The six arguments are bundled into one identity object in constructor order;
                // null values are passed on unchanged.
                GetDynamicFieldTemplateTypeSearchIdentity identity = new GetDynamicFieldTemplateTypeSearchIdentity(
                    dynamicFieldTemplateTypeID,
                    locationID,
                    dynamicFieldTemplateTypeName,
                    currentPage,
                    pageSize,
                    sortBy);
                return Find<GetDynamicFieldTemplateTypeSearchIdentity>(mapper, new GetDynamicFieldTemplateTypeSearchFactory(), identity, null);
            }
            catch (SqlException e) { HandleSqlException(e, mapper); }
            return new List<DynamicFieldTemplateType>();
        }
        
        public void Add(DynamicFieldTemplateType dynamicFieldTemplateType)
        {
            // Typed as the concrete factory because the one instance serves both as the insert
            // factory for the base Add and as the mapper for HandleSqlException.
            DynamicFieldTemplateTypeInsertFactory mapper = new DynamicFieldTemplateTypeInsertFactory();
            try
            {
                this.Add(mapper, dynamicFieldTemplateType, null);
            }
            catch (SqlException e) { HandleSqlException(e, mapper); }
        }

        public void Remove(int dynamicFieldTemplateTypeID)
        {
            IDeleteFactory<int> mapper = new DynamicFieldTemplateTypeDeleteFactory();
            try
            {
                Remove<int>(mapper, dynamicFieldTemplateTypeID, null);
            }
            catch (SqlException e) { HandleSqlException(e, mapper); }
        }

        public void Save(DynamicFieldTemplateType dynamicFieldTemplateType)
        {
            DynamicFieldTemplateTypeUpdateFactory mapper = new DynamicFieldTemplateTypeUpdateFactory();
            try
            {
                Save(mapper, dynamicFieldTemplateType, null);
            }
            catch (SqlException e) { HandleSqlException(e, mapper); }
        }

        #region Private Methods
        /// <summary>
        /// By default, we're assuming that any InvalidData exceptions are the form of a ':'-delimited string,
        /// and so the split will work.
        /// </summary>
        /// <param name="ex"></param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors whose State is the validation or concurrency code get a
            // specific exception; every other number or state falls through to
            // RepositoryFailureException, which wraps the original.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Validation Error
                        string[] messages = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:

                        // Concurrency Violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }

        #endregion 
    }
}
