/*
 * Exposes the public operations on precision parameter settings: lookup by ID, paged search,
 * lookup by field, XML processing, insert, update and delete. Each method pairs a command-building
 * factory with a row factory or the entity and hands them to the Repository base class. Any
 * SqlException goes through HandleSqlException, which uses the command factory as the name mapper
 * and throws a repository exception on every path.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class PrecisionParameterSettingRepository : Repository<PrecisionParameterSetting>
    {
        /// <summary>
        /// The database name is handed to the base class untouched; how it is resolved is decided
        /// there.
        /// </summary>
        public PrecisionParameterSettingRepository(string databaseName) : base(databaseName) { }

        public List<PrecisionParameterSetting> GetAllFromPrecisionParameterSetting()
        {
            // The factory is created before the try so that the catch can pass it to
            // HandleSqlException as the parameter-name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromPrecisionParameterSettingSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromPrecisionParameterSettingFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException always throws, but the compiler cannot see that, so a return is
            // still required after the catch.
            return new List<PrecisionParameterSetting>();
        }
        public List<PrecisionParameterSetting> GetManyPrecisionParameterSettingsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(xmlFields, searchField
                    , "GetManyPrecisionParameterSettingsByField", extraParameter);
                // By-field results are read with the search factory, so that procedure's result
                // set must include RCount as well as every entity column.
                return Find(selectionFactory, new GetPrecisionParameterSettingSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<PrecisionParameterSetting>();
        }

        public PrecisionParameterSetting GetPrecisionParameterSettingByPrecisionParameterSettingID(Int64 PrecisionParameterSettingIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetPrecisionParameterSettingByPrecisionParameterSettingIDSelectionFactory();
            try
            {
                // Rows here are built by the by-ID factory, which does not read RCount.
                return FindOne(selectionFactory, new GetPrecisionParameterSettingByPrecisionParameterSettingIDFactory(), PrecisionParameterSettingIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new PrecisionParameterSetting();
        }


        public List<PrecisionParameterSetting> GetPrecisionParameterSettingSearch(long? precisionParameterSettingID, string type,
            string storeIn, string condition, string expression, int? unitID, string displayFormat, string belongsTo,
            string recordID, bool? active, short? divisionID, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetPrecisionParameterSettingSearchIdentity> selectionFactory = new GetPrecisionParameterSettingSearchSelectionFactory();
            try
            {
                // All fifteen arguments go into the identity in order, and none is checked here;
                // paging and sort values reach the procedure as given.
                GetPrecisionParameterSettingSearchIdentity identity = new GetPrecisionParameterSettingSearchIdentity(precisionParameterSettingID, type,
                    storeIn, condition, expression, unitID, displayFormat, belongsTo, recordID, active, divisionID, locationID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetPrecisionParameterSettingSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<PrecisionParameterSetting>();
        }
        public void Add(PrecisionParameterSetting precisionParameterSetting)
        {
            PrecisionParameterSettingInsertFactory insertFactory = new PrecisionParameterSettingInsertFactory();
            try
            {
                // The insert factory also serves as the mapper for validation errors, so it must
                // know every parameter name the insert procedure can report.
                Add(insertFactory, precisionParameterSetting, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(Int64 PrecisionParameterSettingID)
        {
            IDeleteFactory<Int64> deleteFactory = new PrecisionParameterSettingDeleteFactory();
            try
            {
                Remove(deleteFactory, PrecisionParameterSettingID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        public void Save(PrecisionParameterSetting precisionParameterSetting)
        {
            PrecisionParameterSettingUpdateFactory updateFactory = new PrecisionParameterSettingUpdateFactory();
            try
            {
                Save(updateFactory, precisionParameterSetting, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        public List<PrecisionParameterSetting> ProcessManyPrecisionParameterSettingXML(String itemXML)
        {
            ISelectionFactory<String> selectionFactory = new ProcessManyPrecisionParameterSettingXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new ProcessManyPrecisionParameterSettingXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<PrecisionParameterSetting>();
        }

        #region Private Functions

        /// <summary>
        /// Converts a SqlException into a repository exception; no path through this method returns
        /// normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further, and of those only two State values;
            // anything else, including a user-raised error with another state, becomes
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Custom stored proc error.
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // Custom validation error.
                        // Only the first error is used, and its message must look like
                        // "name:text": the part before the first colon is mapped to a property and
                        // the next part becomes the message. "unitID:out of range" yields UnitID
                        // and "out of range"; for "unitID:must be 1:10" only "must be 1" is kept.
                        string[] strParts = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strParts[0]), strParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency error.
                        // The concurrency case keeps the full SqlException message and the
                        // exception itself as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
