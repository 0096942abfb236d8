/*
 * Gathers every criterion of an InvoiceConfig search into one object, so a selection factory can
 * take them all through its single generic argument. Each number and date is nullable and each
 * string may be null, which lets a caller leave any criterion unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
	
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetInvoiceConfigSearchIdentity {
        
        /// <summary>
        /// Each argument is copied straight into the property of the same name, with no checks or
        /// defaults. Null, empty or out-of-range values, such as a zero page size, are therefore
        /// kept exactly as passed.
        /// </summary>
        public GetInvoiceConfigSearchIdentity(int? invoiceConfigID, int? locationID, DateTime? startDate, DateTime? endDate, 
            string eFTPaymentTo, string bSBNum, string accountNum, string bankName, string email_Add, 
            string faxNumber, string phoneNumber, int? storageDaysAllowance, int? currentPage, int? pageSize, string sortBy) {
            InvoiceConfigID = invoiceConfigID;
            LocationID = locationID;
            StartDate = startDate;
            EndDate = endDate;
            EFTPaymentTo = eFTPaymentTo;
            BSBNum = bSBNum;
            AccountNum = accountNum;
            BankName = bankName;
            Email_Add = email_Add;
            FaxNumber = faxNumber;
            PhoneNumber = phoneNumber;
            StorageDaysAllowance = storageDaysAllowance;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }



        /// <summary>
        /// The setters are public, so a caller can change any criterion after construction. The
        /// object only holds values and validates nothing.
        /// </summary>
        public int? InvoiceConfigID { get; set; }

        public int? LocationID { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string EFTPaymentTo { get; set; }

        public string BSBNum { get; set; }

        public string AccountNum { get; set; }

        public string BankName { get; set; }

        public string Email_Add { get; set; }

        public string FaxNumber { get; set; }

        public string PhoneNumber { get; set; }

        public int? StorageDaysAllowance { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

    }
}
