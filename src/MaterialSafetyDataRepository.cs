/*
 * Exposes read, search, insert, update, delete and XML batch operations for MaterialSafetyData by
 * pairing a command-building factory with a row-building factory and passing both to the generic
 * base methods. Each public method creates its command factory before the try so that, when a
 * SqlException escapes, HandleSqlException can use that same factory as the name mapper.
 * HandleSqlException throws on every path, turning user-raised validation errors into
 * RepositoryValidationException tied to an entity property, concurrency errors into
 * ConcurrencyViolationException, and everything else into RepositoryFailureException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class MaterialSafetyDataRepository : Repository<MaterialSafetyData> {
        /// <summary>
        /// databaseName goes to the base class untouched; this class keeps no fields of its own.
        /// </summary>
        public MaterialSafetyDataRepository(string databaseName) : base(databaseName) { }

        public List<MaterialSafetyData> GetAllFromMaterialSafetyData() {
            // Created outside the try so the catch block can hand it to HandleSqlException as the
            // mapper.
            var selectionFactory = new GetAllFromMaterialSafetyDataSelectionFactory();
            try {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromMaterialSafetyDataFactory(), nullableIdentity);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            // Because HandleSqlException throws on each of its paths, a SqlException reaches the
            // caller as a repository exception rather than as this empty list; the return is there
            // so every path returns a value.
            return new List<MaterialSafetyData>();
        }

        public MaterialSafetyData GetMaterialSafetyDataByMaterialSafetyDataID(int MaterialSafetyDataIDField) {
            var selectionFactory = new GetMaterialSafetyDataByMaterialSafetyDataIDSelectionFactory();
            try {
                return FindOne(selectionFactory, new GetMaterialSafetyDataByMaterialSafetyDataIDFactory(), MaterialSafetyDataIDField);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            // As above, a SqlException surfaces as a thrown repository exception, not as this
            // empty entity.
            return new MaterialSafetyData();
        }

        public List<MaterialSafetyData> GetMaterialSafetyDataSearch(int? materialSafetyDataID, int? locationID, short? divisionID, string belongsTo, string recordID, int? flags, bool? active, string description, string uNNumber, int? currentPage, int? pageSize, string sortBy) {
            var selectionFactory = new GetMaterialSafetyDataSearchSelectionFactory();
            try {
                // All twelve arguments, nulls included, are bundled into one identity object, so
                // paging and sorting travel alongside the filters.
                GetMaterialSafetyDataSearchIdentity getMaterialSafetyDataSearchIdentity = new GetMaterialSafetyDataSearchIdentity(materialSafetyDataID, locationID, divisionID, belongsTo, recordID, flags, active, description, uNNumber, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetMaterialSafetyDataSearchFactory(), getMaterialSafetyDataSearchIdentity);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<MaterialSafetyData>();
        }

        public void Add(MaterialSafetyData materialSafetyData) {
            var insertFactory = new MaterialSafetyDataInsertFactory();
            try {
                // Resolves to the base overload that takes a factory, not to this method, because
                // the argument list differs; the same holds for Remove and Save below.
                Add(insertFactory, materialSafetyData);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int MaterialSafetyDataID) {
            var deleteFactory = new MaterialSafetyDataDeleteFactory();
            try {
                Remove(deleteFactory, MaterialSafetyDataID);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(MaterialSafetyData materialSafetyData) {
            var updateFactory = new MaterialSafetyDataUpdateFactory();
            try {
                Save(updateFactory, materialSafetyData);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, updateFactory);
            }
        }
        public List<MaterialSafetyData> ProcessManyMaterialSafetyDataXML(string itemXML) {
            var selectionFactory = new ProcessManyMaterialSafetyDataXMLSelectionFactory();
            try {
                // The XML string goes to the selection factory unchanged and becomes the
                // procedure's single parameter.
                return Find(selectionFactory, new ProcessManyMaterialSafetyDataXMLFactory(), itemXML);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<MaterialSafetyData>();
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) {
            // Only user-raised errors are examined further, and their State value picks the
            // exception type.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
                switch (ex.State) {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is expected as name:text; e.g.
                        // "recordID:Record ID is required" splits into "recordID", mapped to
                        // RecordID, and the text, and a second colon ends the text at that point.
                        String[] exceptionMessage = ex.Errors[0].Message.Split(':');
                        // The SqlException is kept as the inner exception; if the name is not in
                        // the mapper's table, the mapper's ArgumentException is thrown instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionMessage[0]), exceptionMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency errors keep the server's message text unchanged.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }
            else {
                // Errors that are not user-raised are all wrapped the same way, whatever their
                // number.
                throw new RepositoryFailureException(ex);
            }
        }
    }
}
