/*
 * Exposes storage item template reads and writes on top of the generic Repository base class. Each
 * operation is paired with a command factory, and each read also gets a row factory. Every public
 * method wraps the base call and passes a SqlException to HandleSqlException. That helper turns a
 * user-raised validation error into RepositoryValidationException, a concurrency error into
 * ConcurrencyViolationException, and anything else into RepositoryFailureException. The command
 * factories also act as IDbToBusinessEntityNameMapper, so the error path can translate database
 * parameter names into property names.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class StorageItemTemplateRepository : Repository<StorageItemTemplate>
    {
        public StorageItemTemplateRepository(string databaseName) 
            : base(databaseName)
        {
        }

        public List<StorageItemTemplate> GetAllFromStorageItemTemplate()
        {
            // The factory is created before the try block so that the catch block can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromStorageItemTemplateSelectionFactory();
            try
            {
                // NullableIdentity carries no filter; the selection factory ignores it.
                var nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromStorageItemTemplateFactory(), nullableIdentity);
            }
            catch (SqlException exSql)
            {
                HandleSqlException(exSql, selectionFactory);
            }
            return new List<StorageItemTemplate>();
        }

        public StorageItemTemplate GetStorageItemTemplateByStorageTemplateID(
            int storageTemplateIDField)
        {
            // The same selection factory serves both to build the command and to map names on a
            // validation error.
            ISelectionFactory<int> selectionFactory = new GetStorageItemTemplateByStorageTemplateIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetStorageItemTemplateByStorageTemplateIDFactory(), storageTemplateIDField);
            }
            catch (SqlException exSql)
            {
                HandleSqlException(exSql, selectionFactory);
            }
            return new StorageItemTemplate();
        }

        public List<StorageItemTemplate> GetStorageItemTemplateSearch(bool? active, int? locationID, int? storageTemplateID, int? storageTemplateTypeID, string storageTemplateName, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetStorageItemTemplateSearchIdentity> selectionFactory = new GetStorageItemTemplateSearchSelectionFactory();
            try
            {
                // Arguments are passed by position, so storageTemplateID fills
                // StorageItemTemplateID and storageTemplateName fills StorageItemTemplateName.
                var Identity = new GetStorageItemTemplateSearchIdentity(active, locationID, storageTemplateID, storageTemplateTypeID, storageTemplateName, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetStorageItemTemplateSearchFactory(), Identity);
            }
            catch (SqlException exSql)
            {
                HandleSqlException(exSql, selectionFactory);
            }
            return new List<StorageItemTemplate>();
        }

        public void Add(StorageItemTemplate storageItemTemplate)
        {
            // The concrete type is kept here because the factory is needed both as the insert
            // factory and as the error-name mapper.
            StorageItemTemplateInsertFactory insertFactory = new StorageItemTemplateInsertFactory();
            try
            {
                // This calls the base class Add overload that takes a factory; the public Add with
                // one argument only wraps it.
                Add(insertFactory, storageItemTemplate);
            }
            catch (SqlException exSql)
            {
                HandleSqlException(exSql, insertFactory);
            }
        }

        public void Remove (int storageTemplateID)
        {
            IDeleteFactory<int> deleteFactory = new StorageItemTemplateDeleteFactory();
            try
            {
                // This calls the base class Remove overload; the delete factory also maps
                // parameter names if the procedure reports a validation error.
                Remove(deleteFactory, storageTemplateID);
            }
            catch (SqlException exSql)
            {
                HandleSqlException(exSql, deleteFactory);
            }

        }

        public void Save (StorageItemTemplate storageItemTemplate)
        {
            StorageItemTemplateUpdateFactory updateFactory = new StorageItemTemplateUpdateFactory();
            try
            {
                // The update factory is passed as the name mapper in the catch block, so it too
                // must implement IDbToBusinessEntityNameMapper.
                Save(updateFactory, storageItemTemplate);
            }
            catch (SqlException exSql)
            {
                HandleSqlException(exSql, updateFactory);
            }
        }

        // Helper methods
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Every path through this helper ends in a throw, so a SqlException always reaches the
            // caller as one of three repository exceptions. A user-raised error whose state
            // matches neither case falls out of the switch to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // There has been a base repository of validation error (state == 1) or concurrency problem (state == 2)
                switch (ex.State)
                {
                    // Example: a first error message of "storageTemplateName:Name is required"
                    // gives details[0] "storageTemplateName" and details[1] "Name is required",
                    // and with the insert factory the name maps to StorageTemplateName. Only the
                    // first error is read, and any text after a second colon is dropped. If the
                    // mapper does not know the name, its ArgumentException escapes in place of the
                    // validation exception.
                    case SQLServer.ErrorCodes.ValidationError:
                        // Validation error, so parse the inner exception to determine
                        // what the property name was of the failed database validation.
                        string[] details = ex.Errors[0].Message.Split(':');

                        // Pass the raw database exception, and the parameter name in the inner
                        // validation exception into the RepositoryValidationException constructor
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(details[0]), details[1], ex);
                    // The concurrency exception keeps the SQL message and wraps the original
                    // SqlException.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violation, so just throw the new exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Some other database error, so just throw a generic exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
