/*
 * Exposes reads, search, insert, delete and update of job workflow node cost items on top of the
 * generic Repository base. Each public method creates the factory for its stored procedure and
 * passes it, with a row factory or the entity, to the matching base operation, catching only
 * SqlException. A caught exception goes to HandleSqlException together with that same factory,
 * which doubles as the name mapper, so a validation error can be reported against an entity
 * property. Every path through HandleSqlException throws, so database errors reach callers as
 * repository exceptions rather than SqlException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Database repository for JobWorkflowNodeCostItem business entity.
  /// </summary>
  public sealed class JobWorkflowNodeCostItemRepository : Repository<JobWorkflowNodeCostItem>
  {
    /// <summary>
    /// Initializes a new instance of the JobWorkflowNodeCostItemRepository class.
    /// </summary>
    /// <param name="databaseName">Name of the database.</param>
    public JobWorkflowNodeCostItemRepository(string databaseName) : base(databaseName) { }

    /// <summary>
    /// Returns every cost item; the NullableIdentity carries no filter and only fills the selection
    /// factory's key argument.
    /// </summary>
    public List<JobWorkflowNodeCostItem> GetAllFromJobWorkflowNodeCostItem()
    {
      var selectionFactory = new GetAllFromJobWorkflowNodeCostItemSelectionFactory();

      try
      {
          var nullIdenitiy = new NullableIdentity();
          return Find(selectionFactory, new GetAllFromJobWorkflowNodeCostItemFactory(), nullIdenitiy);
      }
      catch(SqlException ex)
      {
        // HandleSqlException always throws, rethrowing the database error as a repository
        // exception.
        HandleSqlException(ex, selectionFactory);
      }
      return new List<JobWorkflowNodeCostItem>();
    }
    
    /// <summary>
    /// Looks up one cost item by ID through the base FindOne, pairing the ID selection factory with
    /// its row factory.
    /// </summary>
    public JobWorkflowNodeCostItem GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID(int JobWorkflowNodeCostItemIDField)
    {
      var selectionFactory = new GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemIDSelectionFactory();

      try
      {
        return FindOne(selectionFactory, new GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemIDFactory(), JobWorkflowNodeCostItemIDField);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, selectionFactory);
      }
      return new JobWorkflowNodeCostItem();
    }

    /// <summary>
    /// Every filter is optional: null arguments are wrapped into the identity as they are and
    /// forwarded to the search procedure.
    /// </summary>
    public List<JobWorkflowNodeCostItem> GetJobWorkflowNodeCostItemSearch(int? jobWorkflowNodeCostItemID, int? jobWorkflowNodeID, int? costItemID, int? costItemCategoryID, int? costItemUnitID, string costCode, bool? active, int? locationID, int? currentPage, int? pageSize, string sortBy)
    {
      var selectionFactory = new GetJobWorkflowNodeCostItemSearchSelectionFactory();

      try
      {
          // The identity's constructor takes the arguments in this exact order; swapping two
          // arguments of the same type would not be caught by the compiler.
          var getIdentity = new GetJobWorkflowNodeCostItemSearchIdentity(jobWorkflowNodeCostItemID, jobWorkflowNodeID, costItemID, costItemCategoryID, costItemUnitID, costCode, active, locationID, currentPage, pageSize, sortBy);
          return Find(selectionFactory, new GetJobWorkflowNodeCostItemSearchFactory(), getIdentity);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, selectionFactory);
      }
      return new List<JobWorkflowNodeCostItem>();
    }

    /// <summary>
    /// Adds the specified job workflow node cost item.
    /// </summary>
    /// <param name="jobWorkflowNodeCostItem">The job workflow node cost item.</param>    
    public void Add(JobWorkflowNodeCostItem jobWorkflowNodeCostItem)
    {
      var insertFactory = new JobWorkflowNodeCostItemInsertFactory();

      try
      {
        // Calls the base Add with the insert factory, which also offers SetNewID for reading back
        // the generated key.
        Add(insertFactory, jobWorkflowNodeCostItem);
      }
      catch(SqlException ex)
      {
        // Passing the insert factory as the mapper lets a validation message name an insert
        // parameter and have it reported as a property.
        HandleSqlException(ex, insertFactory);
      }
    }

    /// <summary>
    /// Removes the specified JobWorkflowNodeCostItem ID.
    /// </summary>
    /// <param name="JobWorkflowNodeCostItemID">JobWorkflowNodeCostItemID.</param>
    public void Remove(int JobWorkflowNodeCostItemID)
    {
      var deleteFactory = new JobWorkflowNodeCostItemDeleteFactory();
      
      try
      {
        // Only the ID is needed, because the delete factory builds the command from the ID alone.
        Remove(deleteFactory, JobWorkflowNodeCostItemID);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, deleteFactory);
      }
    }    

    /// <summary>
    /// Updates the specified job workflow node cost item.
    /// </summary>
    /// <param name="jobWorkflowNodeCostItem">The job workflow node cost item.</param>
    public void Save(JobWorkflowNodeCostItem jobWorkflowNodeCostItem)
    {
      var updateFactory = new JobWorkflowNodeCostItemUpdateFactory();

      try
      {
        // Sends every property, ID included, through the update factory.
        Save(updateFactory, jobWorkflowNodeCostItem);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, updateFactory);
      }
    }
    /// <summary>
    /// Translates a SqlException into one of three repository exceptions and never returns
    /// normally.
    /// </summary>
    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
    {
      // Only user-raised errors are examined further; any other SQL error number falls through to
      // RepositoryFailureException.
      if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
      {
        // The error State separates validation failures, concurrency violations and other
        // user-raised errors.
        switch (ex.State)
        {
          case SQLServer.ErrorCodes.ValidationError:
            // The first error's message is split at colons: the first part is the procedure's
            // parameter name and the second is the text. For example, 'costCode:Required' gives
            // property CostCode and message Required, and any text after a second colon is
            // dropped.
            string[] details = ex.Errors[0].Message.Split(':');
            // If the mapper does not know the name, it throws ArgumentException instead of the
            // validation exception.
            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(details[0]), details[1], ex);
          case SQLServer.ErrorCodes.ConcurrencyViolationError:
            // Concurrency violations keep the SQL message and the original exception as the inner
            // exception.
            throw new ConcurrencyViolationException(ex.Message, ex);
          default:
            // Any other State leaves the switch and is wrapped as a general failure below.
            break;
        }
      }
      
      throw new RepositoryFailureException(ex);
    }
  }
}
