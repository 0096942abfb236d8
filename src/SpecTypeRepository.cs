/*
 * Provides read, search and insert operations for SpecType entities on top of the generic
 * Repository base class. Each method creates the factories it needs, calls a base method such as
 * Find, FindOne or Add, and sends any SqlException to HandleSqlException together with the factory
 * that acts as name mapper. HandleSqlException always throws, so the empty results after each
 * catch block are never returned from that path.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SpecTypeRepository :
        Repository<SpecType>
    {
        public SpecTypeRepository(string databaseName)
            : base(databaseName)
        { }

        #region SpecTypeRepository Read

        public List<SpecType> GetAllFromSpecType()
        {
            // Both factories are created before the try block so that the catch block can reach
            // the selection factory.
            var selectionFactory = new GetAllFromSpecTypeSelectionFactory();
            var domainObjectFactory = new GetAllFromSpecTypeFactory();
            try
            {
                // GetAllFromSpecTypeSelectionFactory ignores this identity, so an empty one is
                // enough.
                var nullableIdentity = new NullableIdentity();

                return Find(selectionFactory, domainObjectFactory, nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecType>();
        }

        public SpecType GetSpecTypeBySpecTypeID(Int32 specTypeIDField)
        {
            var selectionFactory = new GetSpecTypeBySpecTypeIDSelectionFactory();
            var domainObjectFactory = new GetSpecTypeBySpecTypeIDFactory();
            try
            {

                // The ID is passed as an Int32 identity, matching
                // GetSpecTypeBySpecTypeIDSelectionFactory, which puts it into the specTypeID
                // parameter.
                return FindOne(selectionFactory, domainObjectFactory, specTypeIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new SpecType();
        }
        #endregion

        #region SpecTypeRepository Add

        public void Add(SpecType specType)
        {
            var factory = new SpecTypeInsertFactory();
            try
            {

                // Calls the base Add with the insert factory; the two-argument overload is chosen,
                // not this method.
                Add(factory, specType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        #endregion

        #region SpecTypeRepository Search

        public List<SpecType> GetSpecTypeSearch(Nullable<Int32> spectypeID, Nullable<Int32> locationID, Nullable<Int32> worktypeID, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            var selectionFactory = new GetSpecTypeSearchSelectionFactory();
            var domainObjectFactory = new GetSpecTypeSearchFactory();
            try
            {
                // Arguments are passed on in the identity constructor's order; swapping two
                // nullable ints here would still compile and would silently change the search.
                var getSpecTypeSearchIdentity = new GetSpecTypeSearchIdentity(spectypeID, locationID, worktypeID, flags, currentPage, pageSize, sortBy);

                return Find(selectionFactory, domainObjectFactory, getSpecTypeSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecType>();
        }
        #endregion

        #region SpecTypeRespository Private Methods

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Check for the 50000 exception used for validation errors
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Check which validation type
                switch (ex.State)
                {
                    // SQL Server level has a validation error
                    case SQLServer.ErrorCodes.ValidationError:
                        // Message property value has following format : "ParameterName:Message"
                        String[] message = ex.Errors[0].Message.Split(':');
                        // With the search factory as mapper, a message like "flags:out of range"
                        // yields the property "flags" and the text "out of range". A name the
                        // mapper lacks throws ArgumentException instead;
                        // GetAllFromSpecTypeSelectionFactory, for one, rejects every name.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Or just rethrow the exception. Something bad went wrong
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
