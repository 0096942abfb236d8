/*
 * Holds the filter, paging and sort values for an InvoiceCalConfig search as one object, so they
 * can travel as the single identity argument that GetInvoiceCalConfigSearchSelectionFactory turns
 * into procedure parameters. The constructor copies each argument unchanged into a settable
 * property; nothing is validated or defaulted here, and any value may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetInvoiceCalConfigSearchIdentity
  {
    /// <summary>
    /// Argument order must match the assignments below; all but sortBy are nullable ints, so
    /// swapping two of them still compiles.
    /// </summary>
    public GetInvoiceCalConfigSearchIdentity(System.Nullable<System.Int32> invoiceCalConfigID, System.Nullable<System.Int32> costItemCategoryID, System.Nullable<System.Int32> workTypeID, System.Nullable<System.Int32> flags, System.Nullable<System.Int32> flagsOperator, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)
    {
      InvoiceCalConfigID = invoiceCalConfigID;
      CostItemCategoryID = costItemCategoryID;
      WorkTypeID = workTypeID;
      Flags = flags;
      FlagsOperator = flagsOperator;
      CurrentPage = currentPage;
      PageSize = pageSize;
      SortBy = sortBy;
    }

    public System.Nullable<System.Int32> InvoiceCalConfigID
    {
      get;
      set;
    }

    public System.Nullable<System.Int32> CostItemCategoryID
    {
      get;
      set;
    }

    public System.Nullable<System.Int32> WorkTypeID
    {
      get;
      set;
    }

    public System.Nullable<System.Int32> Flags
    {
      get;
      set;
    }

    public System.Nullable<System.Int32> FlagsOperator
    {
      get;
      set;
    }

    public System.Nullable<System.Int32> CurrentPage
    {
      get;
      set;
    }

    public System.Nullable<System.Int32> PageSize
    {
      get;
      set;
    }

    public System.String SortBy
    {
      get;
      set;
    }
  }
}
