using System;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
    ///		<para>Represents the unique identity of a GetClientConsolidationReqSearchedEntity</para>
    /// </summary>
    internal class GetClientConsolidationReqSearchIdentity
	{
        /// <summary>
        /// Every criterion is nullable or a reference type so callers can leave any filter unset
        /// and have it sent as null.
        /// </summary>
        public GetClientConsolidationReqSearchIdentity
        (
            System.Nullable<System.Int32> clientConsolidationReqID, 
            System.Nullable<System.Int32> clientID, 
            System.String clientConsolidationReqName, 
            System.String consolidationType, 
            System.String consolidationBasis, 
            System.Nullable<System.DateTime> createdOn, 
            System.String createdBy, 
            System.Nullable<System.DateTime> lastUpdatedOn, 
            System.String lastUpdatedBy, 
            System.Nullable<System.Int32> currentPage, 
            System.Nullable<System.Int32> pageSize, 
            System.String sortBy
        )
        {
            // Values are stored unchanged; no trimming, range or paging checks are applied.
            ClientConsolidationReqID = clientConsolidationReqID;
            ClientID = clientID;
            ClientConsolidationReqName = clientConsolidationReqName;
            ConsolidationType = consolidationType;
            ConsolidationBasis = consolidationBasis;
            // Dates are matched as exact values; how the procedure compares them is decided in the
            // database.
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            LastUpdatedOn = lastUpdatedOn;
            LastUpdatedBy = lastUpdatedBy;
            // CurrentPage and PageSize are passed through as given, so zero or negative values
            // reach the procedure.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // A null SortBy is allowed and left for the stored procedure to handle.
            SortBy = sortBy;
        }

        /// <summary>
        ///		<para>The value of ClientConsolidationReqID.</para>
        /// </summary>
        public System.Nullable<System.Int32> ClientConsolidationReqID { get; set; }
        /// <summary>
        ///		<para>The value of ClientID.</para>
        /// </summary>
        public System.Nullable<System.Int32> ClientID { get; set; }
        /// <summary>
        ///		<para>The value of ClientConsolidationReqName.</para>
        /// </summary>
        public System.String ClientConsolidationReqName { get; set; }
        /// <summary>
        ///		<para>The value of ConsolidationType.</para>
        /// </summary>
        public System.String ConsolidationType { get; set; }
        /// <summary>
        ///		<para>The value of ConsolidationBasis.</para>
        /// </summary>
        public System.String ConsolidationBasis { get; set; }
        /// <summary>
        ///		<para>The value of CreatedOn.</para>
        /// </summary>
        public System.Nullable<System.DateTime> CreatedOn { get; set; }
        /// <summary>
        ///		<para>The value of CreatedBy.</para>
        /// </summary>
        public System.String CreatedBy { get; set; }
        /// <summary>
        ///		<para>The value of LastUpdatedOn.</para>
        /// </summary>
        public System.Nullable<System.DateTime> LastUpdatedOn { get; set; }
        /// <summary>
        ///		<para>The value of LastUpdatedBy.</para>
        /// </summary>
        public System.String LastUpdatedBy { get; set; }
        /// <summary>
        ///		<para>The value of CurrentPage.</para>
        /// </summary>
        public System.Nullable<System.Int32> CurrentPage { get; set; }
        /// <summary>
        ///		<para>The value of PageSize.</para>
        /// </summary>
        public System.Nullable<System.Int32> PageSize { get; set; }
        /// <summary>
        ///		<para>The value of SortBy.</para>
        /// </summary>
        public System.String SortBy { get; set; }
	}
}
