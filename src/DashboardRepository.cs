/*
 * Gives callers typed dashboard queries and add, remove and save operations, and hands the work to
 * the base class. Each query pairs a factory that builds the stored-procedure command with a
 * factory that turns reader rows into Dashboard objects. Every method catches SqlException and
 * passes it, with the factory that built the command, to HandleSqlException, which converts it
 * into a repository exception. The command factory also acts as the name mapper, so a validation
 * error names the entity property tied to the failing parameter.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class DashboardRepository : Repository<Dashboard>
    {
        #region Member variables

        private string databaseName;

        #endregion

        #region Constructors

        public DashboardRepository(string databaseName) : base(databaseName) { this.databaseName = databaseName; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Repository for a stored proc with no parameters
        /// </summary>
        public List<Dashboard> GetAllFromDashboard()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromDashboardSelectionFactory();
            try
            {
                // Created only to fill the typed argument that Find requires.
                NullableIdentity result = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromDashboardFactory(), result);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Not reached in practice: HandleSqlException throws on every path, but the compiler
            // cannot see that, so a return is still required.
            return new List<Dashboard>();
        }

        /// <summary>
        /// Repository for GetDashboardByDashboardID
        /// </summary>
        public Dashboard GetDashboardByDashboardID(int DashboardIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetDashboardByDashboardIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetDashboardByDashboardIDFactory(), DashboardIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Present for the same compiler reason; a failed lookup surfaces as an exception, not
            // as this empty Dashboard.
            return new Dashboard();
        }

        /// <summary>
        /// Repository for GetDashboardByDashboardIDs
        /// </summary>
        public List<Dashboard> GetDashboardByDashboardIDs(List<int> DashboardIDsField)
        {
            ISelectionFactory<List<int>> selectionFactory = new GetDashboardByDashboardIDsSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetDashboardByDashboardIDsFactory(), DashboardIDsField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Dashboard>();
        }


        public List<Dashboard> GetDashboardSearch(int? dashboardID, string dashboardName, int? flags, bool? active, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetDashboardSearchIdentity> selectionFactory = new GetDashboardSearchSelectionFactory();
            try
            {
                // All filter, paging and sort arguments are bundled into one object so they can
                // pass through the single-argument selection factory.
                GetDashboardSearchIdentity result = new GetDashboardSearchIdentity(dashboardID, dashboardName, flags, active, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetDashboardSearchFactory(), result);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Dashboard>();

        }

        #endregion

        #region Core CRUD Methods

        public void Add(Dashboard dashboard)
        {
            DashboardInsertFactory insertFactory = new DashboardInsertFactory();
            try
            {
                // The factory is held in a local so that the catch block can pass the same object
                // as the name mapper.
                Add(insertFactory, dashboard);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int DashboardID)
        {
            IDeleteFactory<int> deleteFactory = new DashboardDeleteFactory();
            try
            {
                Remove(deleteFactory, DashboardID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(Dashboard dashboard)
        {
            DashboardUpdateFactory updateFactory = new DashboardUpdateFactory();
            try
            {
                Save(updateFactory, dashboard);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }

        }

        #endregion

        #region Data Access Execption Handling Methods

        /// <summary>
        /// Throws on every path, so no caller continues after it. Only user-raised errors are
        /// examined further, by their State; any other number or state becomes a
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is read as parameter:message. For example,
                        // "dashboardName:Name is required" gives the property DashboardName and
                        // the message "Name is required". Text after a second colon is dropped,
                        // and a message without a colon fails before any validation exception is
                        // built.
                        string[] errors = ex.Errors[0].Message.Split(':');
                        // The mapper is the factory that built the failing command, so the name
                        // must be one it knows; otherwise its ArgumentException is thrown instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
