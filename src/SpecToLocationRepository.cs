/*
 * Exposes read, search, insert, delete and update operations for SpecToLocation rows, each built
 * by pairing a command factory with a generic Repository base method. Reads pass a selection
 * factory and a row factory to Find or FindOne, and writes pass an insert, update or delete
 * factory. Every operation catches only SqlException and hands it to HandleSqlException with the
 * same factory as name mapper; other exceptions pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SpecToLocationRepository :
        Repository<SpecToLocation>
    {
        public SpecToLocationRepository(string databaseName)
            : base(databaseName)
        { }

        #region SpecToLocationRepository Read

        public List<SpecToLocation> GetAllFromSpecToLocation()
        {
            // The factories are created outside the try block so the catch clause can pass the
            // selection factory to HandleSqlException as the name mapper.
            var selectionFactory = new GetAllFromSpecToLocationSelectionFactory();
            var domainObjectFactory = new GetAllFromSpecToLocationFactory();
            try
            {
                var nullableIdentity = new NullableIdentity();

                return Find(selectionFactory, domainObjectFactory, nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException throws on every path, so this return is never reached after a
            // SqlException; it is here because the compiler requires every path to return a value.
            return new List<SpecToLocation>();
        }

        public SpecToLocation GetSpecToLocationBySpecToLocationID(Int32 SpecToLocationIDField)
        {
            var selectionFactory = new GetSpecToLocationBySpecToLocationIDSelectionFactory();
            var domainObjectFactory = new GetSpecToLocationBySpecToLocationIDFactory();
            try
            {

                return FindOne(selectionFactory, domainObjectFactory, SpecToLocationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // As above, HandleSqlException always throws, so this line is not reached from the
            // catch block.
            return new SpecToLocation();
        }

        public List<SpecToLocation> GetSpecToLocationSearch(Int32? specToLocationID, Int32? specID, Int32? locationID, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            var selectionFactory = new GetSpecToLocationSearchSelectionFactory();
            var domainObjectFactory = new GetSpecToLocationSearchFactory();
            try
            {
                // The six search arguments are packed into one identity object in the order its
                // constructor declares.
                var GetSpecToLocationSearchIdentity = new GetSpecToLocationSearchIdentity(specToLocationID, specID, locationID, currentPage, pageSize, sortBy);

                return Find(selectionFactory, domainObjectFactory, GetSpecToLocationSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecToLocation>();
        }
        #endregion

        #region SpecToLocationRepository Add

        public void Add(SpecToLocation specToLocation)
        {
            var factory = new SpecToLocationInsertFactory();
            try
            {

                Add(factory, specToLocation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        #endregion

        #region SpecToLocationRepository Remove

        public void Remove(Int32 SpecToLocationID)
        {
            var factory = new SpecToLocationDeleteFactory();
            try
            {

                base.Remove(factory, SpecToLocationID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        #endregion

        #region SpecToLocationRepository Save

        public void Save(SpecToLocation specToLocation)
        {
            var factory = new SpecToLocationUpdateFactory();
            try
            {

                Save(factory, specToLocation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        #endregion

        #region SpecToLocationRespository Private Methods

        /// <summary>
        /// Translates a SqlException into one of three repository exceptions and never returns
        /// normally; the original exception is kept as the inner exception.
        /// </summary>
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
                        // For a message such as "specID:must exist", message[0] is "specID", which
                        // the insert factory's mapper turns into "SpecID", and message[1] is "must
                        // exist". Text after a second colon is not included, and a name the mapper
                        // does not know makes it throw ArgumentException instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    // A concurrency state keeps the server's full message; any other state, or any
                    // other error number, falls past the switch to RepositoryFailureException.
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
