/*
 * Exposes InstrumentType reads and writes for one named database by pairing a command factory with
 * a row mapping and passing both to the Repository base class. Every public method catches
 * SqlException and hands it, together with the factory in use, to HandleSqlException, which always
 * throws a repository-level exception. All reads map rows with GetAllFromInstrumentTypeFactory.
 * The search method first packs its arguments into a search identity.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess {
    public sealed class InstrumentTypeRepository : Repository<InstrumentType> {
        public InstrumentTypeRepository(string databaseName) : base(databaseName) {
        }
        public List<InstrumentType> GetAllFromInstrumentType() {
            var selectionFactory = new GetAllFromInstrumentTypeSelectionFactory();
            try
            {
                var nullableIdentity = new NullableIdentity();
                // A fresh NullableIdentity is passed because the get-all selection takes an
                // identity argument but uses no criteria.
                return Find(selectionFactory, new GetAllFromInstrumentTypeFactory(), nullableIdentity, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            // HandleSqlException never returns normally, so this line is never reached; it exists
            // only because the method must end in a return.
            return new List<InstrumentType>();
        }
        public InstrumentType GetInstrumentTypeByInstrumentTypeID(int instrumentTypeID) {
            var selectionFactory = new GetInstrumentTypeByInstrumentTypeIDSelectionFactory();
            try
            {
                // The by-ID lookup reuses the get-all row mapping, so both procedures must return
                // the same columns.
                return FindOne(selectionFactory, new GetAllFromInstrumentTypeFactory(), instrumentTypeID, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new InstrumentType();
        }
        public List<InstrumentType> GetInstrumentTypeByLocationID(int locationID) {
            var selectionFactory = new GetInstrumentTypeByLocationIDSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetAllFromInstrumentTypeFactory(), locationID, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<InstrumentType>();
        }
        public void Add(InstrumentType instrumentType) {
            // The factory is created before the try so that the catch can pass it to
            // HandleSqlException as the name mapper.
            var insertFactory = new InstrumentTypeInsertFactory();
            try
            {
                Add(insertFactory, instrumentType, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, insertFactory);
            }
        }
        public void Remove(int instrumentTypeID) {
            var deleteFactory = new InstrumentTypeDeleteFactory();
            try
            {
                Remove(deleteFactory, instrumentTypeID, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, deleteFactory);
            }
        }
        public void Save(InstrumentType instrumentType) {
            var updateFactory = new InstrumentTypeUpdateFactory();
            try
            {
                Save(updateFactory, instrumentType, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, updateFactory);
            }
        }
        /// <summary>
        /// Only user-raised SQL errors are sorted by State: ValidationError expects the first error
        /// message to have the form parameter:text, and ConcurrencyViolationError becomes
        /// ConcurrencyViolationException. Any other state or error number falls through to
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // For a message "createdBy:must be given", strings[0] is "createdBy",
                        // which the insert or update factory maps to "CreatedBy", and strings[1]
                        // is "must be given". Text after a second colon is dropped, and a message
                        // with no colon makes strings[1] throw IndexOutOfRangeException.
                        var strings = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strings[0]), strings[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        /// <summary>
        /// All filters are optional; nulls are passed unchanged to the search identity.
        /// </summary>
        public List<InstrumentType> GetInstrumentTypeSearch(int? locationID, int? instrumentTypeID, string instrumentTypeName, int? currentPage, int? pageSize, string sortBy) {
            var selectionFactory = new GetInstrumentTypeSearchSelectionFactory();
            try
            {
                var identity = new GetInstrumentTypeSearchIdentity(locationID, instrumentTypeID, instrumentTypeName, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetAllFromInstrumentTypeFactory(), identity, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<InstrumentType>();
        }
	}
}
