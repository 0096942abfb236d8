/*
 * Wraps the generic base repository for DryCalSampleResult records behind typed read, search,
 * insert, update, delete and XML-batch methods. Each method pairs a factory that builds the
 * stored-procedure command with, for reads, a factory that turns each returned row into an entity,
 * and passes an identity value between them. Every SqlException is routed to HandleSqlException,
 * which always throws. It uses the command factory as a mapper to turn a database parameter name
 * into an entity property name, so callers get repository exceptions instead of raw SQL errors.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class DryCalSampleResultRepository : Repository<DryCalSampleResult>
    {
    #region constructors
        /// <summary>
        /// The database name is handed unchanged to the generic base repository.
        /// </summary>
        public DryCalSampleResultRepository(string databaseName)
            : base(databaseName)
        { }

    #endregion constructors
    public List<DryCalSampleResult> GetAllFromDryCalSampleResult()
    {
        // Declared outside the try so the catch can hand the same object to HandleSqlException as
        // its name mapper. This compiles only because ISelectionFactory<T> is usable as
        // IDbToBusinessEntityNameMapper.
        ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromDryCalSampleResultSelectionFactory();

        try
        {
            // The select command has no parameters, so an empty NullableIdentity just fills the
            // identity slot that Find takes.
            NullableIdentity nullableIdentity = new NullableIdentity();
            return Find<NullableIdentity>(selectionFactory, new GetAllFromDryCalSampleResultFactory(), nullableIdentity, null);
        }
        catch (SqlException e)
        {
            HandleSqlException(e, selectionFactory);
        }

        // Not reached after a caught SqlException, because HandleSqlException ends every path with
        // a throw. The return only satisfies the compiler's flow analysis.
        return new List<DryCalSampleResult>();
    }
    public DryCalSampleResult GetDryCalSampleResultByDryCalSampleResultID(long DryCalSampleResultIDField)
    {
        ISelectionFactory<long> selectionFactory = new GetDryCalSampleResultByDryCalSampleResultIDSelectionFactory();

        try
        {
            // FindOne is the single-row counterpart of Find. The id is the value the selection
            // factory binds to the stored procedure's DryCalSampleResultID parameter.
            return FindOne<long>(selectionFactory, new GetDryCalSampleResultByDryCalSampleResultIDFactory(), DryCalSampleResultIDField, null);
        }
        catch (SqlException e)
        {
            HandleSqlException(e, selectionFactory);
        }

        return new DryCalSampleResult();
    }
    public List<DryCalSampleResult> GetDryCalSampleResultSearch(long? dryCalSampleResultID, int? externalSystemID, string samSample, string samStatus, string samType, int? samCAL, string serverName, int? instrumentID, int? status, int? locationID, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy, string samDateFrom, string samDateTo)
    {
        ISelectionFactory<GetDryCalSampleResultSearchIdentity> selectionFactory = new GetDryCalSampleResultSearchSelectionFactory();

        try
        {
            // The identity constructor is positional, so its arguments must stay in this order.
            // Swapping two strings such as samStatus and samType would still compile but send each
            // value to the wrong filter.
            GetDryCalSampleResultSearchIdentity getDryCalSampleResultSearchIdentity = new GetDryCalSampleResultSearchIdentity(dryCalSampleResultID, externalSystemID, samSample, samStatus, samType, samCAL, serverName, instrumentID, status, locationID, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy, samDateFrom, samDateTo);
            return Find<GetDryCalSampleResultSearchIdentity>(selectionFactory, new GetDryCalSampleResultSearchFactory(), getDryCalSampleResultSearchIdentity, null);
        }
        catch (SqlException e)
        {
            HandleSqlException(e, selectionFactory);
        }

        return new List<DryCalSampleResult>();
    }
    public void Add(DryCalSampleResult dryCalSampleResult)
    {
        // Despite the variable name, this is the insert factory. It is also passed to
        // HandleSqlException, so it must map insert parameter names back to property names.
        DryCalSampleResultInsertFactory updateFactory = new DryCalSampleResultInsertFactory();

        try
        {
            Add(updateFactory, dryCalSampleResult, null);
        }
        catch (SqlException e)
        {
            HandleSqlException(e, updateFactory);
        }
    }
    public void Remove(long DryCalSampleResultID)
    {
        IDeleteFactory<long> deleteFactory = new DryCalSampleResultDeleteFactory();

        try
        {
            // The id is the identity value that the delete factory turns into its command.
            Remove<long>(deleteFactory, DryCalSampleResultID, null);
        }
        catch (SqlException e)
        {
            HandleSqlException(e, deleteFactory);
        }
    }
    public void Save(DryCalSampleResult dryCalSampleResult)
    {
        DryCalSampleResultUpdateFactory updateFactory = new DryCalSampleResultUpdateFactory();

        try
        {
            // The update factory builds the command and also maps any validation error's parameter
            // name back to a property.
            Save(updateFactory, dryCalSampleResult, null);
        }
        catch (SqlException e)
        {
            HandleSqlException(e, updateFactory);
        }
    }
    public List<DryCalSampleResult> ProcessManyDryCalSampleResultsXMLString(string dryCalSampleResultsXML)
    {
        ISelectionFactory<string> selectionFactory = new ProcessManyDryCalSampleResultsXMLSelectionFactory();

        try
        {
            // The whole XML text is the identity value for one stored-procedure call, and the rows
            // it returns become the result list.
            return Find<string>(selectionFactory, new ProcessManyDryCalSampleResultsXMLFactory(), dryCalSampleResultsXML, null);
        }
        catch (SqlException e)
        {
            HandleSqlException(e, selectionFactory);
        }

        return new List<DryCalSampleResult>();
    }
    #region MISC FUNCTIONS
        /// <summary>
        /// Turns a SqlException into a repository exception. It never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further, and ex.State picks the kind. Any other
            // number goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Reads the first error's message as a parameter name and text split on
                        // ':'. For example, "samCV:out of range:x" gives "samCV" and "out of
                        // range", and anything after a second colon is dropped.
                        string[] validationStrings = ex.Errors[0].Message.Split(new char[] { ':' });
                        // The mapper turns "samCV" into the entity property name. A mapper that
                        // does not know the name throws ArgumentException from here instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(validationStrings[0]), validationStrings[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        break;
                }
            }

            // Reached for non-user-raised errors and for user-raised states other than the two
            // handled above.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
