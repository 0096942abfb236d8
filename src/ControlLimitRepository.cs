/*
 * Gives callers ControlLimit reads and writes by pairing each operation with a freshly created
 * factory and handing both to the generic Repository base, which runs the stored procedure.
 * Selection factories build the query command, and domain object factories turn each result row
 * into an entity. Insert, update and delete factories build the write commands. Every method
 * catches only SqlException and passes it to HandleSqlException, together with the factory that
 * built the failing command. HandleSqlException uses that factory as the name mapper and rethrows
 * the error as a repository exception.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ControlLimitRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>
    {
        /// <summary>
        /// The name is passed to the base class unchanged; which database it selects is decided
        /// there.
        /// </summary>
        public ControlLimitRepository(string databaseName) :
            base(databaseName) { }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit> GetAllFromControlLimit()
        {
            // GetAllFromControlLimitSelectionFactory ignores its key and sends no parameters, so
            // the empty NullableIdentity built below only fills the generic key slot.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromControlLimitSelectionFactory();

            try
            {
                var nullableIdentity = new NullableIdentity();
                return
                    Find<NullableIdentity>(selectionFactory, new GetAllFromControlLimitFactory(), nullableIdentity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.ControlLimit GetControlLimitByControlLimitID(System.Int64 ControlLimitIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetControlLimitByControlLimitIDSelectionFactory();
            try
            {
                // The ID is passed through unchanged as the selection key, and
                // GetControlLimitByControlLimitIDSelectionFactory binds it as the procedure's only
                // parameter.
                return
                    FindOne<Int64>(selectionFactory, new GetControlLimitByControlLimitIDFactory(), ControlLimitIDField);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            return new BraveNor.LIMS.DAL.BusinessEntities.ControlLimit();
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit> GetControlLimitSearch(System.Int64? controlLimitID, System.Int64? controlLimitSetID, System.String name, System.Int32? limitTypeID, System.Decimal? value, System.Boolean? active, System.Int32? flags, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            ISelectionFactory<GetControlLimitSearchIdentity> selectionFactory = new GetControlLimitSearchSelectionFactory();
            try
            {
                // All criteria and paging values are packed into one identity object because the
                // selection factory takes a single key. Nulls are passed through as they are.
                var getControlLimitSearchIdentity = new GetControlLimitSearchIdentity(controlLimitID, controlLimitSetID, name, limitTypeID, value, active, flags, currentPage, pageSize, sortBy);
                return
                    Find<GetControlLimitSearchIdentity>(selectionFactory, new GetControlLimitSearchFactory(), getControlLimitSearchIdentity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>();
        }

        public void Add(BraveNor.LIMS.DAL.BusinessEntities.ControlLimit controlLimit)
        {
            ControlLimitInsertFactory insertFactory = new ControlLimitInsertFactory();
            try
            {
                // This resolves to the base class overload that takes a factory and an entity; it
                // is not a recursive call to this method. The insert factory also serves as the
                // mapper on failure, so validation errors name ControlLimit properties.
                Add(insertFactory, controlLimit);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, insertFactory);
            }
        }

        public void Remove(Int64 ControlLimitID)
        {
            IDeleteFactory<Int64> deleteFactory = new ControlLimitDeleteFactory();
            try
            {
                // This calls the base Remove overload. ControlLimitDeleteFactory both builds the
                // command and maps parameter names if the call fails.
                Remove(deleteFactory, ControlLimitID);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, deleteFactory);
            }
        }

        public void Save(BraveNor.LIMS.DAL.BusinessEntities.ControlLimit controlLimit)
        {
            ControlLimitUpdateFactory updateFactory = new ControlLimitUpdateFactory();
            try
            {
                // As with Add, this calls the base Save overload, and the update factory doubles
                // as the name mapper for errors.
                Save(updateFactory, controlLimit);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, updateFactory);
            }
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit> ProcessManyControlLimitXML(System.String itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyControlLimitXMLSelectionFactory();
            try
            {
                // The XML string is the whole key, and each returned row becomes one ControlLimit,
                // including its ActionRequired column.
                return
                    Find<string>(selectionFactory, new ProcessManyControlLimitXMLFactory(), itemXML);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>();
        }

        /// <summary>
        /// Every path ends in a throw, so callers never continue past this call. Only errors raised
        /// by the procedure itself, with one of the two known states, get a specific exception
        /// type. Any other SqlException, including a user-raised error with another state, becomes
        /// RepositoryFailureException wrapping the original.
        /// </summary>
        void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // State 1: One of the parameters failed schema validation
                            // Error message is in the form DatabaseSchemaParameterName:Error in parameter only
                            var errorTokens = ex.Errors[0].Message.Split(':');
                            // Worked example: a first error message of "name:value too long"
                            // splits into "name" and "value too long". The mapper turns "name"
                            // into "Name", and the exception carries that property and the text.
                            // Only the first error in the collection is read.
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorTokens[0]), errorTokens[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            // State 2: Record not found (suppose j.s. did not remove row from grid after it was removed by another user) or the row has been modified (ConcurrencyViolation)
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
