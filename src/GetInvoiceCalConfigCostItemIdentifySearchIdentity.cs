/*
 * Bundles the cost item identify search criteria with paging and sort settings into one object, so
 * the search selection factory can take them as a single argument.
 */
using System;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // This class allows for passing the search criteria as one parameter to 
    // a selection factory method.

	internal class GetInvoiceCalConfigCostItemIdentifySearchIdentity
	{
		/// <summary>
		/// Stores every argument unchanged, with no defaults or range checks, so nulls, a zero page
		/// size or an empty sort string reach the search command as they were given.
		/// </summary>
		public GetInvoiceCalConfigCostItemIdentifySearchIdentity(Nullable<int> invoiceCalConfigCostItemIdentifyID, 
			Nullable<int> invoiceCalConfigDetailID, 
			string tableName, 
			string fieldName, 
			Nullable<int> locationID, 
			Nullable<int> currentPage, 
			Nullable<int> pageSize, 
			string sortBy)
		{
			InvoiceCalConfigCostItemIdentifyID = invoiceCalConfigCostItemIdentifyID;
			InvoiceCalConfigDetailID = invoiceCalConfigDetailID;
			TableName = tableName;
			FieldName = fieldName;
			LocationID = locationID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		/// <summary>
		/// The integer criteria are nullable, so a criterion can be passed as null instead of as a
		/// value.
		/// </summary>
		public Nullable<int> InvoiceCalConfigCostItemIdentifyID
		{
			get;
			set;
		}
		public Nullable<int> InvoiceCalConfigDetailID
		{
			get;
			set;
		}
		public string TableName
		{
			get;
			set;
		}
		public string FieldName
		{
			get;
			set;
		}
		public Nullable<int> LocationID
		{
			get;
			set;
		}
		/// <summary>
		/// The paging and sort values are public and settable, so they can be changed after
		/// construction and before the command is built.
		/// </summary>
		public Nullable<int> CurrentPage
		{
			get;
			set;
		}
		public Nullable<int> PageSize
		{
			get;
			set;
		}
		public string SortBy
		{
			get;
			set;
		}
	}
}
