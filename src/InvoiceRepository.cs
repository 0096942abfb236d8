/*
 * Provides invoice reads, search, insert, update and delete on top of the generic
 * Repository<Invoice> base. Each method pairs a factory that builds the stored-procedure command
 * with the matching base operation; reads also take a factory that turns rows into Invoice
 * objects. Every SqlException goes to HandleSqlException together with the factory that built the
 * command, so a validation error raised by the procedure can be reported against the right Invoice
 * property. Other exception types pass through unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Restricted Access object that holds CRUD methods for Invoice.
	/// </summary>
	
public sealed class InvoiceRepository : Repository<Invoice>
{
    public InvoiceRepository(String databaseName)
		: base(databaseName)
	{}

	public System.Collections.Generic.List<Invoice> GetAllFromInvoice()
	{
		// The selection factory is declared outside the try so that the catch block can pass it to
		// HandleSqlException as the name mapper. Every method below follows the same pattern.
		ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromInvoiceSelectionFactory();

		try
		{
			NullableIdentity domainObject = new NullableIdentity();

			return this.Find<NullableIdentity>(selectionFactory, new GetAllFromInvoiceFactory(), domainObject);
		}
		// Handle Data Access Specific Exceptions
		catch (SqlException ex)
		{
			this.HandleSqlException(ex, selectionFactory);
		}

		// edge condition (should never occur)
		return new System.Collections.Generic.List<Invoice>();
	}

	public Invoice GetInvoiceByInvoiceID(int invoiceIDField)
	{
		ISelectionFactory<System.Int32> selectionFactory = new GetInvoiceByInvoiceIDSelectionFactory();

		try
		{
			return this.FindOne<System.Int32>(selectionFactory, new GetInvoiceByInvoiceIDFactory(), invoiceIDField);
		}
		// Handle Data Access Specific Exceptions
		catch (SqlException ex)
		{
			this.HandleSqlException(ex, selectionFactory);
		}

		// edge condition (should never occur)
		return new Invoice();
	}

	public List<Invoice> GetManyInvoicesByInvoiceIDs(List<Int32> invoiceIDs)
	{
		ISelectionFactory<GetInvoicesByInvoiceIDsIdentity> selectionFactory = new GeInvoicesByInvoiceIDsSelectionFactory();

		try
		{
			// The caller's ID list is wrapped as it is in the identity object the selection
			// factory reads from.
			GetInvoicesByInvoiceIDsIdentity domainObject = new GetInvoicesByInvoiceIDsIdentity(invoiceIDs);

			return this.Find<GetInvoicesByInvoiceIDsIdentity>(selectionFactory, new GetInvoicesByInvoiceIDsFactory(), domainObject);
		}
		// Handle Data Access Specific Exceptions
		catch (SqlException ex)
		{
			this.HandleSqlException(ex, selectionFactory);
		}

		// edge condition (should never occur)
		return new List<Invoice>();
	}
	/// <summary>
	/// Gets many Invoice by Invoices field list
	/// </summary>
	public System.Collections.Generic.List<Invoice> GetManyInvoicesByField(string xmlFields, string searchField)
	{
		ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

		try
		{
			// The method name string and an empty string travel alongside the caller's XML field
			// list and search field in the identity object.
			GetManyByIDSSearchIdentity domainObject = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyInvoicesByField", "");

			return this.Find<GetManyByIDSSearchIdentity>(selectionFactory, new GetManyInvoicesByFieldFactory(), domainObject);
		}
		// Handle Data Access Specific Exceptions
		catch (SqlException ex)
		{
			this.HandleSqlException(ex, selectionFactory);
		}

		// edge condition (should never occur)
		return new System.Collections.Generic.List<Invoice>();
	}

	public void Add(Invoice invoice)
	{
		InvoiceInsertFactory insertFactory = new InvoiceInsertFactory();

		try
		{
			// With two arguments, this call binds to the base class overload rather than back to
			// this one-argument Add, so there is no recursion.
			this.Add(insertFactory, invoice);
		}
		// Handle Data Access Specific Exceptions
		catch (SqlException ex)
		{
			this.HandleSqlException(ex, insertFactory);
		}
	}

	public List<Invoice> GetInvoiceSearch(Int32? invoiceID, Int32? locationID, DateTime? invoiceDate, Int64? invoiceNumber, Int32? invoiceConfigID, Int32? clientID, Decimal? totalAmount, Int32? invoiceStatus, String currencyType, Int32? mergeStatus, String invoiceType, Int64? mergeInvoiceNumber, DateTime? storageCutOffDate, DateTime? mergeDate, Boolean? active, Int64? parentJobID, Int32? currentPage, Int32? pageSize, String sortBy, DateTime? invoiceDueDate)
	{
		ISelectionFactory<GetInvoiceSearchIdentity> selectionFactory = new GetInvoiceSearchSelectionFactory();

		try
		{
			// The arguments are forwarded in this method's own order, in which invoiceNumber comes
			// before invoiceConfigID. The paging and sort values travel in the identity as well.
			// Rows are read back with GetInvoiceSearchExFactory.
			GetInvoiceSearchIdentity domainObject = new GetInvoiceSearchIdentity(invoiceID, locationID, invoiceDate, invoiceNumber, invoiceConfigID, clientID, totalAmount, invoiceStatus, currencyType, mergeStatus, invoiceType, mergeInvoiceNumber, storageCutOffDate, mergeDate, active, parentJobID, currentPage, pageSize, sortBy, invoiceDueDate);

			return this.Find<GetInvoiceSearchIdentity>(selectionFactory, new GetInvoiceSearchExFactory(), domainObject);
		}
		// Handle Data Access Specific Exceptions
		catch (SqlException ex)
		{
			this.HandleSqlException(ex, selectionFactory);
		}

		// edge condition (should never occur)
		return new List<Invoice>();
	}

	public void Remove(Int32 invoiceID)
	{
		IDeleteFactory<Int32> deleteFactory = new InvoiceDeleteFactory();

		try
		{
			// This two-argument generic call binds to the base Remove with the delete factory, not
			// to this method.
			this.Remove<Int32>(deleteFactory, invoiceID);
		}
		// Handle Data Access Specific Exceptions
		catch (SqlException ex)
		{
			this.HandleSqlException(ex, deleteFactory);
		}
	}

	public void Save(Invoice invoice)
	{
		InvoiceUpdateFactory updateFactory = new InvoiceUpdateFactory();

		try
		{
			// This two-argument call binds to the base Save with the update factory, not
			// recursively to this method.
			this.Save(updateFactory, invoice);
		}
		// Handle Data Access Specific Exceptions
		catch (SqlException ex)
		{
			this.HandleSqlException(ex, updateFactory);
		}
	}

	/// <summary>
	/// Converts a SqlException into a repository exception and never returns normally, since every
	/// path ends in a throw. That is why each caller's return after its catch block is never
	/// reached.
	/// </summary>
	private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
	{
		if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // custom error raised
		{
			switch (ex.State)
			{
				case SQLServer.ErrorCodes.ValidationError:
				{
					// A validation error's first message is expected in the form "parameter:text".
					// For example, "clientID:Client not found" splits into "clientID", which the
					// factory maps to "ClientID", and "Client not found", which becomes the
					// message. Only the first two pieces are used, so a further colon cuts the
					// text short.
					String[] errorInfo = ex.Errors[0].Message.Split(':');
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorInfo[0]), errorInfo[1], ex);
				}
				case SQLServer.ErrorCodes.ConcurrencyViolationError:
					// A concurrency violation keeps the server's message and wraps the original
					// exception.
					throw new ConcurrencyViolationException(ex.Message, ex);
			}
		}

		// Reached for any other error number, or for a user-raised error whose state matches
		// neither case. In each such case the original SqlException is wrapped rather than
		// rethrown as it is.
		throw new RepositoryFailureException(ex);
	}
}
}
