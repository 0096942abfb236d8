/*
 * Gives callers typed read, add, remove and save operations on WidgetAccess records. Each method
 * pairs a factory that builds a stored-procedure command with a call into the generic Repository
 * base class. The factory is created before the try block, so the same instance can act as the
 * name mapper for HandleSqlException in the catch. A SqlException is never passed on unchanged:
 * HandleSqlException rethrows it as a validation, concurrency or general repository failure
 * exception.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
  public sealed class WidgetAccessRepository : Repository<WidgetAccess> {

    private string databaseName;

    #region Constructors
    /// <summary>
    /// The name is passed to the base Repository constructor and also kept in the databaseName
    /// field.
    /// </summary>
    public WidgetAccessRepository(string databaseName) : base(databaseName) {
      this.databaseName = databaseName;
    }
    #endregion

    #region Methods
	
    /// <summary>
    /// Get all records from the WidgetAccess Table
    /// </summary>
    /// <returns>List of WidgetAccess</returns>
    public List<WidgetAccess> GetAllFromWidgetAccess() {
      // Created outside the try so the catch block can still pass it to HandleSqlException.
      ISelectionFactory<NullableIdentity> factoryInstance = new GetAllFromWidgetAccessSelectionFactory();
      try {
        // The get-all query takes no inputs, but Find still needs an identity argument, so a new
        // NullableIdentity is supplied.
        NullableIdentity nullableIdentity = new NullableIdentity();
        return Find<NullableIdentity>(
                 factoryInstance,
                 new GetAllFromWidgetAccessFactory(),
                 nullableIdentity,
                 null);
      } catch(SqlException ex) {
        // HandleSqlException always throws, so a SQL error reaches the caller as a repository
        // exception rather than as an empty list.
        HandleSqlException(ex, factoryInstance);
      }

      return new List<WidgetAccess>();
    }

    /// <summary>
    /// Select a WidgetAccess by the WidgetAccessID
    /// </summary>
    /// <returns>WidgetAccess</returns>
    public WidgetAccess GetWidgetAccessByWidgetAccessID(Int32 WidgetAccessIDField) {
      ISelectionFactory<Int32> factoryInstance = new GetWidgetAccessByWidgetAccessIDSelectionFactory();
      try {
        // FindOne is used here rather than Find because the lookup is by a single ID.
        return FindOne<Int32>(
                 factoryInstance,
                 new GetWidgetAccessByWidgetAccessIDFactory(),
                 WidgetAccessIDField,
                 null);
      } catch(SqlException ex) {
        HandleSqlException(ex, factoryInstance);
      }

      return new WidgetAccess();
    }

    /// <summary>
    /// Select all WidgetAccesss that match a list of WidgetAccessIDs
    /// </summary>
    /// <returns>A List of Objects</returns>
    public List<WidgetAccess> GetWidgetAccessByWidgetAccessIDs(List<Int32> WidgetAccessIDsField) {
      ISelectionFactory<List<Int32>> factoryInstance = new GetWidgetAccessByWidgetAccessIDsSelectionFactory();
      try {
        // The whole ID list is handed to the selection factory as one identity value.
        return Find<List<Int32>>(
                 factoryInstance,
                 new GetWidgetAccessByWidgetAccessIDsFactory(),
                 WidgetAccessIDsField,
                 null);
      } catch(SqlException ex) {
        HandleSqlException(ex, factoryInstance);
      }

      return new List<WidgetAccess>();
    }

    /// <summary>
    /// Returns a list of WidgetAccess for the specified search parameters
    /// </summary>
    /// <returns>List of WidgetAccess</returns>
    public List<WidgetAccess> GetWidgetAccessSearch(Int32? widgetAccessID, Int32? widgetID, String belongsTo, String belongsToColumn, String belongsToID, Int32? priority, String belongsToKey, String belongsToKeyColumn, String belongsToKeyID, Boolean? active, String createdBy, DateTime? createdOn, String lastUpdatedBy, DateTime? lastUpdatedOn, Int32? currentPage, Int32? pageSize, String sortBy) {
      ISelectionFactory<GetWidgetAccessSearchIdentity> factoryInstance = new GetWidgetAccessSearchSelectionFactory();
      try {
        // The seventeen search arguments are packed into one identity object, in the same order as
        // this method's parameters; the identity's constructor must keep that order.
        GetWidgetAccessSearchIdentity widgetAccessSearchIdentity = new GetWidgetAccessSearchIdentity(widgetAccessID, widgetID, belongsTo, belongsToColumn, belongsToID, priority, belongsToKey, belongsToKeyColumn, belongsToKeyID, active, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy);
        return Find<GetWidgetAccessSearchIdentity>(
                 factoryInstance,
                 new GetWidgetAccessSearchFactory(),
                 widgetAccessSearchIdentity,
                 null);
      } catch(SqlException ex) {
        HandleSqlException(ex, factoryInstance);
      }

      return new List<WidgetAccess>();
    }

    #region Add
    public void Add(WidgetAccess widgetAccess) {

      WidgetAccessInsertFactory factoryInstance = new WidgetAccessInsertFactory();
      try {
        // The same factory instance builds the insert command and, on failure, maps database
        // parameter names back to properties.
        Add(factoryInstance, widgetAccess, null);
      } catch(SqlException ex) {
        HandleSqlException(ex, factoryInstance);
      }
    }
    #endregion

    #region Remove
    public void Remove(Int32 WidgetAccessID) {

      IDeleteFactory<Int32> factoryInstance = new WidgetAccessDeleteFactory();
      try {
        // Remove and Save below follow the same pattern, each with its own factory as the error
        // mapper.
        Remove(factoryInstance, WidgetAccessID, null);
      } catch(SqlException ex) {
        HandleSqlException(ex, factoryInstance);
      }
    }
    #endregion

    #region Save
    public void Save(WidgetAccess widgetAccess) {

      WidgetAccessUpdateFactory factoryInstance = new WidgetAccessUpdateFactory();
      try {
        Save(factoryInstance, widgetAccess, null);
      } catch(SqlException ex) {
        HandleSqlException(ex, factoryInstance);
      }
    }
    #endregion

    #region Sql exception handling
    /// <summary>
    /// Converts a SqlException into a repository exception and never returns normally. Only
    /// user-raised errors are looked at further, and for those the State chooses between validation
    /// and concurrency. Every other number or state falls through to RepositoryFailureException.
    /// </summary>
    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) {
      if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
        //the 50000 error_number is a user defined exception either from a RAISERROR() or explicitly calling sp_addmessage and RAISERROR()
        switch(ex.State) {
          case SQLServer.ErrorCodes.ValidationError: {
              // State = 1 this is a validation error from a check constraint
              string[] errorMsgParameterMessage = ex.Errors[0].Message.Split(':');
              // If the mapper does not recognise the parameter name, it throws ArgumentException
              // before this validation exception is created.
              throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMsgParameterMessage[0]),
                                 errorMsgParameterMessage[1],
                                 ex);
            }
          case SQLServer.ErrorCodes.ConcurrencyViolationError: {
              // State = 2 this is a concurrency error
              throw new ConcurrencyViolationException(ex.Message, ex);
            }
        }
      }
      // Reached for every other error number and for any user-raised state not matched above,
      // wrapping the original exception.
      throw new RepositoryFailureException(ex);
    }
    #endregion

    #endregion

  }
}
