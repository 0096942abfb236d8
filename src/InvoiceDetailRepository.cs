/*
 * Provides data access for InvoiceDetail records. InvoiceDetailRepository exposes query, insert,
 * update and delete methods; each one pairs a factory that builds the database command with a
 * factory that maps result rows, and passes both to a method of the generic
 * Repository<InvoiceDetail> base: Find, FindOne, Add, Save or Remove. Every method catches
 * SqlException and hands it, together with its command factory, to HandleSqlException. That method
 * turns the error into a repository exception, using the factory to map a stored-procedure
 * parameter name back to an InvoiceDetail property name. InvoiceDetailUpdateFactory builds the
 * UpdateInvoiceDetail call used by Save and supplies that name mapping,
 * ProcessManyInvoiceDetailXMLFactory maps rows from the XML-processing selection, and
 * GetInvoiceDetailSearchIdentity carries the search criteria.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed repository over the generic base. All SQL work is delegated to the base Find,
    /// FindOne, Add, Save and Remove methods, and each public method here only chooses the
    /// factories and the identity (criteria) object to pass in.
    /// </summary>
    public sealed class InvoiceDetailRepository : Repository<InvoiceDetail>
    {
		/// <summary>
		/// The database name is handed unchanged to the base constructor, which decides how the
		/// connection is resolved.
		/// </summary>
		public InvoiceDetailRepository(string databaseName) : base(databaseName) { }
        /// <summary>
        /// Get all values from InvoiceDetail
        /// </summary>
        /// <returns></returns>
                
        public List<InvoiceDetail> GetAllFromInvoiceDetail()
        {
             // The factory is declared before the try block so it is still in scope in the catch
             // block, where it serves as the parameter-name mapper. This works because
             // ISelectionFactory<T> is passed where an IDbToBusinessEntityNameMapper is expected,
             // so it must convert to that interface.
             ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromInvoiceDetailSelectionFactory();
            try
            {
                // An empty NullableIdentity is passed because this selection takes no criteria.
                return Find(selectionFactory, new GetAllFromInvoiceDetailFactory(), new NullableIdentity());
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so a SqlException never leads to a
                // normal return from this method.
                HandleSqlException(ex, selectionFactory);
            }
            // This return is reached only if HandleSqlException returned, which it never does. It
            // is there because C# requires every code path of a non-void method to return a value.
            return new List<InvoiceDetail>();
        }

        /// <summary>
        /// Get the InvoiceDetail records matching the given field values
        /// </summary>
        /// <returns></returns>

        public List<InvoiceDetail> GetManyInvoiceDetailsByField(string xmlFields, string searchField)
        {
            // The selection factory also acts as the error mapper, as in the other query methods.
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The third and fourth identity arguments are fixed: this method's own name as a
                // string, and an empty string. Rows are built by
                // GetManyInvoiceDetailsByFieldFactory rather than by the
                // GetAllFromInvoiceDetailFactory that most other queries here use.
                return Find(selectionFactory, new GetManyInvoiceDetailsByFieldFactory(), new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyInvoiceDetailsByField", ""));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InvoiceDetail>();
        }


        /// <summary>
        /// Get the ColSamp and Prep cost item records for a sample - FB 2078
        /// </summary>
        /// <returns></returns>

        public List<InvoiceDetail> GetInvoiceDetailByCostItem(long jobID, int costItemCategory, int contractID, int parentContractID, int locationID, int? invoiceCalConfigDetailID, bool? receivedByRequired, int? gST, string tableFields, string tableFields2, string tableName, string fieldname, int? fieldCount )
        {
            // The same pattern applies with a criteria identity whose three nullable parameters
            // may be null.
            ISelectionFactory<GetCostItemByCriteriaSearchIdentity> selectionFactory = new GetCostItemByCriteriaSelectionFactory();
            try
            {
                // All thirteen arguments are copied into the identity in declaration order. Rows
                // are mapped by GetAllFromInvoiceDetailFactory, so this selection's result set
                // must fit the same column mapping as GetAllFromInvoiceDetail.
                return Find(selectionFactory, new GetAllFromInvoiceDetailFactory(), new GetCostItemByCriteriaSearchIdentity(jobID, costItemCategory, contractID, parentContractID, locationID, invoiceCalConfigDetailID, receivedByRequired, gST, tableFields, tableFields2, tableName, fieldname,  fieldCount));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InvoiceDetail>();
        }


        /// <summary>
        /// Checks and returns the cost items assigned for a test
        /// passed by Job ID and Invoice basis
        /// </summary>
        /// <param name="jobID">The Job ID of the session</param>
        /// <param name="invoiceBasis">The Invoice Basis of the Test</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetCostItemForTest(long jobID, string invoiceBasis, int contractID, int parentContractID, int locationID, int? gST)
        {
             // The identity type's name ends in IdentityFactory, but here it is used only as the
             // criteria object for the selection.
             ISelectionFactory<GetCostItemForTestIdentityFactory> selectionFactory = new GetCostItemForTestSelectionFactory();
            try
            {
                // Results are mapped with the shared GetAllFromInvoiceDetailFactory, just as in
                // GetInvoiceDetailByCostItem.
                return Find(selectionFactory, new GetAllFromInvoiceDetailFactory(), new GetCostItemForTestIdentityFactory(jobID, invoiceBasis, contractID, parentContractID, locationID, gST));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InvoiceDetail>();
        }

        /// <summary>
        /// Get the records from the JobItem table -- Defectives and Credit Cost Items
        /// and insert as a new invoice detail record
        /// </summary>
        /// <param name="jobID">The Job ID for fetching the Display Qty</param>
        /// <returns>InvoiceDetail</returns>
        public List<InvoiceDetail> GetCostItemFromJobCharge(long jobID)
        {
            // The selection is typed on long, so the job ID itself is the whole identity and no
            // wrapper object is built.
            ISelectionFactory<long> selectionFactory = new GetCostItemFromJobChargeByJobIDSelectionFactory();

            try
            {
                // The bare jobID is passed as the identity. Rows again use the shared
                // GetAllFromInvoiceDetailFactory mapping.
                return Find(selectionFactory, new GetAllFromInvoiceDetailFactory(), jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InvoiceDetail>();
        }

        /// <summary>
        /// Gets the all Fixed, Prepartion, Disposition and packaging invoices entry for a given job id.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <param name="invoiceBasis">The invoice basis.</param>
        /// <returns>Fixed, Prepartion, Disposition and packaging invoices entry for the given job id.</returns>
        public List<InvoiceDetail> GetFixedNPrepNPakgInvoices(long jobID, string invoiceBasis, int contractID, int parentContractID, int locationID, int? gST)
        {
             // Same shape as GetCostItemForTest: same six arguments and the same shared row
             // mapping, but a different selection factory and identity type.
             ISelectionFactory<GetFixedNPrepNPakgInvoicesIdentityFactory> selectionFactory = new GetFixedNPrepNPakgInvoicesSelectionFactory();
            try
            {
                // A null gST value is carried through into the identity as it is.
                return Find(selectionFactory, new GetAllFromInvoiceDetailFactory(), new GetFixedNPrepNPakgInvoicesIdentityFactory(jobID, invoiceBasis, contractID, parentContractID, locationID, gST));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InvoiceDetail>();
        }

        /// <summary>
        /// Get all values from InvoiceDetail for the Primary Key(s).
        /// </summary>
        /// <param name="invoiceDetailIDField">An int</param>
        /// <returns></returns>
        public InvoiceDetail GetInvoiceDetailByInvoiceDetailID(int invoiceDetailIDField)
        {
             // Lookup by primary key. The int key is the identity, as the selection is typed on
             // int.
             ISelectionFactory<int> selectionFactory = new GetInvoiceDetailByInvoiceDetailIDSelectionFactory();
            try
            {
                // FindOne yields a single InvoiceDetail rather than a list. What it yields when no
                // row matches is decided by the base class.
                return FindOne(selectionFactory, new GetInvoiceDetailByInvoiceDetailIDFactory(), invoiceDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Unreachable after an exception for the same reason as the list methods. An empty
            // InvoiceDetail satisfies the return type.
            return new InvoiceDetail();
        }

        /// <summary>
        /// Insert a record into InvoiceDetail.
        /// </summary>
        /// <param name="invoiceDetail">An InvoiceDetail object with the values to be inserted.</param>
        public void Add(InvoiceDetail invoiceDetail)
        {
            // The insert factory is passed to HandleSqlException in the catch block, so it must
            // implement IDbToBusinessEntityNameMapper as well as serving the base Add.
            InvoiceDetailInsertFactory insertFactory = new InvoiceDetailInsertFactory();
            try
            {
                // Calls the base Add overload that takes a factory; this one-argument public Add
                // is a separate overload and does not call itself.
                Add(insertFactory, invoiceDetail);
            }
            catch (SqlException ex)
            {
                // An error raised by the insert procedure is mapped through the insert factory's
                // parameter names, not the update factory's.
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Get all values from InvoiceDetail for the search criteria.
        /// <para>Criteria: Any search criteria can be null, which will search exact matches of the specified criteria</para>
        /// <para>Sorting:  By default, this function will sort by the primary key.  Any number of columns can be chosen for sorting. Sorting should be
        /// comma-seperated column names, followed by 'ASC' or 'DESC' to specify Ascending or Descending sort direction.</para>
        /// <para>Paging:  currentPage defines the current page the user is looking at (beginning at page 1 for the first set of results) and pageSize determines the number of results shown on the page.</para>
        /// </summary>
        /// <param name="invoiceDetailID">An int (optional)</param>
        /// <param name="invoiceID">An int (optional)</param>
        /// <param name="costCode">A string (optional, pass 'null' to avoid filtering by this field)</param>
        /// <param name="costDesc">A string (optional, pass 'null' to avoid filtering by this field)</param>
        /// <param name="costAmount">A decimal (optional)</param>
        /// <param name="costItemUnitID">An int (optional)</param>
        /// <param name="subTotal">A decimal (optional)</param>
        /// <param name="jobID">A long (optional)</param>
        /// <param name="contractDetailID">An int (optional)</param>
        /// <param name="active">A bool (optional)</param>
        /// <param name="currentPage">Page requested for pagination purpose </param>
        /// <param name="pageSize">No of Records to be displayed in a page</param>
        /// <param name="sortBy">Returned result will be sorted based on the field and order passed in this parameter</param>
        /// <returns></returns>
        public List<InvoiceDetail> GetInvoiceDetailSearch(int? invoiceDetailID, int? invoiceID, string costCode, string costDesc, decimal? costAmount, int? costItemUnitID, decimal? subTotal, long? jobID, int? contractDetailID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            // Criteria, paging and sort order all travel together in one
            // GetInvoiceDetailSearchIdentity.
            ISelectionFactory<GetInvoiceDetailSearchIdentity> selectionFactory = new GetInvoiceDetailSearchSelectionFactory();
            try
            {
                // Null criteria, currentPage, pageSize and sortBy are passed on unchanged. How
                // nulls and paging are applied is decided by the selection factory and the
                // database.
                return Find(selectionFactory, new GetInvoiceDetailSearchFactory(), new GetInvoiceDetailSearchIdentity(invoiceDetailID, invoiceID, costCode, costDesc, costAmount, costItemUnitID, subTotal, jobID, contractDetailID, active, currentPage, pageSize, sortBy));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InvoiceDetail>();
        }

        /// <summary>
        /// Delete the InvoiceDetail specified by the primary key(s).
        /// </summary>
        /// <param name="invoiceDetailID">An int</param>
        public void Remove(int invoiceDetailID)
        {
            // The delete factory is typed on int, so the key alone identifies the row to remove.
            IDeleteFactory<int> deleteFactory = new InvoiceDetailDeleteFactory();
            try
            {
                // Calls the base Remove overload that takes a factory, not this method
                // recursively. RemoveMany relies on this method for each ID.
                Remove(deleteFactory, invoiceDetailID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Save an existing InvoiceDetail.
        /// </summary>
        /// <param name="invoiceDetail">An InvoiceDetail object with the values to be saved.</param>
        public void Save(InvoiceDetail invoiceDetail)
        {
            // InvoiceDetailUpdateFactory, defined below, builds the UpdateInvoiceDetail call and
            // maps parameter names back to properties on failure.
            InvoiceDetailUpdateFactory updateFactory = new InvoiceDetailUpdateFactory();
            try
            {
                // Every property the update factory reads from invoiceDetail is sent, so the
                // object should be fully loaded, not a partial one.
                Save(updateFactory, invoiceDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Converts a SqlException into a repository-level exception and always throws. Callers can
        /// depend on the fact that it never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors with the user-raised error number get special handling. Any other SQL
            // error number falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // For user-raised errors, the error State tells a validation failure apart from a
                // concurrency conflict.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split on ':'. The part before the first colon
                        // is taken as the database parameter name and the part after it as the
                        // message text. For example, "costCode:Value required" becomes parameter
                        // "costCode" and text "Value required".
                        string[] data = ex.Errors[0].Message.Split(':');
                        // The parameter name is translated by the mapper that was passed in. With
                        // InvoiceDetailUpdateFactory, "costCode" maps to "CostCode". A name the
                        // mapper does not know makes the mapper's own exception escape in place of
                        // RepositoryValidationException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(data[0]), data[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The original SQL message is kept unchanged as the exception message,
                        // with the SqlException as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        // Any other state leaves the switch and reaches the generic failure below.
                        break;
                }
            }
            // The catch-all for non-user errors and unrecognised states. It wraps the original
            // exception.
            throw new RepositoryFailureException(ex);
        }

        /// <summary>
        /// Returns grouped invoice detail rows for one invoice. The second argument is passed
        /// through as the active flag of the identity.
        /// </summary>
        public List<InvoiceDetail> GetGroupedInvoicesByInvoiceID(int invoiceIDField, bool isActiveFileld)
        {
            // The identity bundles the invoice ID and the active flag for the grouped selection.
            ISelectionFactory<GetGroupedInvoicesSearchIdentity> selectionFactory = new GetGroupedInvoicesByInvoiceIDSelectionFactory();
            try
            {
                // Rows are built by GetGroupedInvoicesByInvoiceIDFactory, so the grouped result
                // set has its own mapping, separate from the plain InvoiceDetail reads.
                return Find(selectionFactory, new GetGroupedInvoicesByInvoiceIDFactory(), new GetGroupedInvoicesSearchIdentity(invoiceIDField, isActiveFileld));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InvoiceDetail>();
        }

        /// <summary>
        /// Deletes records one at a time through Remove. An empty list does nothing, and a null
        /// list throws NullReferenceException from the foreach.
        /// </summary>
        public void RemoveMany(List<int> invoiceDetailIds)
        {
            // No transaction is opened here. An exception for one ID stops the loop, and the
            // deletions already issued for earlier IDs have been submitted; a duplicate ID is
            // simply removed twice.
            foreach (var invoiceDetailID in invoiceDetailIds)
            {
                // Each ID goes through the single Remove, so each failure is translated by
                // HandleSqlException and ends the loop.
                Remove(invoiceDetailID);
            }
        }

        /// <summary>
        /// Sends a caller-built XML string to the database and returns the rows it produces. The
        /// string is passed through without any checking here.
        /// </summary>
        public List<InvoiceDetail> ProcessManyInvoiceDetailXML(string itemXML)
        {
            // The selection is typed on string, so the raw XML itself is the identity.
            ISelectionFactory<string> selectionFactory = new ProcessManyInvoiceDetailXMLSelectionFactory();
            try
            {
                // Each returned row is mapped by ProcessManyInvoiceDetailXMLFactory. That factory
                // reads every column it names, so the result set must contain all of them.
                return Find(selectionFactory, new ProcessManyInvoiceDetailXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InvoiceDetail>();
        }

    }

    /// <summary>
    /// Plain holder for GetInvoiceDetailSearch criteria. It has no logic, and each value stays
    /// exactly as supplied, nulls included.
    /// </summary>
    internal class GetInvoiceDetailSearchIdentity
    {
        #region Constructor
        /// <summary>
        /// Copies all thirteen arguments into properties of the same name. Nothing is checked or
        /// defaulted, so a null page number or page size reaches the selection factory as null.
        /// </summary>
        public GetInvoiceDetailSearchIdentity(int? invoiceDetailID, int? invoiceID, string costCode, string costDesc, decimal? costAmount, int? costItemUnitID, decimal? subTotal, long? jobID, int? contractDetailID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {

            // Filters first: key, invoice and cost fields.
            InvoiceDetailID = invoiceDetailID;
            InvoiceID = invoiceID;
            CostCode = costCode;
            CostDesc = costDesc;
            CostAmount = costAmount;

            // Unit and amount filters.
            CostItemUnitID = costItemUnitID;
            SubTotal = subTotal;

            // Job, contract and active-flag filters.
            JobID = jobID;
            ContractDetailID = contractDetailID;
            Active = active;

            // Paging and sorting values, kept apart from the filters.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The properties have public setters, so criteria can still be changed after construction
        /// and before the selection factory reads them.
        /// </summary>
        public int? InvoiceDetailID { get; set; }
        public int? InvoiceID { get; set; }
        public string CostCode { get; set; }
        public string CostDesc { get; set; }
        public decimal? CostAmount { get; set; }
        public int? CostItemUnitID { get; set; }
        public decimal? SubTotal { get; set; }
        public long? JobID { get; set; }
        public int? ContractDetailID { get; set; }
        public bool? Active { get; set; }

        /// <summary>
        /// Paging and sort settings. sortBy is kept as free text in the format the method's
        /// documentation describes.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        #endregion
    }

	#region InvoiceDetailUpdateFactory

	/// <summary>
	/// UpdateFactory for the InvoiceDetail table.
	/// </summary>
	internal class InvoiceDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InvoiceDetail>
	{
		#region Constructor

		/// <summary>
		/// Stateless, so a new instance per Save call costs nothing and holds nothing between
		/// calls.
		/// </summary>
		public InvoiceDetailUpdateFactory()
		{
		}

		#endregion Constructor

		#region IUpdateFactory Members

		/// <summary>
		/// Builds the UpdateInvoiceDetail stored-procedure command with one input parameter for
		/// each written property. Each parameter name must match a case in
		/// MapDbParameterToBusinessEntityProperty so that validation errors can be mapped back.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, InvoiceDetail invoiceDetail)
		{
			// The local is named cmdInsert, but it holds the UpdateInvoiceDetail call.
			DbCommand cmdInsert = db.GetStoredProcCommand("UpdateInvoiceDetail");

			// Active is added directly, with no null check.
			db.AddInParameter(cmdInsert, "active", DbType.Boolean, invoiceDetail.Active);
			// The nullable-value pattern: when there is no value, the parameter is added with only
			// its name and type and no value; otherwise the value is attached. Either way the
			// parameter is always present.
			if (!invoiceDetail.ContractDetailID.HasValue)
				db.AddInParameter(cmdInsert, "contractDetailID", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "contractDetailID", DbType.Int32, invoiceDetail.ContractDetailID);
			// CostAmount is sent as DbType.Currency without a null check, as are SubTotal and
			// DiscountValue further down.
			db.AddInParameter(cmdInsert, "costAmount", DbType.Currency, invoiceDetail.CostAmount);
			// Strings use the same pattern, testing for null instead of HasValue. An empty string
			// is not null and is sent as a value.
			if (invoiceDetail.CostCode == null)
				db.AddInParameter(cmdInsert, "costCode", DbType.String);
			else
				db.AddInParameter(cmdInsert, "costCode", DbType.String, invoiceDetail.CostCode);
			if (invoiceDetail.CostDesc == null)
				db.AddInParameter(cmdInsert, "costDesc", DbType.String);
			else
				db.AddInParameter(cmdInsert, "costDesc", DbType.String, invoiceDetail.CostDesc);
			// CostItemUnitID is added directly, with no null branch.
			db.AddInParameter(cmdInsert, "costItemUnitID", DbType.Int32, invoiceDetail.CostItemUnitID);
			// Audit fields: created and last-updated user names and times. Each follows the
			// null-means-no-value pattern.
			if (invoiceDetail.CreatedBy == null)
				db.AddInParameter(cmdInsert, "createdBy", DbType.String);
			else
				db.AddInParameter(cmdInsert, "createdBy", DbType.String, invoiceDetail.CreatedBy);
			if (!invoiceDetail.CreatedOn.HasValue)
				db.AddInParameter(cmdInsert, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmdInsert, "createdOn", DbType.DateTime, invoiceDetail.CreatedOn);
			// The primary key and the invoice ID are added directly, with no null branch.
			db.AddInParameter(cmdInsert, "invoiceDetailID", DbType.Int32, invoiceDetail.InvoiceDetailID);
			db.AddInParameter(cmdInsert, "invoiceID", DbType.Int32, invoiceDetail.InvoiceID);
			// JobID is sent as Int64, which matches the GetInt64 read in
			// ProcessManyInvoiceDetailXMLFactory.
			if (!invoiceDetail.JobID.HasValue)
				db.AddInParameter(cmdInsert, "jobID", DbType.Int64);
			else
				db.AddInParameter(cmdInsert, "jobID", DbType.Int64, invoiceDetail.JobID);
			// The last-updated user name is added without a value when it is null.
			if (invoiceDetail.LastUpdatedBy == null)
				db.AddInParameter(cmdInsert, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmdInsert, "lastUpdatedBy", DbType.String, invoiceDetail.LastUpdatedBy);
			if (!invoiceDetail.LastUpdatedOn.HasValue)
				db.AddInParameter(cmdInsert, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmdInsert, "lastUpdatedOn", DbType.DateTime, invoiceDetail.LastUpdatedOn);
			// SubTotal is sent as Currency and UnitNum as Decimal, both added directly.
			db.AddInParameter(cmdInsert, "subTotal", DbType.Currency, invoiceDetail.SubTotal);
			db.AddInParameter(cmdInsert, "unitNum", DbType.Decimal, invoiceDetail.UnitNum);
			// The parameter name is lowercase "gst", and the mapper turns it into the property
			// name "GST".
			if (!invoiceDetail.GST.HasValue)
				db.AddInParameter(cmdInsert, "gst", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "gst", DbType.Int32, invoiceDetail.GST);
			//FB 2078
			if (!invoiceDetail.StorageMaterialTypeID.HasValue)
				db.AddInParameter(cmdInsert, "storageMaterialTypeID", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "storageMaterialTypeID", DbType.Int32, invoiceDetail.StorageMaterialTypeID);
			// The storage fields that follow all use the same nullable Int32 pattern.
			if (!invoiceDetail.StorageActionID.HasValue)
				db.AddInParameter(cmdInsert, "storageActionID", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "storageActionID", DbType.Int32, invoiceDetail.StorageActionID);
			if (!invoiceDetail.StorageDaysBillable.HasValue)
				db.AddInParameter(cmdInsert, "storageDaysBillable", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "storageDaysBillable", DbType.Int32, invoiceDetail.StorageDaysBillable);
			if (!invoiceDetail.StorageDaysHeld.HasValue)
				db.AddInParameter(cmdInsert, "storageDaysHeld", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "storageDaysHeld", DbType.Int32, invoiceDetail.StorageDaysHeld);
			if (!invoiceDetail.StorageSampleCount.HasValue)
				db.AddInParameter(cmdInsert, "storageSampleCount", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "storageSampleCount", DbType.Int32, invoiceDetail.StorageSampleCount);
			// StorageFlag is added directly, unlike the nullable storage fields around it.
			db.AddInParameter(cmdInsert, "storageFlag", DbType.Int32, invoiceDetail.StorageFlag);
			// The storage regime ID is optional, like the other storage fields.
			if (!invoiceDetail.JobStorageRegimeID.HasValue)
				db.AddInParameter(cmdInsert, "jobStorageRegimeID", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "jobStorageRegimeID", DbType.Int32, invoiceDetail.JobStorageRegimeID);

			// The unit count and discount fields follow, each sent as no value when it is empty.
			if (!invoiceDetail.NoOfUnits.HasValue)
				db.AddInParameter(cmdInsert, "noOfUnits", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "noOfUnits", DbType.Int32, invoiceDetail.NoOfUnits);
			if (!invoiceDetail.Discount.HasValue)
				db.AddInParameter(cmdInsert, "discount", DbType.Decimal);
			else
				db.AddInParameter(cmdInsert, "discount", DbType.Decimal, invoiceDetail.Discount);
			// DiscountType is a string, so its branch checks for null rather than HasValue.
			if (invoiceDetail.DiscountType == null)
				db.AddInParameter(cmdInsert, "discountType", DbType.String);
			else
				db.AddInParameter(cmdInsert, "discountType", DbType.String, invoiceDetail.DiscountType);
			// DiscountValue is sent as Currency, while Discount above is sent as Decimal.
			if (!invoiceDetail.DiscountValue.HasValue)
				db.AddInParameter(cmdInsert, "discountValue", DbType.Currency);
			else
				db.AddInParameter(cmdInsert, "discountValue", DbType.Currency, invoiceDetail.DiscountValue);
			// The text fields from here to flexItemNumber all use the null-string pattern.
			if (invoiceDetail.BusinessUnitName == null)
				db.AddInParameter(cmdInsert, "businessUnitName", DbType.String);
			else
				db.AddInParameter(cmdInsert, "businessUnitName", DbType.String, invoiceDetail.BusinessUnitName);
			if (invoiceDetail.BelongsTo == null)
				db.AddInParameter(cmdInsert, "belongsTo", DbType.String);
			else
				db.AddInParameter(cmdInsert, "belongsTo", DbType.String, invoiceDetail.BelongsTo);
			if (invoiceDetail.RecordID == null)
				db.AddInParameter(cmdInsert, "recordID", DbType.String);
			else
				db.AddInParameter(cmdInsert, "recordID", DbType.String, invoiceDetail.RecordID);
			if (invoiceDetail.TaxRateCode == null)
				db.AddInParameter(cmdInsert, "taxRateCode", DbType.String);
			else
				db.AddInParameter(cmdInsert, "taxRateCode", DbType.String, invoiceDetail.TaxRateCode);
			if (invoiceDetail.FlexItemNumber == null)
				db.AddInParameter(cmdInsert, "flexItemNumber", DbType.String);
			else
				db.AddInParameter(cmdInsert, "flexItemNumber", DbType.String, invoiceDetail.FlexItemNumber);

			// Flags is nullable. LineNumber and PercentComplete, which follow, are added directly
			// as Decimal.
			if (!invoiceDetail.Flags.HasValue)
				db.AddInParameter(cmdInsert, "flags", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "flags", DbType.Int32, invoiceDetail.Flags);
			db.AddInParameter(cmdInsert, "lineNumber", DbType.Decimal, invoiceDetail.LineNumber);
			db.AddInParameter(cmdInsert, "percentComplete", DbType.Decimal, invoiceDetail.PercentComplete);
			// Integration timestamp and user, each optional.
			if (!invoiceDetail.IntegratedOn.HasValue)
				db.AddInParameter(cmdInsert, "integratedOn", DbType.DateTime);
			else
				db.AddInParameter(cmdInsert, "integratedOn", DbType.DateTime, invoiceDetail.IntegratedOn);
			if (invoiceDetail.IntegratedBy == null)
				db.AddInParameter(cmdInsert, "integratedBy", DbType.String);
			else
				db.AddInParameter(cmdInsert, "integratedBy", DbType.String, invoiceDetail.IntegratedBy);
			// The translation fields end the list. LanguageID is a nullable Int32.
			if (invoiceDetail.TranslatedDesc == null)
				db.AddInParameter(cmdInsert, "translatedDesc", DbType.String);
			else
				db.AddInParameter(cmdInsert, "translatedDesc", DbType.String, invoiceDetail.TranslatedDesc);
			if (!invoiceDetail.LanguageID.HasValue)
				db.AddInParameter(cmdInsert, "languageID", DbType.Int32);
			else
				db.AddInParameter(cmdInsert, "languageID", DbType.Int32, invoiceDetail.LanguageID);

			// The command is returned without being executed. Running it is left to the caller.
			return cmdInsert;
		}

		/// <summary>
		/// Maps an UpdateInvoiceDetail parameter name to the matching InvoiceDetail property name,
		/// for HandleSqlException. Every parameter added in ConstructUpdateCommand has a case here.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is exact and case-sensitive. For example, "costCode" maps to "CostCode",
			// but "CostCode" falls to the default and throws.
			switch (dbParameter)
			{
				case "active" : return "Active";
				case "contractDetailID" : return "ContractDetailID";
				case "costAmount" : return "CostAmount";
				case "costCode" : return "CostCode";
				case "costDesc" : return "CostDesc";
				case "costItemUnitID" : return "CostItemUnitID";
				case "createdBy" : return "CreatedBy";
				case "createdOn" : return "CreatedOn";
				case "invoiceDetailID" : return "InvoiceDetailID";
				case "invoiceID" : return "InvoiceID";
				case "jobID" : return "JobID";
				case "lastUpdatedBy" : return "LastUpdatedBy";
				case "lastUpdatedOn" : return "LastUpdatedOn";
				case "subTotal" : return "SubTotal";
				case "unitNum" : return "UnitNum";
				// The storage parameter names map one-to-one onto property names that start with a
				// capital letter.
				case "storageMaterialTypeID": return "StorageMaterialTypeID";
				case "storageActionID": return "StorageActionID";
				case "storageDaysBillable": return "StorageDaysBillable";
				case "storageDaysHeld": return "StorageDaysHeld";
				case "storageSampleCount": return "StorageSampleCount";
				case "storageFlag": return "StorageFlag";
				case "jobStorageRegimeID": return "JobStorageRegimeID";
                case "noOfUnits": return "NoOfUnits";
                case "discount": return "Discount";
                case "discountType": return "DiscountType";
                case "discountValue": return "DiscountValue";
                case "businessUnitName": return "BusinessUnitName";
                case "belongsTo": return "BelongsTo";
                case "recordID": return "RecordID";
                case "taxRateCode": return "TaxRateCode";
                case "flexItemNumber": return "FlexItemNumber";
                case "flags": return "Flags";
                case "lineNumber": return "LineNumber";
                case "percentComplete": return "PercentComplete";
                case "integratedOn": return "IntegratedOn";
                case "integratedBy": return "IntegratedBy";
                case "translatedDesc": return "TranslatedDesc";
                case "languageID": return "LanguageID";
                // "gst" is the only case where the property name differs by more than its first
                // letter: "GST".
                case "gst": return "GST";
				default:
					// An unknown name raises ArgumentException with the name as the parameter name
					// argument. When this happens inside HandleSqlException, this exception
					// replaces the validation exception.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion IUpdateFactory Members
	}

	#endregion InvoiceDetailUpdateFactory

    #region ProcessManyInvoiceDetailXMLFactory

    /// <summary>
    /// DomainObjectFactory for the rows returned by the ProcessManyInvoiceDetailXML selection.
    /// </summary>
    internal class ProcessManyInvoiceDetailXMLFactory : IDomainObjectFactory<InvoiceDetail>
    {

        #region IDomainObjectFactory Members

        /// <summary>
        /// Creates a new instance of the <see cref="InvoiceDetail"/> class from the current row of the given IDataReader.
        /// </summary>
        /// <param name="reader">An IDataReader with an active row.</param>
        /// <returns>A new InvoiceDetail object.</returns>
        public InvoiceDetail Construct(IDataReader reader)
        {
            // A fresh object per row. Any column that is NULL leaves its property at the value
            // InvoiceDetail starts with.
            InvoiceDetail invoicedetail = new InvoiceDetail();



            // Columns are looked up by name with GetOrdinal, which throws IndexOutOfRangeException
            // if the column is missing. The result set must therefore include every column read
            // below, even ones that are always NULL.
            int invoiceDetailIDColumnIndex = reader.GetOrdinal("InvoiceDetailID");
            // Each column is checked for NULL before the typed getter runs, because calling a
            // typed getter on a NULL value throws.
            if (!reader.IsDBNull(invoiceDetailIDColumnIndex))
                invoicedetail.InvoiceDetailID = reader.GetInt32(invoiceDetailIDColumnIndex);

            int invoiceIDColumnIndex = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(invoiceIDColumnIndex))
                invoicedetail.InvoiceID = reader.GetInt32(invoiceIDColumnIndex);

            int costCodeColumnIndex = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(costCodeColumnIndex))
                invoicedetail.CostCode = reader.GetString(costCodeColumnIndex);

            int costDescColumnIndex = reader.GetOrdinal("CostDesc");
            if (!reader.IsDBNull(costDescColumnIndex))
                invoicedetail.CostDesc = reader.GetString(costDescColumnIndex);

            // Money columns are read with GetDecimal. The column type must be one the reader
            // returns as decimal, or the getter throws InvalidCastException.
            int costAmountColumnIndex = reader.GetOrdinal("CostAmount");
            if (!reader.IsDBNull(costAmountColumnIndex))
                invoicedetail.CostAmount = reader.GetDecimal(costAmountColumnIndex);

            int costItemUnitIDColumnIndex = reader.GetOrdinal("CostItemUnitID");
            if (!reader.IsDBNull(costItemUnitIDColumnIndex))
                invoicedetail.CostItemUnitID = reader.GetInt32(costItemUnitIDColumnIndex);

            int unitNumColumnIndex = reader.GetOrdinal("UnitNum");
            if (!reader.IsDBNull(unitNumColumnIndex))
                invoicedetail.UnitNum = reader.GetDecimal(unitNumColumnIndex);

            int subTotalColumnIndex = reader.GetOrdinal("SubTotal");
            if (!reader.IsDBNull(subTotalColumnIndex))
                invoicedetail.SubTotal = reader.GetDecimal(subTotalColumnIndex);

            int jobIDColumnIndex = reader.GetOrdinal("JobID");
            // JobID is read with GetInt64, so the column must be a 64-bit integer, to match the
            // Int64 parameter in the update command.
            if (!reader.IsDBNull(jobIDColumnIndex))
                invoicedetail.JobID = reader.GetInt64(jobIDColumnIndex);

            int contractDetailIDColumnIndex = reader.GetOrdinal("ContractDetailID");
            if (!reader.IsDBNull(contractDetailIDColumnIndex))
                invoicedetail.ContractDetailID = reader.GetInt32(contractDetailIDColumnIndex);

            int gstColumnIndex = reader.GetOrdinal("GST");
            // GST is read as Int32, matching the "gst" Int32 parameter in the update command.
            if (!reader.IsDBNull(gstColumnIndex))
                invoicedetail.GST = reader.GetInt32(gstColumnIndex);

            int activeColumnIndex = reader.GetOrdinal("Active");
            // Active is read with GetBoolean, so the column must be a bit/boolean type.
            if (!reader.IsDBNull(activeColumnIndex))
                invoicedetail.Active = reader.GetBoolean(activeColumnIndex);

            int storageMaterialTypeIDColumnIndex = reader.GetOrdinal("StorageMaterialTypeID");
            if (!reader.IsDBNull(storageMaterialTypeIDColumnIndex))
                invoicedetail.StorageMaterialTypeID = reader.GetInt32(storageMaterialTypeIDColumnIndex);

            int storageActionIDColumnIndex = reader.GetOrdinal("StorageActionID");
            if (!reader.IsDBNull(storageActionIDColumnIndex))
                invoicedetail.StorageActionID = reader.GetInt32(storageActionIDColumnIndex);

            int storageDaysBillableColumnIndex = reader.GetOrdinal("StorageDaysBillable");
            if (!reader.IsDBNull(storageDaysBillableColumnIndex))
                invoicedetail.StorageDaysBillable = reader.GetInt32(storageDaysBillableColumnIndex);

            int storageDaysHeldColumnIndex = reader.GetOrdinal("StorageDaysHeld");
            if (!reader.IsDBNull(storageDaysHeldColumnIndex))
                invoicedetail.StorageDaysHeld = reader.GetInt32(storageDaysHeldColumnIndex);

            int storageSampleCountColumnIndex = reader.GetOrdinal("StorageSampleCount");
            if (!reader.IsDBNull(storageSampleCountColumnIndex))
                invoicedetail.StorageSampleCount = reader.GetInt32(storageSampleCountColumnIndex);

            int storageFlagColumnIndex = reader.GetOrdinal("StorageFlag");
            // StorageFlag is read only when it is not NULL, even though the update command always
            // sends it.
            if (!reader.IsDBNull(storageFlagColumnIndex))
                invoicedetail.StorageFlag = reader.GetInt32(storageFlagColumnIndex);

            int jobStorageRegimeIDColumnIndex = reader.GetOrdinal("JobStorageRegimeID");
            if (!reader.IsDBNull(jobStorageRegimeIDColumnIndex))
                invoicedetail.JobStorageRegimeID = reader.GetInt32(jobStorageRegimeIDColumnIndex);

            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            // Audit timestamps are read with GetDateTime. The user name columns that follow are
            // read as strings.
            if (!reader.IsDBNull(createdOnColumnIndex))
                invoicedetail.CreatedOn = reader.GetDateTime(createdOnColumnIndex);

            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
                invoicedetail.CreatedBy = reader.GetString(createdByColumnIndex);

            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
                invoicedetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);

            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
                invoicedetail.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            // The unit count and discount columns mirror the parameters of the same names in the
            // update command.
            int noOfUnitsColumnIndex = reader.GetOrdinal("NoOfUnits");
            if (!reader.IsDBNull(noOfUnitsColumnIndex))
                invoicedetail.NoOfUnits = reader.GetInt32(noOfUnitsColumnIndex);

            int discountColumnIndex = reader.GetOrdinal("Discount");
            if (!reader.IsDBNull(discountColumnIndex))
                invoicedetail.Discount = reader.GetDecimal(discountColumnIndex);

            int discountTypeColumnIndex = reader.GetOrdinal("DiscountType");
            if (!reader.IsDBNull(discountTypeColumnIndex))
                invoicedetail.DiscountType = reader.GetString(discountTypeColumnIndex);

            int discountValueColumnIndex = reader.GetOrdinal("DiscountValue");
            if (!reader.IsDBNull(discountValueColumnIndex))
                invoicedetail.DiscountValue = reader.GetDecimal(discountValueColumnIndex);

            int businessUnitNameColumnIndex = reader.GetOrdinal("BusinessUnitName");
            if (!reader.IsDBNull(businessUnitNameColumnIndex))
                invoicedetail.BusinessUnitName = reader.GetString(businessUnitNameColumnIndex);

            int belongsToColumnIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToColumnIndex))
                invoicedetail.BelongsTo = reader.GetString(belongsToColumnIndex);

            int recordIDColumnIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDColumnIndex))
                invoicedetail.RecordID = reader.GetString(recordIDColumnIndex);

            // ActionRequired is read here but is not written by the update command, so it comes
            // only from this selection's result.
            int actionRequiredColumnIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredColumnIndex))
                invoicedetail.ActionRequired = reader.GetString(actionRequiredColumnIndex);

            int taxRateCodeColumnIndex = reader.GetOrdinal("TaxRateCode");
            if (!reader.IsDBNull(taxRateCodeColumnIndex))
                invoicedetail.TaxRateCode = reader.GetString(taxRateCodeColumnIndex);

            // The columns IntegratedOn, IntegratedBy, Flags, LineNumber and PercentComplete are
            // not read by this factory. Objects built here keep their initial values for those
            // properties.
            int flexItemNumberColumnIndex = reader.GetOrdinal("FlexItemNumber");
            if (!reader.IsDBNull(flexItemNumberColumnIndex))
                invoicedetail.FlexItemNumber = reader.GetString(flexItemNumberColumnIndex);


            // ClientSampleNo is another value that is only read here and is never sent by the
            // update command.
            int clientSampleNoColumnIndex = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(clientSampleNoColumnIndex))
                invoicedetail.ClientSampleNo = reader.GetString(clientSampleNoColumnIndex);
           
            int translatedDescColumnIndex = reader.GetOrdinal("TranslatedDesc");
            if (!reader.IsDBNull(translatedDescColumnIndex))
                invoicedetail.TranslatedDesc = reader.GetString(translatedDescColumnIndex);

            // LanguageID is the last column read. It is Int32, like the languageID update
            // parameter.
            int languageIDColumnIndex = reader.GetOrdinal("LanguageID");
            if (!reader.IsDBNull(languageIDColumnIndex))
                invoicedetail.LanguageID = reader.GetInt32(languageIDColumnIndex);

            // Returns the populated object. Mapping no NULL-check failures produces no error, so a
            // row of all NULLs yields an InvoiceDetail with only initial values.
            return invoicedetail;
        }

        #endregion IDomainObjectFactory Members
    }

    #endregion ProcessManyInvoiceDetailXMLFactory
}
