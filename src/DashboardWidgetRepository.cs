/*
 * Exposes typed read, insert, delete and update operations on DashboardWidget records. Each call
 * pairs a command factory with a row-to-entity factory where needed and hands them to the generic
 * Repository base. Every public method catches SqlException and passes it to HandleSqlException
 * together with the factory that built the failing command. That factory also acts as the name
 * mapper, so validation errors report entity property names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess 
{
  /// <summary>
  /// Concrete repository class for interaction with the DashboardWidget database table
  /// </summary>
  public sealed class DashboardWidgetRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget>
  {
    private string _databaseName;

    public DashboardWidgetRepository(string databaseName)
      : base(databaseName)
    {
      _databaseName = databaseName;
    }

    public List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget> GetAllFromDashboardWidget()
    {
      ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromDashboardWidgetSelectionFactory();
      try
      {
        // Created with no arguments and passed only because the selection factory's type needs an
        // argument.
        NullableIdentity searchIdentity = new NullableIdentity();
        return Find(selectFactory, new GetAllFromDashboardWidgetFactory(), searchIdentity);
      }
      catch (System.Data.SqlClient.SqlException ex)
      {
        HandleSqlException(ex, selectFactory);
      }
      // HandleSqlException throws on every path, so this empty list is never returned at run time.
      // The line is there because the compiler requires every path to return a value.
      return new List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget>();
    }
    public BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget GetDashboardWidgetByDashboardWidgetID(int DashboardWidgetIDField)
    {
      ISelectionFactory<int> selectFactory = new GetDashboardWidgetByDashboardWidgetIDSelectionFactory();
      try
      {
        return FindOne(selectFactory, new GetDashboardWidgetByDashboardWidgetIDFactory(), DashboardWidgetIDField);
      }
      catch (System.Data.SqlClient.SqlException ex)
      {
        HandleSqlException(ex, selectFactory);
      }
      // Unreachable for the same reason, so this blank entity is not a not-found result.
      return new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget();
    }
    public List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget> GetDashboardWidgetByDashboardWidgetIDs(List<int> DashboardWidgetIDsField)
    {
      ISelectionFactory<List<int>> selectFactory = new GetDashboardWidgetByDashboardWidgetIDsSelectionFactory();
      try
      {
        return Find(selectFactory, new GetDashboardWidgetByDashboardWidgetIDsFactory(), DashboardWidgetIDsField);
      }
      catch (System.Data.SqlClient.SqlException ex)
      {
        HandleSqlException(ex, selectFactory);
      }
      return new List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget>();
    }
    public List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget> GetDashboardWidgetSearch(int? dashboardWidgetID, int? dashboardID, int? widgetID, int? flags, bool? active, int? width, int? height, string cssClass, string cssStyle, string primaryTable, int? sequence, bool? @default, string userName, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
    {
      ISelectionFactory<GetDashboardWidgetSearchIdentity> selectFactory = new GetDashboardWidgetSearchSelectionFactory();
      try
      {
        GetDashboardWidgetSearchIdentity searchIdentity = new GetDashboardWidgetSearchIdentity(dashboardWidgetID, dashboardID, widgetID, flags, active, width, height, cssClass, cssStyle, primaryTable, sequence, @default, userName, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy);
        return Find(selectFactory, new GetDashboardWidgetSearchFactory(), searchIdentity);
      }
      catch (System.Data.SqlClient.SqlException ex)
      {
        HandleSqlException(ex, selectFactory);
      }
      return new List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget>();
    }
    public void Add(BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget dashboardWidget)
    {
      DashboardWidgetInsertFactory insertFactory = new DashboardWidgetInsertFactory();
      try
      {
        // This two-argument call resolves to the base class overload, which uses insertFactory to
        // build the command. It is not a recursive call to this method.
        this.Add(insertFactory, dashboardWidget);
      }
      catch (System.Data.SqlClient.SqlException ex)
      {
        this.HandleSqlException(ex, insertFactory);
      }
    }

    public void Remove(int DashboardWidgetID)
    {
      IDeleteFactory<int> deleteFactory = new DashboardWidgetDeleteFactory();
      try
      {
        this.Remove(deleteFactory, DashboardWidgetID);
      }
      catch (System.Data.SqlClient.SqlException ex)
      {
        this.HandleSqlException(ex, deleteFactory);
      }
    }

    public void Save(BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget dashboardWidget)
    {
      DashboardWidgetUpdateFactory updateFactory = new DashboardWidgetUpdateFactory();
      try
      {
        Save(updateFactory, dashboardWidget);
      }
      catch (System.Data.SqlClient.SqlException ex)
      {
        this.HandleSqlException(ex, updateFactory);
      }
    }

    /// <summary>
    /// Always throws. For a user-raised error with State ValidationError, the first message is
    /// split on ':'. The first piece is mapped to a property name and the second piece becomes the
    /// message, so 'width:must be positive' gives property Width and message 'must be positive'. A
    /// name the mapper does not know raises its ArgumentException instead.
    /// ConcurrencyViolationError becomes ConcurrencyViolationException. Any other number or state
    /// falls through to RepositoryFailureException.
    /// </summary>
    private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
    {
      if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
      {
        switch (ex.State)
        {
          case SQLServer.ErrorCodes.ValidationError:
            string[] parameters = ex.Errors[0].Message.Split(':');
            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameters[0]), parameters[1], ex);
          case SQLServer.ErrorCodes.ConcurrencyViolationError:
            throw new ConcurrencyViolationException(ex.Message, ex);
        }
      }
      throw new RepositoryFailureException(ex);
    }
}
}
