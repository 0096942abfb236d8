/*
 * Holds the search criteria, paging values and sort key for the contract invoice group search in
 * one object, so the selection factory can take them as its single argument. Every value is
 * nullable and stored as given, with no checks or defaults.
 */
using BraveNor.LIMS.DAL.BusinessEntities;



namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetContractInvoiceGroupsSearchIdentity 
    {
        public GetContractInvoiceGroupsSearchIdentity
        (
        int? contractInvoiceGroupsID, int? contractID, int? invoiceGroupID, string purchaseOrderNo, int? currentPage, int? pageSize, string sortBy)
        {
            ContractInvoiceGroupsID = contractInvoiceGroupsID;
            ContractID = contractID;
            InvoiceGroupID = invoiceGroupID;
            PurchaseOrderNo = purchaseOrderNo;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? ContractInvoiceGroupsID { get; set; }
        public int? ContractID { get; set; }
        public int? InvoiceGroupID { get; set; }
        public string PurchaseOrderNo { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
