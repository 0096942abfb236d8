/*
 * Public entry point for WorkOrderScheduleAction data. Each method picks a command factory, and
 * for reads also a row factory, then passes them to the inherited Find, FindOne, Add, Remove or
 * Save. Any SqlException from those calls goes to HandleSqlException together with the command
 * factory. That factory's name mapper turns a procedure's validation message into a property-level
 * RepositoryValidationException. Concurrency errors and all other errors become their own
 * exception types, so a method never returns a result after a database error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;

/// <summary>
/// WorkOrderScheduleAction Repository
/// </summary>
public sealed class WorkOrderScheduleActionRepository : Repository<WorkOrderScheduleAction>
{
    /// <summary>
    /// databaseName is passed to the base class unchanged.
    /// </summary>
    public WorkOrderScheduleActionRepository(string databaseName) : base(databaseName)
    {
    }

    /// <summary>
    /// Gets all WorkOrderScheduleAction records
    /// </summary>
    /// <returns>WorkOrderScheduleAction</returns>
    public List<WorkOrderScheduleAction> GetAllFromWorkOrderScheduleAction()
    {
        // The factory is declared outside the try so the catch block can pass it to
        // HandleSqlException as the name mapper.
        ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromWorkOrderScheduleActionSelectionFactory();
        try
        {
            NullableIdentity identity = new NullableIdentity();
            return this.Find(selectFactory, new GetAllFromWorkOrderScheduleActionFactory(), identity, null);
        }
        catch (SqlException ex)
        {
            HandleSqlException(ex, selectFactory);
        }
        // The compiler needs a return here because it cannot see that HandleSqlException always
        // throws.
        return new List<WorkOrderScheduleAction>();
    }

    /// <summary>
    /// Calls GetWorkOrderScheduleActionByWorkOrderScheduleActionID
    /// </summary>
    /// <returns>WorkOrderScheduleAction</returns>
    public WorkOrderScheduleAction GetWorkOrderScheduleActionByWorkOrderScheduleActionID(int WorkOrderScheduleActionIDField)
    {
        ISelectionFactory<int> selectFactory = new GetWorkOrderScheduleActionByWorkOrderScheduleActionIDSelectionFactory();
        try
        {
            // The ID is handed to FindOne as the selection value. What comes back when no row
            // matches is decided by the base class.
            return this.FindOne(selectFactory, new GetWorkOrderScheduleActionByWorkOrderScheduleActionIDFactory(), WorkOrderScheduleActionIDField, null);
        }
        catch (SqlException ex)
        {
            HandleSqlException(ex, selectFactory);
        }
        return new WorkOrderScheduleAction();
    }

    /// <summary>
    /// Calls GetWorkOrderScheduleActionSearch
    /// </summary>
    /// <returns>WorkOrderScheduleAction</returns>
    public List<WorkOrderScheduleAction> GetWorkOrderScheduleActionSearch(int? workOrderScheduleActionID, int? workOrderScheduleID, DateTime? executionDateTime, int? workOrderID, int? taskID, int? flags, int? currentPage, int? pageSize, string sortBy)
    {
        ISelectionFactory<GetWorkOrderScheduleActionSearchIdentity> selectFactory = new GetWorkOrderScheduleActionSearchSelectionFactory();
        try
        {
            // All nine arguments are put unchanged into one identity object, because the selection
            // factory takes a single value.
            GetWorkOrderScheduleActionSearchIdentity identity = new GetWorkOrderScheduleActionSearchIdentity(workOrderScheduleActionID, workOrderScheduleID, executionDateTime, workOrderID, taskID, flags, currentPage, pageSize, sortBy);
            return this.Find(selectFactory, new GetWorkOrderScheduleActionSearchFactory(), identity, null);
        }
        catch (SqlException ex)
        {
            HandleSqlException(ex, selectFactory);
        }
        return new List<WorkOrderScheduleAction>();
    }

    /// <summary>
    /// Add a WorkOrderScheduleAction
    /// </summary>
    public void Add(WorkOrderScheduleAction workOrderScheduleAction)
    {
        WorkOrderScheduleActionInsertFactory insertFactory = new WorkOrderScheduleActionInsertFactory();
        try
        {
            // This call resolves to the inherited three-argument Add, not to this method.
            Add(insertFactory, workOrderScheduleAction, null);
        }
        catch (SqlException ex)
        {
            HandleSqlException(ex, insertFactory);
        }
    }

    /// <summary>
    /// Remove a WorkOrderScheduleAction
    /// </summary>
    public void Remove(int WorkOrderScheduleActionID)
    {
        IDeleteFactory<int> deleteFactory = new WorkOrderScheduleActionDeleteFactory();
        try
        {
            // If the procedure raises a validation error, the delete factory serves as the name
            // mapper.
            Remove(deleteFactory, WorkOrderScheduleActionID, null);
        }
        catch (SqlException ex)
        {
            HandleSqlException(ex, deleteFactory);
        }
    }

    /// <summary>
    /// Save a WorkOrderScheduleAction
    /// </summary>
    public void Save(WorkOrderScheduleAction workOrderScheduleAction)
    {
        WorkOrderScheduleActionUpdateFactory updateFactory = new WorkOrderScheduleActionUpdateFactory();
        try
        {
            // The update factory is passed both as the command builder and, on error, as the name
            // mapper.
            Save(updateFactory, workOrderScheduleAction, null);
        }
        catch (SqlException ex)
        {
            HandleSqlException(ex, updateFactory);
        }
    }

    /// <summary>
    /// Calls ProcessManyWorkOrderScheduleActionXML
    /// </summary>
    public List<WorkOrderScheduleAction> ProcessManyWorkOrderScheduleActionXML(string itemXML)
    {
        ISelectionFactory<string> selectFactory = new ProcessManyWorkOrderScheduleActionXMLSelectionFactory();
        try
        {
            // The XML text is passed straight through, and the returned rows are built with the
            // XML row factory.
            return this.Find(selectFactory, new ProcessManyWorkOrderScheduleActionXMLFactory(), itemXML, null);
        }
        catch (SqlException ex)
        {
            HandleSqlException(ex, selectFactory);
        }
        return new List<WorkOrderScheduleAction>();
    }

    /// <summary>
    /// Converts a SqlException into a repository exception. Every path through it throws, so it
    /// never returns normally.
    /// </summary>
    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
    {
        // Only user-raised errors are looked at further. Any other error number, and a user-raised
        // error with a state other than the two below, becomes RepositoryFailureException.
        if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
        {
            if (ex.State == SQLServer.ErrorCodes.ValidationError) // validation
            {
                // The first error message is split on colons: token 0 names the procedure
                // parameter and token 1 is the text. For example, "taskID:must be positive" with
                // the insert mapper becomes property "TaskID" with message "must be positive".
                // Text after a second colon is dropped. A message with no colon throws
                // IndexOutOfRangeException at token 1. A name the mapper does not know throws
                // ArgumentException instead of the validation exception.
                string[] validationTokens = ex.Errors[0].Message.Split(':');
                throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(validationTokens[0]), validationTokens[1], ex);
            }
            else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError) // concurrency
            {
                // The original exception is kept as the inner exception for the caller.
                throw new ConcurrencyViolationException(ex.Message, ex);
            }
        }
        // General failure
        throw new RepositoryFailureException(ex);
    }
    }
    }
