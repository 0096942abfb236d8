/*
 * Moves Inventory data between SQL Server stored procedures and the Inventory entity for the
 * repository at the end of the file. Each repository method creates a fresh factory and hands it,
 * with an identity value or entity, to an inherited Find, FindOne, Add, Remove or Save call. The
 * select, insert, update and delete factories build a stored-procedure DbCommand whose parameters
 * come from that value or entity, and GetInventorySearchFactory turns each search result row into
 * an Inventory. Every factory also maps stored-procedure parameter names to entity property names,
 * which HandleSqlException uses to turn a SqlException into a repository exception.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;

    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
	#endregion

    #region GetInventorySearchFactory

    /// <summary>
    /// Builds one Inventory from the current row of a GetInventorySearch result. The result set
    /// must expose every column named below, because each column is looked up by name.
    /// </summary>
    internal class GetInventorySearchFactory : IDomainObjectFactory<Inventory>
    {

        #region IDomainObjectFactory<Inventory> Members

        /// <summary>
        /// Reads the row the reader is already positioned on and does not advance it. GetOrdinal
        /// throws IndexOutOfRangeException when a column is absent, so a missing column fails the
        /// whole row rather than being skipped.
        /// </summary>
        public Inventory Construct(IDataReader reader)
        {
            // Any property whose column is DBNull is never assigned, so it keeps whatever value a
            // new Inventory starts with.
            var instance = new Inventory();

            // RCount is read the same way as the entity columns. In a paged search it comes back
            // on every row, not as a separate result.
            int rCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountIndex))
            {
                instance.RCount = reader.GetInt32(rCountIndex);
            }

            // Each block below follows the same pattern: resolve the ordinal once, skip the
            // assignment on DBNull, then read with a typed getter. The typed getter throws
            // InvalidCastException if the column's SQL type does not match, for example an int
            // column read with GetDecimal.
            int inventoryIDIndex = reader.GetOrdinal("InventoryID");
            if (!reader.IsDBNull(inventoryIDIndex))
            {
                instance.InventoryID = reader.GetInt32(inventoryIDIndex);
            }

            int descriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionIndex))
            {
                instance.Description = reader.GetString(descriptionIndex);
            }

            // CreatedOn and LastUpdatedOn arrive as SQL datetime values and are copied without any
            // time-zone conversion.
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                instance.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                instance.CreatedBy = reader.GetString(createdByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                instance.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                instance.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                instance.LocationID = reader.GetInt32(locationIDIndex);
            }

            // DivisionID is read with GetInt16, so the column must be a 16-bit integer (smallint).
            // The same width is used for the divisionID parameter in the search, insert and update
            // commands.
            int divisionIDIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDIndex))
            {
                instance.DivisionID = reader.GetInt16(divisionIDIndex);
            }

            int itemIDIndex = reader.GetOrdinal("ItemID");
            if (!reader.IsDBNull(itemIDIndex))
            {
                instance.ItemID = reader.GetInt32(itemIDIndex);
            }

            int storageLocationIndex = reader.GetOrdinal("StorageLocation");
            if (!reader.IsDBNull(storageLocationIndex))
            {
                instance.StorageLocation = reader.GetString(storageLocationIndex);
            }

            int storageItemIDIndex = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(storageItemIDIndex))
            {
                instance.StorageItemID = reader.GetInt32(storageItemIDIndex);
            }

            int unitIDIndex = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDIndex))
            {
                instance.UnitID = reader.GetInt32(unitIDIndex);
            }

            // Quantity and AverageCost use GetDecimal, so fractional amounts such as 2.5 keep
            // their scale.
            int quantityIndex = reader.GetOrdinal("Quantity");
            if (!reader.IsDBNull(quantityIndex))
            {
                instance.Quantity = reader.GetDecimal(quantityIndex);
            }

            int statusIndex = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(statusIndex))
            {
                instance.Status = reader.GetString(statusIndex);
            }

            int averageCostIndex = reader.GetOrdinal("AverageCost");
            if (!reader.IsDBNull(averageCostIndex))
            {
                instance.AverageCost = reader.GetDecimal(averageCostIndex);
            }

            int partNumberIndex = reader.GetOrdinal("PartNumber");
            if (!reader.IsDBNull(partNumberIndex))
            {
                instance.PartNumber = reader.GetString(partNumberIndex);
            }

            int lotNumberIndex = reader.GetOrdinal("LotNumber");
            if (!reader.IsDBNull(lotNumberIndex))
            {
                instance.LotNumber = reader.GetString(lotNumberIndex);
            }

            int serialNumberIndex = reader.GetOrdinal("SerialNumber");
            if (!reader.IsDBNull(serialNumberIndex))
            {
                instance.SerialNumber = reader.GetString(serialNumberIndex);
            }

            int expirationDateIndex = reader.GetOrdinal("ExpirationDate");
            if (!reader.IsDBNull(expirationDateIndex))
            {
                instance.ExpirationDate = reader.GetDateTime(expirationDateIndex);
            }

            // Active is read with GetBoolean and therefore expects a bit column.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            {
                instance.Active = reader.GetBoolean(activeIndex);
            }

            // Flags is read as a plain 32-bit integer, and no bits are interpreted here.
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                instance.Flags = reader.GetInt32(flagsIndex);
            }

		    // The reader is not closed or advanced here; the caller that iterates rows owns it.
		    return instance;
        }

        #endregion

    }

    #endregion

    #region GetInventorySearchIdentity

    /// <summary>
    /// Holds the search criteria for GetInventorySearch as one object, so it can serve as the
    /// single identity argument of the selection factory. Nullable and string members left null go
    /// to the stored procedure as null parameter values.
    /// </summary>
    internal class GetInventorySearchIdentity {

        /// <summary>
        /// Copies every argument straight into the matching property, without validation or
        /// defaulting. Paging and sorting values are stored alongside the filter values.
        /// </summary>
        public GetInventorySearchIdentity(System.String description, System.Nullable<System.Int32> locationID, System.Nullable<System.Int16> divisionID, System.Nullable<System.Int32> itemID, System.String storageLocation, System.Nullable<System.Int32> storageItemID, System.Nullable<System.Int32> unitID, System.Nullable<System.Decimal> quantity, System.String status, System.Nullable<System.Decimal> averageCost, System.String partNumber, System.String lotNumber, System.String serialNumber, System.Nullable<System.DateTime> expirationDate, System.Nullable<System.Boolean> active, System.Nullable<System.Int32> flags, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)
        {
            this.Description = description;
            this.LocationID = locationID;
            this.DivisionID = divisionID;
            this.ItemID = itemID;
            this.StorageLocation = storageLocation;
            this.StorageItemID = storageItemID;
            this.UnitID = unitID;
            this.Quantity = quantity;
            this.Status = status;
            this.AverageCost = averageCost;
            this.PartNumber = partNumber;
            this.LotNumber = lotNumber;
            this.SerialNumber = serialNumber;
            this.ExpirationDate = expirationDate;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        
        public System.String Description {get; set;}
        public System.Nullable<System.Int32> LocationID {get; set;}
        public System.Nullable<System.Int16> DivisionID {get; set;}
        public System.Nullable<System.Int32> ItemID {get; set;}
        public System.String StorageLocation {get; set;}
        public System.Nullable<System.Int32> StorageItemID {get; set;}
        public System.Nullable<System.Int32> UnitID {get; set;}
        public System.Nullable<System.Decimal> Quantity {get; set;}
        public System.String Status {get; set;}
        public System.Nullable<System.Decimal> AverageCost {get; set;}
        public System.String PartNumber {get; set;}
        public System.String LotNumber {get; set;}
        public System.String SerialNumber {get; set;}
        public System.Nullable<System.DateTime> ExpirationDate {get; set;}
        public System.Nullable<System.Boolean> Active {get; set;}
        public System.Nullable<System.Int32> Flags {get; set;}
        /// <summary>
        /// CurrentPage, PageSize and SortBy are not Inventory fields. They are only sent as
        /// stored-procedure parameters, and their meaning is decided by the procedure.
        /// </summary>
        public System.Nullable<System.Int32> CurrentPage {get; set;}
        public System.Nullable<System.Int32> PageSize {get; set;}
        public System.String SortBy {get; set;}
        
    }

    #endregion

    #region GetInventorySearchSelectionFactory

    /// <summary>
    /// Turns a GetInventorySearchIdentity into the GetInventorySearch stored-procedure call. It
    /// also translates that procedure's parameter names back to identity property names for
    /// validation errors.
    /// </summary>
    internal sealed class GetInventorySearchSelectionFactory : ISelectionFactory<GetInventorySearchIdentity> , IDbToBusinessEntityNameMapper
    {

        #region Constructors

        public GetInventorySearchSelectionFactory()
        {
        }
        #endregion

        #region ISelectionFactory<GetInventorySearchIdentity> Members

        /// <summary>
        /// Adds one input parameter per identity property, in the order listed. The names must
        /// match the stored procedure's parameter names, because Enterprise Library binds them by
        /// name.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInventorySearchIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetInventorySearch");
		    // Unlike the insert and update factories, this one passes nullable values directly,
		    // with no separate value-less branch for null criteria.
		    db.AddInParameter(command, "description", DbType.String, domainObject.Description);
		    db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
		    // DbType.Int16 matches the short type of DivisionID. A wider type here would disagree
		    // with the Int16 column read back in GetInventorySearchFactory.
		    db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
		    db.AddInParameter(command, "itemID", DbType.Int32, domainObject.ItemID);
		    db.AddInParameter(command, "storageLocation", DbType.String, domainObject.StorageLocation);
		    db.AddInParameter(command, "storageItemID", DbType.Int32, domainObject.StorageItemID);
		    db.AddInParameter(command, "unitID", DbType.Int32, domainObject.UnitID);
		    db.AddInParameter(command, "quantity", DbType.Decimal, domainObject.Quantity);
		    db.AddInParameter(command, "status", DbType.String, domainObject.Status);
		    db.AddInParameter(command, "averageCost", DbType.Decimal, domainObject.AverageCost);
		    db.AddInParameter(command, "partNumber", DbType.String, domainObject.PartNumber);
		    db.AddInParameter(command, "lotNumber", DbType.String, domainObject.LotNumber);
		    db.AddInParameter(command, "serialNumber", DbType.String, domainObject.SerialNumber);
		    db.AddInParameter(command, "expirationDate", DbType.DateTime, domainObject.ExpirationDate);
		    db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
		    db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
		    // The paging and sort parameters are appended after the filters. Their values are
		    // whatever the caller supplied, including null.
		    db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
		    db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
		    db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
		}
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Used by HandleSqlException to turn the parameter name at the start of a validation
        /// message into a property name. The string switch is case-sensitive, so "Quantity" would
        /// not match the "quantity" case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "description":
                    return "Description";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
                case "itemID":
                    return "ItemID";
                case "storageLocation":
                    return "StorageLocation";
                case "storageItemID":
                    return "StorageItemID";
                case "unitID":
                    return "UnitID";
                case "quantity":
                    return "Quantity";
                case "status":
                    return "Status";
                case "averageCost":
                    return "AverageCost";
                case "partNumber":
                    return "PartNumber";
                case "lotNumber":
                    return "LotNumber";
                case "serialNumber":
                    return "SerialNumber";
                case "expirationDate":
                    return "ExpirationDate";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                // The paging and sort names map to GetInventorySearchIdentity properties, because
                // this mapper covers every parameter the search command sends.
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Any name not listed raises ArgumentException with that name as ParamName. Inside
                // HandleSqlException this exception escapes in place of the repository exception.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    #endregion

    #region InventoryDeleteFactory

    /// <summary>
    /// Builds the DeleteInventory call from a bare integer key, and maps that call's single
    /// parameter name for error reporting.
    /// </summary>
    internal sealed class InventoryDeleteFactory : IDeleteFactory<System.Int32> , IDbToBusinessEntityNameMapper
    {

        #region Constructors

        public InventoryDeleteFactory()
        {
        }
        #endregion

        #region IDeleteFactory<Int32> Members

        /// <summary>
        /// The key is bound without checks, so zero or a negative key is sent as is and the stored
        /// procedure decides the outcome.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, System.Int32 InventoryID)
        {
            var command = db.GetStoredProcCommand("DeleteInventory");
            // This parameter is spelled "InventoryID" with a capital I, unlike the lower-case
            // "inventoryID" used by the insert and update commands. The mapper below matches this
            // exact spelling.
            db.AddInParameter(command, "InventoryID", DbType.Int32, InventoryID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Recognises only the one parameter this command sends. Any other token from a validation
        /// message ends in ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "InventoryID":
                    return "InventoryID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

    }

    #endregion

    #region InventoryInsertFactory

    /// <summary>
    /// Builds the InsertInventory call from an Inventory entity and declares an output parameter
    /// for the new key. SetNewID then copies a parameter value back onto the entity.
    /// </summary>
    internal sealed class InventoryInsertFactory : IDbToBusinessEntityNameMapper , IInsertFactory<Inventory>
    {

        #region Constructors

        public InventoryInsertFactory()
        {
        }
        #endregion

        #region IInsertFactory<Inventory> Members

        /// <summary>
        /// Sends every persisted Inventory column except the key. The key is produced by the
        /// procedure and returned through the output parameter added at the end.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Inventory inventory)
        {
            var command = db.GetStoredProcCommand("InsertInventory");
            // Each nullable field uses one of two overloads. When the property is null, the
            // value-less overload declares the parameter without giving it a value from the
            // entity; otherwise the value overload binds the property's value.
            if (inventory.Description == null) {
                db.AddInParameter(command, "description", DbType.String);
            } else {
		        db.AddInParameter(command, "description", DbType.String, inventory.Description);
            }
            if (inventory.CreatedOn == null) {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            } else {
		        db.AddInParameter(command, "createdOn", DbType.DateTime, inventory.CreatedOn);
            }
            if (inventory.CreatedBy == null) {
                db.AddInParameter(command, "createdBy", DbType.String);
            } else {
		        db.AddInParameter(command, "createdBy", DbType.String, inventory.CreatedBy);
            }
            if (inventory.LastUpdatedOn == null) {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            } else {
		        db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, inventory.LastUpdatedOn);
            }
            if (inventory.LastUpdatedBy == null) {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            } else {
		        db.AddInParameter(command, "lastUpdatedBy", DbType.String, inventory.LastUpdatedBy);
            }
            if (inventory.LocationID == null) {
                db.AddInParameter(command, "locationID", DbType.Int32);
            } else {
		        db.AddInParameter(command, "locationID", DbType.Int32, inventory.LocationID);
            }
            if (inventory.DivisionID == null) {
                db.AddInParameter(command, "divisionID", DbType.Int16);
            } else {
		        db.AddInParameter(command, "divisionID", DbType.Int16, inventory.DivisionID);
            }
            if (inventory.ItemID == null) {
                db.AddInParameter(command, "itemID", DbType.Int32);
            } else {
		        db.AddInParameter(command, "itemID", DbType.Int32, inventory.ItemID);
            }
            if (inventory.StorageLocation == null) {
                db.AddInParameter(command, "storageLocation", DbType.String);
            } else {
		        db.AddInParameter(command, "storageLocation", DbType.String, inventory.StorageLocation);
            }
            if (inventory.StorageItemID == null) {
                db.AddInParameter(command, "storageItemID", DbType.Int32);
            } else {
		        db.AddInParameter(command, "storageItemID", DbType.Int32, inventory.StorageItemID);
            }
            if (inventory.UnitID == null) {
                db.AddInParameter(command, "unitID", DbType.Int32);
            } else {
		        db.AddInParameter(command, "unitID", DbType.Int32, inventory.UnitID);
            }
            if (inventory.Quantity == null) {
                db.AddInParameter(command, "quantity", DbType.Decimal);
            } else {
		        db.AddInParameter(command, "quantity", DbType.Decimal, inventory.Quantity);
            }
            if (inventory.Status == null) {
                db.AddInParameter(command, "status", DbType.String);
            } else {
		        db.AddInParameter(command, "status", DbType.String, inventory.Status);
            }
            if (inventory.AverageCost == null) {
                db.AddInParameter(command, "averageCost", DbType.Decimal);
            } else {
		        db.AddInParameter(command, "averageCost", DbType.Decimal, inventory.AverageCost);
            }
            if (inventory.PartNumber == null) {
                db.AddInParameter(command, "partNumber", DbType.String);
            } else {
		        db.AddInParameter(command, "partNumber", DbType.String, inventory.PartNumber);
            }
            if (inventory.LotNumber == null) {
                db.AddInParameter(command, "lotNumber", DbType.String);
            } else {
		        db.AddInParameter(command, "lotNumber", DbType.String, inventory.LotNumber);
            }
            if (inventory.SerialNumber == null) {
                db.AddInParameter(command, "serialNumber", DbType.String);
            } else {
		        db.AddInParameter(command, "serialNumber", DbType.String, inventory.SerialNumber);
            }
            if (inventory.ExpirationDate == null) {
                db.AddInParameter(command, "expirationDate", DbType.DateTime);
            } else {
		        db.AddInParameter(command, "expirationDate", DbType.DateTime, inventory.ExpirationDate);
            }
            // Active is bound directly, without the null check used for the other columns.
            db.AddInParameter(command, "active", DbType.Boolean, inventory.Active);
            if (inventory.Flags == null) {
                db.AddInParameter(command, "flags", DbType.Int32);
            } else {
		        db.AddInParameter(command, "flags", DbType.Int32, inventory.Flags);
            }
            // The output parameter is Int32 with a size of 4 bytes, the width of an int. Its value
            // can only be read after the command has run.
            db.AddOutParameter(command, "inventoryID", DbType.Int32, 4);
            return command;

        }

        /// <summary>
        /// Must run after the insert command has executed, because it reads an output parameter
        /// value from that same command object. It mutates the passed entity in place rather than
        /// returning the key.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Inventory inventory)
        {
		    // The value is unboxed with a direct cast to Int32, so it must already be a boxed int.
		    // A DBNull or other type would throw InvalidCastException.
		    var insertedId = (System.Int32)db.GetParameterValue(command, "InventoryID");
			inventory.InventoryID = insertedId;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers the output key name plus every input name sent by ConstructInsertCommand.
        /// Validation errors that name any of them resolve to an entity property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The key's lower-case spelling here matches the output parameter declared in
                // ConstructInsertCommand.
                case "inventoryID":
                    return "InventoryID";
                case "description":
                    return "Description";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
                case "itemID":
                    return "ItemID";
                case "storageLocation":
                    return "StorageLocation";
                case "storageItemID":
                    return "StorageItemID";
                case "unitID":
                    return "UnitID";
                case "quantity":
                    return "Quantity";
                case "status":
                    return "Status";
                case "averageCost":
                    return "AverageCost";
                case "partNumber":
                    return "PartNumber";
                case "lotNumber":
                    return "LotNumber";
                case "serialNumber":
                    return "SerialNumber";
                case "expirationDate":
                    return "ExpirationDate";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

    }

    #endregion

    /// <summary>
    /// Public entry point for Inventory persistence. Each method creates its factory before the try
    /// block so the catch can reuse the same instance as the name mapper for HandleSqlException.
    /// </summary>
    public sealed class InventoryRepository : Repository<Inventory>
    {

        #region Constructors
        /// <summary>
        /// The database name is passed unchanged to the base Repository, which resolves the
        /// connection.
        /// </summary>
        public InventoryRepository(string databaseName) : base(databaseName)
        {
        }
        #endregion
      
        /// <summary>
        /// Sends an empty NullableIdentity because this selection takes no criteria.
        /// </summary>
        public List<Inventory> GetAllFromInventory()
        {
            // Declared outside the try so the catch block can pass the same factory to
            // HandleSqlException as its parameter-name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromInventorySelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromInventoryFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so a SqlException from Find surfaces as
                // a repository exception rather than as a SqlException.
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<Inventory>();
        }
        
        /// <summary>
        /// Looks up one row by its integer key with FindOne, using the key itself as the identity.
        /// </summary>
        public Inventory GetInventoryByInventoryID(int InventoryIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetInventoryByInventoryIDSelectionFactory();
            try
            {
                // The key is passed unchanged as the identity, so zero or a negative key still
                // goes to the stored procedure.
                return FindOne<int>(selectionFactory, new GetInventoryByInventoryIDFactory(), InventoryIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            
            return new Inventory();
        }
        
        /// <summary>
        /// Search with optional filters plus paging and sorting; any argument may be null. Rows are
        /// built by GetInventorySearchFactory, so each returned Inventory also carries the RCount
        /// column.
        /// </summary>
        public List<Inventory> GetInventorySearch(
                System.String description , 
                System.Nullable<System.Int32> locationID , 
                System.Nullable<System.Int16> divisionID , 
                System.Nullable<System.Int32> itemID , 
                System.String storageLocation , 
                System.Nullable<System.Int32> storageItemID , 
                System.Nullable<System.Int32> unitID , 
                System.Nullable<System.Decimal> quantity , 
                System.String status , 
                System.Nullable<System.Decimal> averageCost , 
                System.String partNumber , 
                System.String lotNumber , 
                System.String serialNumber , 
                System.Nullable<System.DateTime> expirationDate , 
                System.Nullable<System.Boolean> active , 
                System.Nullable<System.Int32> flags , 
                System.Nullable<System.Int32> currentPage , 
                System.Nullable<System.Int32> pageSize , 
                System.String sortBy)
        {
            // Created before the try so a validation error from the search can be mapped to
            // identity property names, including CurrentPage, PageSize and SortBy.
            ISelectionFactory<GetInventorySearchIdentity> selectionFactory = new GetInventorySearchSelectionFactory();
            try
            {
                // All nineteen arguments are bundled in constructor order. Swapping two same-typed
                // arguments, such as partNumber and lotNumber, would still compile but send values
                // to the wrong stored-procedure parameters.
                var getInventorySearchIdentity = new GetInventorySearchIdentity(
                        description,
                        locationID,
                        divisionID,
                        itemID,
                        storageLocation,
                        storageItemID,
                        unitID,
                        quantity,
                        status,
                        averageCost,
                        partNumber,
                        lotNumber,
                        serialNumber,
                        expirationDate,
                        active,
                        flags,
                        currentPage,
                        pageSize,
                        sortBy);
                // The selection factory builds the command from the identity, and
                // GetInventorySearchFactory is the factory that turns the result rows into
                // Inventory objects.
                return Find<GetInventorySearchIdentity>(selectionFactory, new GetInventorySearchFactory(), getInventorySearchIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<Inventory>();
        }
        
        /// <summary>
        /// Inserts the entity through the inherited Add. Database errors are converted by
        /// HandleSqlException using the insert factory's name map, which covers the insert's input
        /// parameters and the inventoryID output.
        /// </summary>
        public void Add(Inventory inventory)
        {
            var inventoryInsertFactory = new InventoryInsertFactory();
            try
            {
                // Calls the inherited generic Add overload with the factory, not this method
                // recursively, because the argument lists differ.
                Add(inventoryInsertFactory, inventory);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, inventoryInsertFactory);
            }
        }
        
        /// <summary>
        /// Deletes by key. Because the delete factory only knows "InventoryID", a validation
        /// message naming any other parameter ends in ArgumentException.
        /// </summary>
        public void Remove(int InventoryID)
        {
            IDeleteFactory<int> deleteFactory = new InventoryDeleteFactory();
            try
            {
                // Calls the inherited generic Remove with the delete factory and the raw key.
                Remove<int>(deleteFactory, InventoryID);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, deleteFactory);
            }
        }
        
        /// <summary>
        /// Updates an existing row. The entity's InventoryID selects the row, and every other
        /// column is overwritten with the entity's current values.
        /// </summary>
        public void Save(Inventory inventory)
        {
            var inventoryUpdateFactory = new InventoryUpdateFactory();
            try
            {
                // Calls the inherited generic Save overload with the update factory; this is not a
                // recursive call.
                Save(inventoryUpdateFactory, inventory);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, inventoryUpdateFactory);
            }
        }
        
        /// <summary>
        /// Passes an XML string as the whole identity and returns the resulting Inventory list. The
        /// string's format is defined by the stored procedure, not here.
        /// </summary>
        public List<Inventory> ProcessManyInventoryXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyInventoryXMLSelectionFactory();
            try
            {
                // The raw string is passed through as the identity with no parsing or validation.
                return Find<string>(selectionFactory, new ProcessManyInventoryXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            
            return new List<Inventory>();
        }
        
        /// <summary>
        /// Converts a SqlException into a repository exception and throws on every path. Only
        /// user-raised errors with a validation or concurrency state get a specific exception;
        /// every other error becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors whose Number equals the user-raised error code are inspected further.
            // Other SQL errors go straight to the generic failure below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error's State value tells a validation failure apart from a concurrency
                // conflict. Any other state drops out of the switch to the generic failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is expected as "parameter:text" and split on
                        // every colon. For "quantity:Must be positive", the tokens are "quantity"
                        // and "Must be positive".
                        var messageTokens = ex.Errors[0].Message.Split(new char[] { ':' });
                        // Continuing the example with the insert factory, "quantity" maps to
                        // "Quantity", giving RepositoryValidationException("Quantity", "Must be
                        // positive", ex). Text after a second colon is dropped, and an unknown
                        // parameter name makes the mapper throw ArgumentException instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageTokens[0]), messageTokens[1], ex);
                    // A concurrency conflict keeps the full SQL message and wraps the original
                    // exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for non-user errors and for user errors with an unrecognised state; the
            // original exception is kept as context.
            throw new RepositoryFailureException(ex);
        }
    }

    #region InventoryUpdateFactory

    /// <summary>
    /// Builds the UpdateInventory call from an entity. It mirrors the insert factory, except that
    /// the key is an input parameter and there is no output parameter or SetNewID step.
    /// </summary>
    internal class InventoryUpdateFactory : IDbToBusinessEntityNameMapper , IUpdateFactory<Inventory>
    {

        #region IUpdateFactory<Inventory> Members

        /// <summary>
        /// Sends the key first, then every other column, using the same null-versus-value overload
        /// choice as the insert command.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Inventory inventory)
        {
            var command = db.GetStoredProcCommand("UpdateInventory");
            // The key is bound without a null check. The row it names is the one the stored
            // procedure updates.
            db.AddInParameter(command, "inventoryID", DbType.Int32, inventory.InventoryID);
            // A null property uses the value-less overload, so the column's parameter is declared
            // but given no value from the entity.
            if (inventory.Description == null) {
               db.AddInParameter(command, "description", DbType.String);
            } else {
		        db.AddInParameter(command, "description", DbType.String, inventory.Description);
            }
            if (inventory.CreatedOn == null) {
               db.AddInParameter(command, "createdOn", DbType.DateTime);
            } else {
		        db.AddInParameter(command, "createdOn", DbType.DateTime, inventory.CreatedOn);
            }
            if (inventory.CreatedBy == null) {
               db.AddInParameter(command, "createdBy", DbType.String);
            } else {
		        db.AddInParameter(command, "createdBy", DbType.String, inventory.CreatedBy);
            }
            if (inventory.LastUpdatedOn == null) {
               db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            } else {
		        db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, inventory.LastUpdatedOn);
            }
            if (inventory.LastUpdatedBy == null) {
               db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            } else {
		        db.AddInParameter(command, "lastUpdatedBy", DbType.String, inventory.LastUpdatedBy);
            }
            if (inventory.LocationID == null) {
               db.AddInParameter(command, "locationID", DbType.Int32);
            } else {
		        db.AddInParameter(command, "locationID", DbType.Int32, inventory.LocationID);
            }
            if (inventory.DivisionID == null) {
               db.AddInParameter(command, "divisionID", DbType.Int16);
            } else {
		        db.AddInParameter(command, "divisionID", DbType.Int16, inventory.DivisionID);
            }
            if (inventory.ItemID == null) {
               db.AddInParameter(command, "itemID", DbType.Int32);
            } else {
		        db.AddInParameter(command, "itemID", DbType.Int32, inventory.ItemID);
            }
            if (inventory.StorageLocation == null) {
               db.AddInParameter(command, "storageLocation", DbType.String);
            } else {
		        db.AddInParameter(command, "storageLocation", DbType.String, inventory.StorageLocation);
            }
            if (inventory.StorageItemID == null) {
               db.AddInParameter(command, "storageItemID", DbType.Int32);
            } else {
		        db.AddInParameter(command, "storageItemID", DbType.Int32, inventory.StorageItemID);
            }
            if (inventory.UnitID == null) {
               db.AddInParameter(command, "unitID", DbType.Int32);
            } else {
		        db.AddInParameter(command, "unitID", DbType.Int32, inventory.UnitID);
            }
            if (inventory.Quantity == null) {
               db.AddInParameter(command, "quantity", DbType.Decimal);
            } else {
		        db.AddInParameter(command, "quantity", DbType.Decimal, inventory.Quantity);
            }
            if (inventory.Status == null) {
               db.AddInParameter(command, "status", DbType.String);
            } else {
		        db.AddInParameter(command, "status", DbType.String, inventory.Status);
            }
            if (inventory.AverageCost == null) {
               db.AddInParameter(command, "averageCost", DbType.Decimal);
            } else {
		        db.AddInParameter(command, "averageCost", DbType.Decimal, inventory.AverageCost);
            }
            if (inventory.PartNumber == null) {
               db.AddInParameter(command, "partNumber", DbType.String);
            } else {
		        db.AddInParameter(command, "partNumber", DbType.String, inventory.PartNumber);
            }
            if (inventory.LotNumber == null) {
               db.AddInParameter(command, "lotNumber", DbType.String);
            } else {
		        db.AddInParameter(command, "lotNumber", DbType.String, inventory.LotNumber);
            }
            if (inventory.SerialNumber == null) {
               db.AddInParameter(command, "serialNumber", DbType.String);
            } else {
		        db.AddInParameter(command, "serialNumber", DbType.String, inventory.SerialNumber);
            }
            if (inventory.ExpirationDate == null) {
               db.AddInParameter(command, "expirationDate", DbType.DateTime);
            } else {
		        db.AddInParameter(command, "expirationDate", DbType.DateTime, inventory.ExpirationDate);
            }
            // As in the insert command, Active is bound directly, without the null branch used for
            // the other columns.
            db.AddInParameter(command, "active", DbType.Boolean, inventory.Active);
            if (inventory.Flags == null) {
               db.AddInParameter(command, "flags", DbType.Int32);
            } else {
		        db.AddInParameter(command, "flags", DbType.Int32, inventory.Flags);
            }
            // The command is returned unexecuted; running it and checking for concurrency errors
            // is left to the caller through Save.
            return command;

        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Same name map as the insert factory, because the update sends the same parameter names
        /// with inventoryID as an input.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The lower-case spelling matches the inventoryID input added first in
                // ConstructUpdateCommand.
                case "inventoryID":
                    return "InventoryID";
                case "description":
                    return "Description";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
                case "itemID":
                    return "ItemID";
                case "storageLocation":
                    return "StorageLocation";
                case "storageItemID":
                    return "StorageItemID";
                case "unitID":
                    return "UnitID";
                case "quantity":
                    return "Quantity";
                case "status":
                    return "Status";
                case "averageCost":
                    return "AverageCost";
                case "partNumber":
                    return "PartNumber";
                case "lotNumber":
                    return "LotNumber";
                case "serialNumber":
                    return "SerialNumber";
                case "expirationDate":
                    return "ExpirationDate";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    #endregion

}
