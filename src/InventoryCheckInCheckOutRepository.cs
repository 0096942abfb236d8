/*
 * Public entry point for reading and writing InventoryCheckInCheckOut records. Each public method
 * creates the selection, row, insert, update or delete factory it needs and passes it to the
 * matching base Repository method: Find, FindOne, Add, Remove or Save. On SqlException it hands
 * the same factory to HandleSqlException, which uses it to map the parameter name in an error to
 * an entity property. The repository keeps no state of its own beyond what the base class holds
 * from the database name.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  public sealed class InventoryCheckInCheckOutRepository : Repository<InventoryCheckInCheckOut>
  {
      #region Constructors
      public InventoryCheckInCheckOutRepository(string databaseName)
        : base(databaseName)
      {
      }


      #endregion

      #region Public Methods
      public List<InventoryCheckInCheckOut> GetAllFromInventoryCheckInCheckOut()
      {
         // The selection factory is created before the try so the catch block can pass it to
         // HandleSqlException.
         ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromInventoryCheckInCheckOutSelectionFactory();
         try
         {
            // This NullableIdentity carries no criteria; it only fills the
            // ISelectionFactory<NullableIdentity> signature.
            NullableIdentity nullableIdentity = new NullableIdentity();
            return Find(selectionFactory, new GetAllFromInventoryCheckInCheckOutFactory(), nullableIdentity);
         }
         catch (SqlException e)
         {
            HandleSqlException(e, selectionFactory);
         }
         return new List<InventoryCheckInCheckOut>();
      }

      public InventoryCheckInCheckOut GetInventoryCheckInCheckOutByInventoryCheckInCheckOutID(System.Int64 InventoryCheckInCheckOutIDField)
      {
         ISelectionFactory<System.Int64> selectionFactory = new GetInventoryCheckInCheckOutByInventoryCheckInCheckOutIDSelectionFactory();
         try
         {
            return FindOne(selectionFactory, new GetInventoryCheckInCheckOutByInventoryCheckInCheckOutIDFactory() , InventoryCheckInCheckOutIDField);
         }
         catch (SqlException e)
         {
            HandleSqlException(e, selectionFactory);
         }
         return new InventoryCheckInCheckOut();
      }

      public List<InventoryCheckInCheckOut> GetInventoryCheckInCheckOutSearch(System.Nullable<System.Int64> inventoryCheckInCheckOutID
      , System.Nullable<System.Int32> inventoryID
      , System.Nullable<System.Int32> itemID
      , System.Nullable<decimal> quantity
      , System.Nullable<System.Int32> unitID
      , string actionType
      , System.Nullable<System.DateTime> actionOn
      , string actionBy
      , System.Nullable<System.Int32> flags
      , string belongsTo
      , string recordID      , System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy)
      {
         ISelectionFactory<GetInventoryCheckInCheckOutSearchIdentity> selectionFactory = new GetInventoryCheckInCheckOutSearchSelectionFactory();
         try
         {
           // Criteria and paging values are bundled in constructor order into one identity object,
           // with nulls passed through unchanged.
           GetInventoryCheckInCheckOutSearchIdentity getInventoryCheckInCheckOutSearchIdentity = new GetInventoryCheckInCheckOutSearchIdentity(inventoryCheckInCheckOutID, inventoryID, itemID, quantity, unitID, actionType, actionOn, actionBy, flags, belongsTo, recordID, currentPage, pageSize, sortBy);
           return Find(selectionFactory, new GetInventoryCheckInCheckOutSearchFactory(), getInventoryCheckInCheckOutSearchIdentity);
         }
         catch (SqlException e)
         {
            HandleSqlException(e, selectionFactory);
         }
         return new List<InventoryCheckInCheckOut>(); 
      }
      public void Add(InventoryCheckInCheckOut inventoryCheckInCheckOut)
      {
         // The concrete type implements both the insert-factory and name-mapper interfaces, so one
         // instance serves the insert and the error mapping.
         InventoryCheckInCheckOutInsertFactory insertFactory = new InventoryCheckInCheckOutInsertFactory();
         try
         {
            Add( insertFactory, inventoryCheckInCheckOut);
         }
         catch (SqlException e)
         {
            HandleSqlException(e, insertFactory);
         }
      }
      public void Remove(System.Int64 InventoryCheckInCheckOutID)
      {
         IDeleteFactory<System.Int64> deleteFactory = new InventoryCheckInCheckOutDeleteFactory();
         try
         {
            Remove(deleteFactory, InventoryCheckInCheckOutID);
         }
         catch (SqlException e)
         {
            HandleSqlException(e, deleteFactory);
         }
      }
      public void Save(InventoryCheckInCheckOut inventoryCheckInCheckOut)
      {
         InventoryCheckInCheckOutUpdateFactory updateFactory = new InventoryCheckInCheckOutUpdateFactory();
         try
         {
            Save(updateFactory, inventoryCheckInCheckOut);
         }
         catch (SqlException e)
         {
            HandleSqlException(e, updateFactory);
         }
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Throws on every path. A user-raised SQL error in the validation state becomes
      /// RepositoryValidationException, and one in the concurrency state becomes
      /// ConcurrencyViolationException. Any other error, including a user-raised one in another
      /// state, becomes RepositoryFailureException.
      /// </summary>
      private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
      {
         if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
         {
            switch (ex.State)
            {
               case SQLServer.ErrorCodes.ValidationError:
                  // The first error's message is read as "parameter:message". Example:
                  // "quantity:Must be positive" splits into "quantity" and "Must be positive", and
                  // the insert or update mapper turns "quantity" into "Quantity". Text after a
                  // second colon is dropped, a message with no colon leaves no second element to
                  // index, and a name the mapper does not know raises ArgumentException instead.
                  string[] strArray = ex.Errors[0].Message.Split(':');
                  throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strArray[0]), strArray[1], ex);
               case SQLServer.ErrorCodes.ConcurrencyViolationError:
                  throw new ConcurrencyViolationException(ex.Message, ex);
            }
         }
         throw new RepositoryFailureException(ex);
      }
      #endregion
   }
}
