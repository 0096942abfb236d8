/*
 * Offers InvoiceCalConfigDetail queries, inserts, updates and deletes by pairing each operation
 * with its command factory and passing it to the inherited Find, FindOne, Add, Remove or Save.
 * Every public method catches SqlException and passes it to HandleSqlException, which always
 * throws, along with the factory that built the failing command as the name mapper. The class
 * keeps no state of its own, and each call creates fresh factories.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  public sealed class InvoiceCalConfigDetailRepository : Repository<InvoiceCalConfigDetail>
  {
    public InvoiceCalConfigDetailRepository(string databaseName)
      : base(databaseName)
    {

    }

    public List<InvoiceCalConfigDetail> GetAllFromInvoiceCalConfigDetail()
    {
      var selectionFactory = new GetAllFromInvoiceCalConfigDetailSelectionFactory();
      try
      {
        var nullableIdentity = new NullableIdentity();
        return Find(selectionFactory, new GetAllFromInvoiceCalConfigDetailFactory(), nullableIdentity, null);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, selectionFactory);
      }
      // HandleSqlException throws on every path, so this empty list is never returned; it only
      // satisfies the rule that every path must return a value.
      return new List<InvoiceCalConfigDetail>();
    }

    public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailByContractandNotFlags(System.Int32 contractID, System.Int32 flag)
    {
      var selectionFactory = new GetInvoiceCalConfigDetailByContractandNotTestFlagsSelectionFactory();
      try
      {
        // The contract ID and flag are wrapped in one identity object because the selection
        // factory takes a single identity argument.
        var getInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity = new GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity(contractID, flag);
        return Find(selectionFactory, new GetAllFromInvoiceCalConfigDetailFactory(), getInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity, null);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, selectionFactory);
      }
      return new List<InvoiceCalConfigDetail>();
    }

    public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailByContractandWithFlags(System.Int32 contractID, System.Int32 flag)
    {
      // Differs from GetInvoiceCalConfigDetailByContractandNotFlags only in the selection factory;
      // the identity type and row factory are the same.
      var selectionFactory = new GetInvoiceCalConfigDetailByContarctIDAndWithFlagChargeSelectionFactory();
      try
      {
        var getInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity = new GetInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity(contractID, flag);
        return Find(selectionFactory, new GetAllFromInvoiceCalConfigDetailFactory(), getInvoiceCalConfigDetailByContractandNotTestFlagsSearchIdentity, null);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, selectionFactory);
      }
      return new List<InvoiceCalConfigDetail>();
    }

    public InvoiceCalConfigDetail GetInvoiceCalConfigDetailByInvoiceCalConfigDetailID(System.Int32 InvoiceCalConfigDetailIDField)
    {
      var selectionFactory = new GetInvoiceCalConfigDetailByInvoiceCalConfigDetailIDSelectionFactory();
      try
      {
        return FindOne(selectionFactory, new GetInvoiceCalConfigDetailByInvoiceCalConfigDetailIDFactory(), InvoiceCalConfigDetailIDField, null);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, selectionFactory);
      }
      // Like the list fallbacks, this new entity is never returned, because HandleSqlException
      // throws on every path.
      return new InvoiceCalConfigDetail();
    }

    public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailSearch(System.Nullable<System.Int32> invoiceCalConfigDetailID, System.Nullable<System.Int32> invoiceCalConfigID, System.String invoiceCalConfigDetailName, System.Nullable<System.Int32> flags, System.Nullable<System.Int32> flagsOperator, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)
    {
      var selectionFactory = new GetInvoiceCalConfigDetailSearchSelectionFactory();
      try
      {
        // The search arguments are passed through in the order the identity constructor expects,
        // and none are checked here.
        var getInvoiceCalConfigDetailSearchIdentity = new GetInvoiceCalConfigDetailSearchIdentity(invoiceCalConfigDetailID, invoiceCalConfigID, invoiceCalConfigDetailName, flags, flagsOperator, currentPage, pageSize, sortBy);
        return Find(selectionFactory, new GetInvoiceCalConfigDetailSearchFactory(), getInvoiceCalConfigDetailSearchIdentity, null);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, selectionFactory);
      }
      return new List<InvoiceCalConfigDetail>();
    }

    public void Add(InvoiceCalConfigDetail invoiceCalConfigDetail)
    {
      var insertFactory = new InvoiceCalConfigDetailInsertFactory();
      try
      {
        // The extra arguments make this call resolve to the inherited Add overload rather than to
        // this method.
        Add(insertFactory, invoiceCalConfigDetail, null);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, insertFactory);
      }
    }

    public void Remove(System.Int32 InvoiceCalConfigDetailID)
    {
      var deleteFactory = new InvoiceCalConfigDetailDeleteFactory();
      try
      {
        Remove(deleteFactory, InvoiceCalConfigDetailID, null);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, deleteFactory);
      }
    }

    public void Save(InvoiceCalConfigDetail invoiceCalConfigDetail)
    {
      var updateFactory = new InvoiceCalConfigDetailUpdateFactory();
      try
      {
        Save(updateFactory, invoiceCalConfigDetail, null);
      }
      catch(SqlException ex)
      {
        HandleSqlException(ex, updateFactory);
      }
    }

    /// <summary>
    /// Converts a SqlException into a repository exception and always throws. Only a user-raised
    /// error is examined further: its State picks a validation error or a concurrency violation,
    /// and everything else, including other states, becomes a RepositoryFailureException.
    /// </summary>
    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
    {
      if (ex.Number.Equals(SQLServer.ErrorCodes.SqlUserRaisedError))
      {
        switch (ex.State)
        {
          case SQLServer.ErrorCodes.ValidationError:
            // The first error's message must read "parameter:text". For "flags:Value out of range"
            // the mapper turns "flags" into "Flags" and "Value out of range" is passed on. Without
            // a colon nameArray[1] throws IndexOutOfRangeException, and a name the mapper doesn't
            // know throws ArgumentException instead.
            string[] nameArray = ex.Errors[0].Message.Split(':');
            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(nameArray[0]), nameArray[1], ex);
          case SQLServer.ErrorCodes.ConcurrencyViolationError:
            throw new ConcurrencyViolationException(ex.Message, ex);
        }
      }

      // This line is reached by non-user errors and by user-raised errors whose State matches
      // neither case, since the switch has no default.
      throw new RepositoryFailureException(ex);
    }
  }
}
