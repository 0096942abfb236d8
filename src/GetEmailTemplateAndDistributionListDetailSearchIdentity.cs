/*
 * Carries the criteria and paging settings for an EmailTemplateAndDistributionListDetail search to
 * the search selection factory, which turns each property into a stored-procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using BraveNor.LIMS.DAL.BusinessEntities;

    #endregion

    /// <summary>
    ///     GetEmailTemplateAndDistributionListDetail domain object
    /// </summary>
    internal class GetEmailTemplateAndDistributionListDetailSearchIdentity
    {
        #region Constructors and Destructors

        /// <summary>
        /// Stores the nine arguments unchanged. Every one may be null, and nothing here checks the
        /// paging values against any range.
        /// </summary>
        public GetEmailTemplateAndDistributionListDetailSearchIdentity(int? emailTemplateAndDistributionListDetailID, string belongsTo, string recordID, string detailType, string value, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            this.EmailTemplateAndDistributionListDetailID = emailTemplateAndDistributionListDetailID;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.DetailType = detailType;
            this.Value = value;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #endregion

        #region Public Properties

        public int? EmailTemplateAndDistributionListDetailID { get; set; }

        public string BelongsTo { get; set; }

        public string RecordID { get; set; }

        public string DetailType { get; set; }

        public string Value { get; set; }

        public int? Flags { get; set; }

        /// <summary>
        /// CurrentPage, PageSize and SortBy are passed on as they are; how they page and sort is
        /// decided by the stored procedure.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

        #endregion
    }
}
