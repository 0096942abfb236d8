/*
 * Gives callers insert, update, delete and four read operations on DashboardAccess rows. Each
 * operation creates the matching command factory, hands it to a base Repository method, and routes
 * any SqlException through one shared handler. The factory does double duty: besides building the
 * command, it is the name mapper the handler uses, which is why each method keeps it in a local
 * declared before the try block. The handler turns database errors into repository exceptions, so
 * callers see a validation, concurrency or general failure rather than a raw SQL error.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion //using directives

namespace BraveNor.LIMS.DAL.DataAccess
{
   public sealed class DashboardAccessRepository : Repository<DashboardAccess>
   {
      //---Fields
      private string databaseName;

      //---Constructors
      public DashboardAccessRepository(string databaseName) : base (databaseName)
      {
         this.databaseName = databaseName;
      }


      #region Standard Methods

      #region Insert Methods

      /// <summary>
      /// Inserts the entity; the insert factory passed on both builds the InsertDashboardAccess
      /// command and holds SetNewID for reading back the generated key.
      /// </summary>
      public void Add(DashboardAccess dashboardAccess)
      {
         DashboardAccessInsertFactory insertFactory = new DashboardAccessInsertFactory();
         try
         {
            this.Add(insertFactory, dashboardAccess);
         }
         catch (SqlException sqlEx)
         {
            HandleSqlException(sqlEx, insertFactory);
         }
      }

      #endregion //Insert Methods

      #region Update Methods

      public void Save(DashboardAccess dashboardAccess)
      {
         DashboardAccessUpdateFactory updateFactory = new DashboardAccessUpdateFactory();
         try
         {
            this.Save(updateFactory, dashboardAccess);
         }
         catch (SqlException sqlEx)
         {
            HandleSqlException(sqlEx, updateFactory);
         }
      }

      #endregion //Update Methods

      #region Delete Methods

      /// <summary>
      /// Deletes by key only; no entity is needed, because the delete factory takes the int
      /// directly.
      /// </summary>
      public void Remove(int DashboardAccessID)
      {
         IDeleteFactory<int> deleteFactory = new DashboardAccessDeleteFactory();
         try
         {
            this.Remove<int>(deleteFactory, DashboardAccessID);
         }
         catch (SqlException sqlEx)
         {
            HandleSqlException(sqlEx, deleteFactory);
         }
      }

      #endregion //Delete Methods

      #endregion //Standard Methods

      #region Custom Methods

      #region Select Methods
      public List<DashboardAccess> GetAllFromDashboardAccess()
      {
         // The select-all factory does not read its argument, and an empty NullableIdentity
         // satisfies the generic Find signature.
         NullableIdentity nullableIdentity = new NullableIdentity();
         ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromDashboardAccessSelectionFactory();
         try
         {
            return Find<NullableIdentity>(selectionFactory, new GetAllFromDashboardAccessFactory(), nullableIdentity);
         }
         catch (SqlException sqlEx)
         {
            HandleSqlException(sqlEx, selectionFactory);
         }
         return new List<DashboardAccess>();
      }
      public DashboardAccess GetDashboardAccessByDashboardAccessID(int DashboardAccessIDField)
      {
         ISelectionFactory<int> selectionFactory = new GetDashboardAccessByDashboardAccessIDSelectionFactory();
         try
         {
            // FindOne builds the command from the key and turns the result into one entity with
            // the by-key domain factory.
            return FindOne<int>(selectionFactory, new GetDashboardAccessByDashboardAccessIDFactory(), DashboardAccessIDField);
         }
         catch (SqlException sqlEx)
         {
            HandleSqlException(sqlEx, selectionFactory);
         }
         return new DashboardAccess();
      }
      public List<DashboardAccess> GetDashboardAccessByDashboardAccessIDs(List<int> DashboardAccessIDsField)
      {
         ISelectionFactory<List<int>> selectionFactory = new GetDashboardAccessByDashboardAccessIDsSelectionFactory();
         try
         {
            // The selection factory sends the list as one comma-separated string, so every key
            // travels in a single parameter.
            return Find<List<int>>(selectionFactory, new GetDashboardAccessByDashboardAccessIDsFactory(), DashboardAccessIDsField);
         }
         catch (SqlException sqlEx)
         {
            HandleSqlException(sqlEx, selectionFactory);
         }
         return new List<DashboardAccess>();
      }
      public List<DashboardAccess> GetDashboardAccessSearch(int? dashboardAccessID, int? dashboardID, string belongsTo, string belongsToColumn, string belongsToID, string belongsToKey, string belongsToKeyColumn, string belongsToKeyID, int? priority, bool? active, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
      {
         ISelectionFactory<GetDashboardAccessSearchIdentity> selectionFactory = new GetDashboardAccessSearchSelectionFactory();
         try
         {
            // All seventeen arguments, including the paging values currentPage and pageSize and
            // the sortBy text, are packed into one identity object, because the selection factory
            // takes a single argument.
            GetDashboardAccessSearchIdentity dashboardAccessSearchIdentity = new GetDashboardAccessSearchIdentity(dashboardAccessID, dashboardID, belongsTo, belongsToColumn, belongsToID, belongsToKey, belongsToKeyColumn, belongsToKeyID, priority, active, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy);
            return Find<GetDashboardAccessSearchIdentity>(selectionFactory, new GetDashboardAccessSearchFactory(), dashboardAccessSearchIdentity);
         }
         catch (SqlException sqlEx)
         {
            HandleSqlException(sqlEx, selectionFactory);
         }
         return new List<DashboardAccess>();
      }

      #endregion //Select Methods
      #endregion //Custom Methods

      #region ErrorHandling

      /// <summary>
      /// Every path through this method ends in a throw. Only user-raised errors are inspected
      /// further; any other error number, or a user-raised error whose state matches neither case,
      /// falls through to RepositoryFailureException.
      /// </summary>
      private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
      {
         if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
         {
            switch (ex.State)
            {
               case SQLServer.ErrorCodes.ValidationError:
                  //Validation error. Intercept the error, determine
                  //the column whereon the error occurred and throw a
                  //RepositoryValidationException
                  string[] messageWithParameter = ex.Errors[0].Message.Split(new char[] { ':' });
                  // The first error's message is read as parameter:text. For example,
                  // priority:must be positive splits into priority, which the mapper turns into
                  // Priority, and must be positive, which becomes the exception message. A
                  // parameter name the mapper does not know raises ArgumentException from the
                  // mapper instead.
                  throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageWithParameter[0]), messageWithParameter[1], ex);
               // A concurrency violation keeps the SQL message and wraps the original exception.
               case SQLServer.ErrorCodes.ConcurrencyViolationError:
                  //Concurrency violation
                  throw new ConcurrencyViolationException(ex.Message, ex);
            }
         }
         //Unknown error, we can't do anything about this. Throw a
         //RepositoryFailureException to indicate something is
         //wrong with the database, connection or whatever.
         throw new RepositoryFailureException(ex);
      }

      #endregion
   }
}
