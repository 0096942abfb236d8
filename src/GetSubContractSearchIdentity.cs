using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct identity object which identical to database store procedures parameter.
    /// </summary>
    internal class GetSubContractSearchIdentity
    {
        #region Constructors
        /// <summary>
        /// Create identity object which identical to database store procedures parameter.
        /// </summary>
        /// <param name="subContractID">Provide value for SubContractID as identity search parameter.</param>
        /// <param name="subContractNumber">Provide value for SubContractNumber as identity search parameter.</param>
        /// <param name="type">Provide value for Type as identity search parameter.</param>
        /// <param name="belongsTo">Provide value for BelongsTo as identity search parameter.</param>
        /// <param name="recordID">Provide value for RecordID as identity search parameter.</param>
        /// <param name="subContractDate">Provide value for SubContractDate as identity search parameter.</param>
        /// <param name="overtime">Provide value for Overtime as identity search parameter.</param>
        /// <param name="divisionID">Provide value for DivisionID as identity search parameter.</param>
        /// <param name="locationID">Provide value for LocationID as identity search parameter.</param>
        /// <param name="currentPage">Provide value for CurrentPage as identity search parameter.</param>
        /// <param name="pageSize">Provide value for PageSize as identity search parameter.</param>
        /// <param name="sortBy">Provide value for SortBy as identity search parameter.</param>
        /// <param name="customer">Provide value for Customer as identity search parameter.</param>
        /// <param name="reason">Provide value for Reason as identity search parameter.</param>
        /// <param name="clientSampleNumber">Provide value for ClientSampleNumber as identity search parameter.</param>
        /// <param name="jobName">Provide value for JobName as identity search parameter.</param>
        /// <param name="productID">Provide value for ProductID as identity search parameter.</param>
        /// <param name="schemeID">Provide value for SchemeID as identity search parameter.</param>
        /// <param name="createdOnFrom">Provide value for CreatedOnFrom as identity search parameter.</param>
        /// <param name="createdOnTo">Provide value for CreatedOnTo as identity search parameter.</param>
        public GetSubContractSearchIdentity(Nullable<Int64> subContractID, String subContractNumber, String type, String belongsTo, Nullable<Int64> recordID, Nullable<DateTime> subContractDate, Nullable<Boolean> overtime, Nullable<Int16> divisionID, Nullable<Int32> locationID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy, String customer, String reason, String clientSampleNumber, String jobName, Nullable<Int32> productID, Nullable<Int32> schemeID, Nullable<DateTime> createdOnFrom, Nullable<DateTime> createdOnTo)
        {
            // Values are stored exactly as given. Null filters and the paging arguments are not
            // defaulted or checked here.
            SubContractID = subContractID;
            SubContractNumber = subContractNumber;
            Type = type;
            BelongsTo = belongsTo;
            RecordID = recordID;
            SubContractDate = subContractDate;
            Overtime = overtime;
            DivisionID = divisionID;
            LocationID = locationID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            Customer = customer;
            Reason = reason;
            ClientSampleNumber = clientSampleNumber;
            JobName = jobName;
            ProductID = productID;
            SchemeID = schemeID;
            CreatedOnFrom = createdOnFrom;
            CreatedOnTo = createdOnTo;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Properties.
        /// </summary>
        public Nullable<Int64> SubContractID { get; set; }
        /// <summary>
        /// Filters that are strings use null for "not given"; an empty string is kept as a value.
        /// </summary>
        public String SubContractNumber { get; set; }
        public String Type { get; set; }
        public String BelongsTo { get; set; }
        public Nullable<Int64> RecordID { get; set; }
        public Nullable<DateTime> SubContractDate { get; set; }
        public Nullable<Boolean> Overtime { get; set; }
        public Nullable<Int16> DivisionID { get; set; }
        public Nullable<Int32> LocationID { get; set; }
        /// <summary>
        /// CreatedOnFrom and CreatedOnTo form a date range, and nothing here requires the start to
        /// come before the end.
        /// </summary>
        public Nullable<DateTime> CreatedOnFrom { get; set; }
        public Nullable<DateTime> CreatedOnTo { get; set; }
        public String Customer { get; set; }
        public String ClientSampleNumber { get; set; }
        public String JobName { get; set; }
        public Nullable<Int32> ProductID { get; set; }
        public Nullable<Int32> SchemeID { get; set; }
        public String Reason { get; set; }
        /// <summary>
        /// CurrentPage and PageSize can be null, so any default paging has to be applied by the
        /// code that reads them.
        /// </summary>
        public Nullable<Int32> CurrentPage { get; set; }
        public Nullable<Int32> PageSize { get; set; }
        public String SortBy { get; set; }
        #endregion
    }
}
