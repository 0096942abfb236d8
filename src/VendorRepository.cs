namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.BusinessEntities;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Code based VendorRepository
	/// </summary>
 	public sealed class VendorRepository : Repository<Vendor>
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="VendorRepository"/> class.
		/// </summary>
		public VendorRepository(string databaseName) : base(databaseName)
		{
		}
				
		/// <summary>
		/// Gets all from vendor.
		/// </summary>
		public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Vendor> GetAllFromVendor()
		{
			// The factory is created outside the try so the catch block can pass it to
			// HandleSqlException as the name mapper for validation errors.
			GetAllFromVendorSelectionFactory factory = new GetAllFromVendorSelectionFactory();
			try
			{
				NullableIdentity id = new NullableIdentity();
				return this.Find(factory, new GetAllFromVendorFactory(), id);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				// HandleSqlException always throws, so the empty list below is reached only if
				// that method is changed to return.
				HandleSqlException(ex, factory);
			}

			return new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Vendor>();
		}

		/// <summary>
		/// Gets the vendor by vendor ID.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.Vendor GetVendorByVendorID(int VendorIDField)
		{
			GetVendorByVendorIDSelectionFactory factory = new GetVendorByVendorIDSelectionFactory();
			try
			{
				return this.FindOne(factory, new GetVendorByVendorIDFactory(), VendorIDField);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				// HandleSqlException always throws, so this new, empty Vendor is never returned
				// while that method keeps throwing.
				HandleSqlException(ex, factory);
			}

			return new BraveNor.LIMS.DAL.BusinessEntities.Vendor();
		}

		/// <summary>
		/// Gets the vendors matching the given vendor IDs.
		/// </summary>
		public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Vendor> GetManyVendorByVendorIDs(string VendorIDsField)
		{
			GetManyVendorByVendorIDsSelectionFactory factory = new GetManyVendorByVendorIDsSelectionFactory();
			try
			{
				// This reuses the single-ID row factory, so each row must carry the same columns
				// that GetVendorByVendorID returns.
				return this.Find(factory, new GetVendorByVendorIDFactory(), VendorIDsField);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Vendor>();
		}

		/// <summary>
		/// Gets the vendor search.
		/// </summary>
		public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Vendor> GetVendorSearch(int? vendorID, System.String vendorName, System.String vendorDescription, System.Boolean? active, System.Int16? divisionID, System.String accountID, System.String accountNum, System.Boolean? poRequired, System.Decimal? limitAmount, System.String limitType, System.String limitCurrency, System.String website, System.Int32? flags, int? currentPage, int? pageSize, string sortBy)
		{
			GetVendorSearchSelectionFactory factory = new GetVendorSearchSelectionFactory();
			try
			{
				// Arguments are passed through unchanged; nulls are sent to the procedure as they
				// are, so what a null filter or null paging value means is decided by the
				// procedure.
				GetVendorSearchIdentity id = new GetVendorSearchIdentity(vendorID, vendorName, vendorDescription, active, divisionID, accountID, accountNum, poRequired, limitAmount, limitType, limitCurrency, website, flags, currentPage, pageSize, sortBy);
				return this.Find(factory, new GetVendorSearchFactory(), id);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.Vendor>();
		}

		/// <summary>
		/// Adds the specified Vendor.
		/// </summary>
		public void Add(BraveNor.LIMS.DAL.BusinessEntities.Vendor vendor)
		{
			VendorInsertFactory factory = new VendorInsertFactory();
			try
			{
				Add(factory, vendor);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Removes a Vendor.
		/// </summary>
		public void Remove(int VendorID)
		{
			VendorDeleteFactory factory = new VendorDeleteFactory();
			try
			{
				Remove(factory, VendorID);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Saves the specified Vendor.
		/// </summary>
		public void Save(BraveNor.LIMS.DAL.BusinessEntities.Vendor vendor)
		{
			VendorUpdateFactory factory = new VendorUpdateFactory();
			try
			{
				Save(factory, vendor);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Every path ends in a throw, so callers never return normally after calling this method.
		/// </summary>
		private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Do not rethrow as new exception type which will destroy the stack trace (http://msdn.microsoft.com/en-us/library/ms182363.aspx)
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // SQL Server Error 50000 is a user-defined error raised by the stored procedure
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError: // Validation exception was bubbled up from the FK constraint
						// The message must have the form "parameterName:message". The first part
						// must be a name the mapper knows, or it throws ArgumentException. With no
						// colon, value[1] is out of range and throws.
						string[] value = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(value[0]), value[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency exception was raised
						// Any other state under 50000 falls through to the general wrapper below.
						throw new ConcurrencyViolationException(ex.Message, ex);
					default:
						break;
				}
			}

			// This is our catch-all exception handler. We're not really sure what this error is all about
			// so we will wrap it up in a RepositoryFailureException and rethrow it.
			throw new RepositoryFailureException(ex);
		}
	}
}
