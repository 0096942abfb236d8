using System;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
    ///		<para>Represents the unique identity of a GetClientConsolidationReqDetailSearchedEntity</para>
    /// </summary>
    internal class GetClientConsolidationReqDetailSearchIdentity
	{
        /// <summary>
        /// All filters are nullable so an unset criterion can be passed through as a database null
        /// instead of being forced to zero.
        /// </summary>
        public GetClientConsolidationReqDetailSearchIdentity
        (
            System.Nullable<System.Int32> clientConsolidationReqDetailID, 
            System.Nullable<System.Int32> clientConsolidationReqID, 
            System.Nullable<System.Int32> workTypeID, 
            System.Nullable<System.Int32> currentPage, 
            System.Nullable<System.Int32> pageSize, 
            System.String sortBy
        )
        {
            // Values are stored as given; no range check is made on page number, page size or the
            // sort text here.
            ClientConsolidationReqDetailID = clientConsolidationReqDetailID;
            ClientConsolidationReqID = clientConsolidationReqID;
            WorkTypeID = workTypeID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy may be null; its meaning and accepted values are decided by the stored
            // procedure.
            SortBy = sortBy;
        }

        /// <summary>
        ///		<para>The value of ClientConsolidationReqDetailID.</para>
        /// </summary>
        public System.Nullable<System.Int32> ClientConsolidationReqDetailID { get; set; }
        /// <summary>
        ///		<para>The value of ClientConsolidationReqID.</para>
        /// </summary>
        public System.Nullable<System.Int32> ClientConsolidationReqID { get; set; }
        /// <summary>
        ///		<para>The value of WorkTypeID.</para>
        /// </summary>
        public System.Nullable<System.Int32> WorkTypeID { get; set; }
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
