/*
 * Gives callers read and write access to dashboard widget user rows. Each method pairs a selection
 * or command factory with a row factory and hands them to the inherited Find, FindOne, Add, Remove
 * or Save. Every method catches SqlException and passes it, with the factory that built the
 * failing command, to HandleSqlException, which rethrows it as a validation, concurrency or
 * general repository exception. Factories are created fresh on each call, so calls share no
 * factory state.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class DashboardWidgetUserRepository : Repository<DashboardWidgetUser>
    {
        string databaseName;
		
        public DashboardWidgetUserRepository( string databaseName ) : base( databaseName )
        {
            this.databaseName = databaseName;
        }

        public List<DashboardWidgetUser> GetAllFromDashboardWidgetUser()
        {
            var selectionFactory = new GetAllFromDashboardWidgetUserSelectionFactory();

        try
        {
            // The get-all procedure takes no arguments. A new NullableIdentity is passed only
            // because Find requires a selection argument, and the selection factory never reads
            // it.
            var nullableIdentity = new NullableIdentity();
            return Find(selectionFactory, new GetAllFromDashboardWidgetUserFactory(), nullableIdentity);
        }
        catch( SqlException e )
        {
            // HandleSqlException throws on every path, so control never continues from this catch
            // block.
            HandleSqlException(e, selectionFactory);
        }

        return new List<DashboardWidgetUser>();
        }	
        public DashboardWidgetUser GetDashboardWidgetUserByDashboardWidgetUserID(long DashboardWidgetUserIDField)
        {
            var selectionFactory = new GetDashboardWidgetUserByDashboardWidgetUserIDSelectionFactory();

        try
        {
            return FindOne(selectionFactory, new GetDashboardWidgetUserByDashboardWidgetUserIDFactory(), DashboardWidgetUserIDField);
        }
        catch( SqlException e )
        {
            HandleSqlException(e, selectionFactory);
        }

        return new DashboardWidgetUser();
        }	
        public List<DashboardWidgetUser> GetDashboardWidgetUserByDashboardWidgetUserIDs(List<long> DashboardWidgetUserIDsField)
        {
            var selectionFactory = new GetDashboardWidgetUserByDashboardWidgetUserIDsSelectionFactory();

        try
        {
            return Find(selectionFactory, new GetDashboardWidgetUserByDashboardWidgetUserIDsFactory(), DashboardWidgetUserIDsField);
        }
        catch( SqlException e )
        {
            HandleSqlException(e, selectionFactory);
        }

        return new List<DashboardWidgetUser>();
        }	
        public List<DashboardWidgetUser> GetDashboardWidgetUserSearch(long? dashboardWidgetUserID, int? dashboardID, int? widgetID, int? sequence, int? flags, bool? active, string userName, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetDashboardWidgetUserSearchSelectionFactory();

        try
        {
            // All filters, paging and sort options are packed into one identity object because
            // Find passes a single selection argument to the selection factory.
            var getDashboardWidgetUserSearchIdentity = new GetDashboardWidgetUserSearchIdentity(dashboardWidgetUserID, dashboardID, widgetID, sequence, flags, active, userName, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy);
            return Find(selectionFactory, new GetDashboardWidgetUserSearchFactory(), getDashboardWidgetUserSearchIdentity);
        }
        catch( SqlException e )
        {
            HandleSqlException(e, selectionFactory);
        }

        return new List<DashboardWidgetUser>();
        }
        public void Add( DashboardWidgetUser dashboardWidgetUser )
        {
            var factory = new DashboardWidgetUserInsertFactory();
            try
            {
                // On failure, the same factory instance goes to HandleSqlException, so validation
                // messages are mapped through the insert command's parameter names.
                Add( factory, dashboardWidgetUser );
            }
            catch( SqlException e )
            {
                HandleSqlException( e, factory );
            }
        }				

        public void Remove(long DashboardWidgetUserID)
        {
            var factory = new DashboardWidgetUserDeleteFactory();
            try
            {
                Remove(factory, DashboardWidgetUserID);
            }
            catch( SqlException e )
            {
                HandleSqlException( e, factory );
            }
        }				

        public void Save( DashboardWidgetUser dashboardWidgetUser )
        {
            var factory = new DashboardWidgetUserUpdateFactory();
            try
            {
                Save( factory, dashboardWidgetUser );
            }
            catch( SqlException e )
            {
                HandleSqlException( e, factory );
            }
        }
		
		/// <summary>
		/// Converts a SqlException into a repository exception. Only user-raised errors are
		/// inspected further, and within those the State value selects validation or concurrency
		/// handling. Anything else, including user-raised errors with other states, becomes a
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException( SqlException ex, IDbToBusinessEntityNameMapper mapper )
        {
            if( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
            {
                switch ( ex.State )
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message is expected as parameter name, colon, text. For
                        // example, "sequence:out of range" splits into "sequence", which the
                        // factory maps to "Sequence", and "out of range". Only the first two
                        // pieces are used, so text after a second colon is dropped. Only the first
                        // error in the collection is read.
                        var parts = ex.Errors[0].Message.Split( new[] { ':' } );
                        throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty( parts[0] ), parts[1], ex );
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException( ex.Message, ex );
                }
            }
            // This is reached for any error that is not user-raised, or whose state matches
            // neither case, since the switch has no default.
            throw new RepositoryFailureException( ex );
        }
    }
}
