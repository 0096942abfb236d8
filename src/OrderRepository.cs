/*
 * Reads and writes Order records through stored procedures by pairing small factory objects with
 * the inherited Repository<Order> helpers. Each finder and persistence method creates a factory
 * and hands it, with a key or an entity, to Find, FindOne, Add, Remove or Save. Any SqlException
 * is routed into HandleSqlException together with that same factory. The factory doubles as a name
 * mapper, so a validation error raised by the database is reported against the matching Order
 * property rather than a stored procedure parameter. OrderUpdateFactory and
 * ProcessManyOrderXMLFactory show the two directions of that mapping: entity to command
 * parameters, and data reader row to entity.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data.SqlClient;

    /// <summary>
    /// Holds no fields of its own. Every data access method keeps the same shape, so a new method
    /// should also create its factory before the try block.
    /// </summary>
    public sealed class OrderRepository : Repository<Order>
    {
        /// <summary>
        /// The database name is passed unchanged to Repository&lt;Order&gt;.
        /// </summary>
        public OrderRepository(string databaseName)
            : base(databaseName)
        {
        }

        #region Custom Finder Methods for Order

        /// <summary>
        /// Returns the rows produced by the GetAllFromOrder selection. That selection is keyed on
        /// NullableIdentity, so a fresh instance is passed as the key.
        /// </summary>
        public List<Order> GetAllFromOrder()
        {
            // Declared outside the try so the catch block can pass this same object to
            // HandleSqlException for parameter-name mapping.
            ISelectionFactory<NullableIdentity> mapper = new GetAllFromOrderSelectionFactory();

            try
            {
                var nullableIdentity = new NullableIdentity();
                return Find(mapper, new GetAllFromOrderFactory(), nullableIdentity);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException throws on every path, so a database error surfaces as a
                // repository exception rather than as the empty list below.
                this.HandleSqlException(sqlException, mapper);
            }

            return new List<Order>();
        }

        /// <summary>
        /// Looks up a single Order via FindOne, with the Int32 key as the selection argument. What
        /// comes back when no row matches is decided by FindOne.
        /// </summary>
        public Order GetOrderByOrderID(Int32 OrderIDField)
        {
            ISelectionFactory<Int32> mapper = new GetOrderByOrderIDSelectionFactory();

            try
            {
                return FindOne(mapper, new GetOrderByOrderIDFactory(), OrderIDField);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, mapper);
            }

            return new Order();
        }

        /// <summary>
        /// Packs the fifteen search arguments into one GetOrderSearchIdentity, because Find accepts
        /// a single key object. These include the paging values currentPage and pageSize and the
        /// sortBy string, and they must stay in the constructor's order.
        /// </summary>
        public List<Order> GetOrderSearch(String description, Int32? vendorID, String approvedBy, DateTime? approvedOn, Int16? divisionID, String status, String invoiceNumber, String pONumber, String orderedBy, Boolean? active, Int32? flags, Int32? locationID, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetOrderSearchIdentity> mapper = new GetOrderSearchSelectionFactory();

            try
            {
                 var getOrderSearchIdentity = new GetOrderSearchIdentity(
                 description,vendorID,approvedBy,approvedOn,divisionID,status,invoiceNumber,pONumber,orderedBy,active,flags,locationID,currentPage,pageSize,sortBy                 );
                 return Find(mapper, new GetOrderSearchFactory(), getOrderSearchIdentity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, mapper);
            }

            return new List<Order>();
        }

        #endregion

        #region Persistance Methods for Order

        /// <summary>
        /// Inserts through the inherited two-argument Add overload that takes a factory. That call
        /// resolves to the base method, not back to this one.
        /// </summary>
        public void Add(Order order)
        {
            var mapper = new OrderInsertFactory();

            try
            {
                this.Add(mapper, order);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, mapper);
            }
        }

        /// <summary>
        /// OrderDeleteFactory is typed as IDeleteFactory&lt;Int32&gt;, so removal takes the Int32
        /// order key rather than an Order.
        /// </summary>
        public void Remove(Int32 OrderID)
        {
            IDeleteFactory<Int32> mapper = new OrderDeleteFactory();

            try
            {
                this.Remove(mapper, OrderID);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, mapper);
            }
        }


        /// <summary>
        /// Updates through OrderUpdateFactory below. It adds all seventeen parameters, so
        /// properties left unset on the Order are added without a value rather than skipped.
        /// </summary>
        public void Save(Order order)
        {
            var mapper = new OrderUpdateFactory();

            try
            {
                this.Save(mapper, order);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, mapper);
            }
        }



        #endregion

        #region Stored Procedure Methods

        /// <summary>
        /// Sends a caller-supplied XML string to the ProcessManyOrderXML stored procedure and
        /// returns the resulting rows, with ProcessManyOrderXMLFactory as the row factory.
        /// </summary>
        public List<Order> ProcessManyOrderXML(String itemXML)
        {
            ISelectionFactory<String> mapper = new ProcessManyOrderXMLSelectionFactory();

            try
            {
                return Find(mapper, new ProcessManyOrderXMLFactory(), itemXML);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, mapper);
            }

            return new List<Order>();
        }

        #endregion


        #region Exception Handling

        /// <exception cref="RepositoryValidationException"></exception>
        /// <exception cref="ConcurrencyViolationException"></exception>
        /// <exception cref="RepositoryFailureException"></exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Always throws. Only errors whose number is the user-raised code and whose State is
            // one of two known codes become specific exceptions. Every other error, including a
            // user-raised error with any other State, falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message must read parameter:text. For example,
                        // "status:Status is required" splits into "status" and "Status is
                        // required", and OrderUpdateFactory maps "status" to "Status". Text after
                        // a second colon is not included, and a message with no colon makes
                        // indexing [1] throw IndexOutOfRangeException.
                        var indexOfColon = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(indexOfColon[0]), indexOfColon[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violations keep the full SQL message and wrap the original
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }

    /// <summary>
    /// Builds the UpdateOrder stored procedure command from an Order and maps its parameter names
    /// back to Order property names. Both halves must list the same names: a validation error
    /// naming a parameter missing from the switch ends in ArgumentException instead of a validation
    /// exception.
    /// </summary>
    internal class OrderUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Order>
    {
        public OrderUpdateFactory() { }

        public DbCommand ConstructUpdateCommand(Database db, Order order)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateOrder");

            // orderID here, and active further down, are always added with the property's value
            // and have no null branch.
            db.AddInParameter(dbCommand, "orderID", DbType.Int32, order.OrderID);
            // Each optional field uses the value-less AddInParameter overload when it is null or
            // has no value, so the parameter is present in the command in both cases.
            if (order.Description == null) db.AddInParameter(dbCommand, "description", DbType.String);
        else db.AddInParameter(dbCommand, "description", DbType.String, order.Description);
            if (order.CreatedBy == null) db.AddInParameter(dbCommand, "createdBy", DbType.String);
        else db.AddInParameter(dbCommand, "createdBy", DbType.String, order.CreatedBy);
            if (!order.CreatedOn.HasValue) db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
        else db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, order.CreatedOn);
            if (order.LastUpdatedBy == null) db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
        else db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, order.LastUpdatedBy);
            if (!order.LastUpdatedOn.HasValue) db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
        else db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, order.LastUpdatedOn);
            if (!order.VendorID.HasValue) db.AddInParameter(dbCommand, "vendorID", DbType.Int32);
        else db.AddInParameter(dbCommand, "vendorID", DbType.Int32, order.VendorID);
            if (order.ApprovedBy == null) db.AddInParameter(dbCommand, "approvedBy", DbType.String);
        else db.AddInParameter(dbCommand, "approvedBy", DbType.String, order.ApprovedBy);
            if (!order.ApprovedOn.HasValue) db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime);
        else db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime, order.ApprovedOn);
            if (!order.DivisionID.HasValue) db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
        else db.AddInParameter(dbCommand, "divisionID", DbType.Int16, order.DivisionID);
            if (order.Status == null) db.AddInParameter(dbCommand, "status", DbType.String);
        else db.AddInParameter(dbCommand, "status", DbType.String, order.Status);
            if (order.InvoiceNumber == null) db.AddInParameter(dbCommand, "invoiceNumber", DbType.String);
        else db.AddInParameter(dbCommand, "invoiceNumber", DbType.String, order.InvoiceNumber);
            if (order.PONumber == null) db.AddInParameter(dbCommand, "pONumber", DbType.String);
        else db.AddInParameter(dbCommand, "pONumber", DbType.String, order.PONumber);
            if (order.OrderedBy == null) db.AddInParameter(dbCommand, "orderedBy", DbType.String);
        else db.AddInParameter(dbCommand, "orderedBy", DbType.String, order.OrderedBy);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, order.Active);
            if (!order.Flags.HasValue) db.AddInParameter(dbCommand, "flags", DbType.Int32);
        else db.AddInParameter(dbCommand, "flags", DbType.Int32, order.Flags);
            if (!order.LocationID.HasValue) db.AddInParameter(dbCommand, "locationID", DbType.Int32);
        else db.AddInParameter(dbCommand, "locationID", DbType.Int32, order.LocationID);

            return dbCommand;
        }

        /// <summary>
        /// Case-sensitive match from the camel-case parameter names above to Order property names,
        /// e.g. pONumber to PONumber. Any other string raises ArgumentException, with the unmatched
        /// string as the parameter name.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch(dbParameter)
            {
                 case "orderID":
                    return "OrderID";
                 case "description":
                    return "Description";
                 case "createdBy":
                    return "CreatedBy";
                 case "createdOn":
                    return "CreatedOn";
                 case "lastUpdatedBy":
                    return "LastUpdatedBy";
                 case "lastUpdatedOn":
                    return "LastUpdatedOn";
                 case "vendorID":
                    return "VendorID";
                 case "approvedBy":
                    return "ApprovedBy";
                 case "approvedOn":
                    return "ApprovedOn";
                 case "divisionID":
                    return "DivisionID";
                 case "status":
                    return "Status";
                 case "invoiceNumber":
                    return "InvoiceNumber";
                 case "pONumber":
                    return "PONumber";
                 case "orderedBy":
                    return "OrderedBy";
                 case "active":
                    return "Active";
                 case "flags":
                    return "Flags";
                 case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
            }
        }

    }

    /// <summary>
    /// Turns one ProcessManyOrderXML result row into an Order. Every column named here must exist
    /// in the result set, because GetOrdinal throws IndexOutOfRangeException for a missing name. A
    /// NULL column leaves the property as new Order() set it.
    /// </summary>
    internal class ProcessManyOrderXMLFactory : IDomainObjectFactory<Order>
    {
        public ProcessManyOrderXMLFactory() { }

        public Order Construct(IDataReader reader)
        {
            var order = new Order();

            var orderIDOrdinal = reader.GetOrdinal("OrderID");
            if(!reader.IsDBNull(orderIDOrdinal))
            order.OrderID = reader.GetInt32(orderIDOrdinal);
            var descriptionOrdinal = reader.GetOrdinal("Description");
            if(!reader.IsDBNull(descriptionOrdinal))
            order.Description = reader.GetString(descriptionOrdinal);
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal))
            order.CreatedBy = reader.GetString(createdByOrdinal);
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal))
            order.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal))
            order.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal))
            order.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            var vendorIDOrdinal = reader.GetOrdinal("VendorID");
            if(!reader.IsDBNull(vendorIDOrdinal))
            order.VendorID = reader.GetInt32(vendorIDOrdinal);
            var approvedByOrdinal = reader.GetOrdinal("ApprovedBy");
            if(!reader.IsDBNull(approvedByOrdinal))
            order.ApprovedBy = reader.GetString(approvedByOrdinal);
            var approvedOnOrdinal = reader.GetOrdinal("ApprovedOn");
            if(!reader.IsDBNull(approvedOnOrdinal))
            order.ApprovedOn = reader.GetDateTime(approvedOnOrdinal);
            var divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if(!reader.IsDBNull(divisionIDOrdinal))
            order.DivisionID = reader.GetInt16(divisionIDOrdinal);
            var statusOrdinal = reader.GetOrdinal("Status");
            if(!reader.IsDBNull(statusOrdinal))
            order.Status = reader.GetString(statusOrdinal);
            var invoiceNumberOrdinal = reader.GetOrdinal("InvoiceNumber");
            if(!reader.IsDBNull(invoiceNumberOrdinal))
            order.InvoiceNumber = reader.GetString(invoiceNumberOrdinal);
            var pONumberOrdinal = reader.GetOrdinal("PONumber");
            if(!reader.IsDBNull(pONumberOrdinal))
            order.PONumber = reader.GetString(pONumberOrdinal);
            var orderedByOrdinal = reader.GetOrdinal("OrderedBy");
            if(!reader.IsDBNull(orderedByOrdinal))
            order.OrderedBy = reader.GetString(orderedByOrdinal);
            var activeOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(activeOrdinal))
            order.Active = reader.GetBoolean(activeOrdinal);
            var flagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsOrdinal))
            order.Flags = reader.GetInt32(flagsOrdinal);
            var locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDOrdinal))
            order.LocationID = reader.GetInt32(locationIDOrdinal);
            // ActionRequired has no counterpart among the UpdateOrder parameters, so it is read
            // from this result but never written back by Save.
            var actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if(!reader.IsDBNull(actionRequiredOrdinal))
            order.ActionRequired = reader.GetString(actionRequiredOrdinal);
            return order;
        }
    }

    /// <summary>
    /// Builds the ProcessManyOrderXML command with the caller's XML as its only parameter, named
    /// XML and typed DbType.String.
    /// </summary>
    internal sealed class ProcessManyOrderXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyOrderXMLSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyOrderXML");

            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
        }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Only XML is known. Any other name raises ArgumentException with the name itself as
            // the message, not the formatted resource text the other mappers use.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            throw new ArgumentException(dbParameter);
        }

    }
}
