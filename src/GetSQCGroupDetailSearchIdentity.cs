using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity class "GetSQCGroupDetailSearch".
    /// </summary>
    internal class GetSQCGroupDetailSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetSQCGroupDetailSearchIdentity"/> class.
        /// </summary>
        /// <param name="sQCGroupDetailID">The SQCGroupDetailID.</param>
        /// <param name="sQCGroupID">The SQCGroupID.</param>
        /// <param name="sQCFunction">The SQCFunction.</param>
        /// <param name="sequence">The Sequence.</param>
        /// <param name="primaryBelongsTo">The PrimaryBelongsTo.</param>
        /// <param name="primaryRecordID">The PrimaryRecordID.</param>
        /// <param name="secondaryBelongTo">The SecondaryBelongTo.</param>
        /// <param name="secondaryRecordID">The SecondaryRecordID.</param>
        /// <param name="description">The Description.</param>
        /// <param name="active">The Active.</param>
        /// <param name="flags">The Flags.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        public GetSQCGroupDetailSearchIdentity(Int64? sQCGroupDetailID,Int64? sQCGroupID,String sQCFunction,Int32? sequence,String primaryBelongsTo,String primaryRecordID,String secondaryBelongTo,String secondaryRecordID,String description,Boolean? active,Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
            {
            // Values are stored as given; null arguments stay null and are passed on to the
            // procedure as such.
            SQCGroupDetailID = sQCGroupDetailID;
            SQCGroupID = sQCGroupID;
            SQCFunction = sQCFunction;
            Sequence = sequence;
            PrimaryBelongsTo = primaryBelongsTo;
            PrimaryRecordID = primaryRecordID;
            SecondaryBelongTo = secondaryBelongTo;
            SecondaryRecordID = secondaryRecordID;
            Description = description;
            Active = active;
            Flags = flags;
            // The paging and sort values are forwarded as they stand, with no range check on page
            // number or size here.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            }

        /// <summary>
        /// Gets or sets SQCGroupDetailID.
        /// </summary>
        public Int64? SQCGroupDetailID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets SQCGroupID.
        /// </summary>
        public Int64? SQCGroupID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets SQCFunction.
        /// </summary>
        public String SQCFunction
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets Sequence.
        /// </summary>
        public Int32? Sequence
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets PrimaryBelongsTo.
        /// </summary>
        public String PrimaryBelongsTo
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets PrimaryRecordID.
        /// </summary>
        public String PrimaryRecordID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets SecondaryBelongTo.
        /// </summary>
        public String SecondaryBelongTo
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets SecondaryRecordID.
        /// </summary>
        public String SecondaryRecordID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets Description.
        /// </summary>
        public String Description
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets Active.
        /// </summary>
        public Boolean? Active
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets Flags.
        /// </summary>
        public Int32? Flags
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets CurrentPage.
        /// </summary>
        public Int32? CurrentPage
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets PageSize.
        /// </summary>
        public Int32? PageSize
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets SortBy.
        /// </summary>
        public String SortBy
        {
            get;
            set;
        }
    }

}
