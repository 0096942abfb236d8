using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Nullable-Identity class for GetCurrencyRateConversionSearch.
    /// </summary>
    internal class GetCurrencyRateConversionSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCurrencyRateConversionSearchIdentity"/> class.
        /// </summary>
        /// <param name="currencyRateConversionID">currencyRateConversionID.</param>
        /// <param name="fromCurrencyID">fromCurrencyID.</param>
        /// <param name="toCurrencyID">toCurrencyID.</param>
        /// <param name="ratio">ratio.</param>
        /// <param name="startDate">startDate.</param>
        /// <param name="endDate">endDate.</param>
        /// <param name="flags">flags.</param>
        /// <param name="currentPage">currentPage.</param>
        /// <param name="pageSize">pageSize.</param>
        /// <param name="sortBy">sortBy.</param>
        public GetCurrencyRateConversionSearchIdentity(
            int? currencyRateConversionID,
             int? fromCurrencyID,
             int? toCurrencyID,
             decimal? ratio,
             DateTime? startDate,
             DateTime? endDate,
             int? flags,
             int? currentPage,
             int? pageSize,
             string sortBy)
        {
            // Every filter is nullable, and a null filter is passed to the procedure as is,
            // together with the paging values and the sort text.
            this.CurrencyRateConversionID = currencyRateConversionID;
            this.FromCurrencyID = fromCurrencyID;
            this.ToCurrencyID = toCurrencyID;
            this.Ratio = ratio;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.Flags = flags;
            // CurrentPage and PageSize are handed to the procedure without any range check here,
            // so zero or negative values reach the database.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            // SortBy is handed over unchanged, and a null SortBy leaves sorting to the procedure.
            this.SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets CurrencyRateConversionID.
        /// </summary>
        public int? CurrencyRateConversionID { get; set; }

        /// <summary>
        /// Gets or sets FromCurrencyID.
        /// </summary>
        public int? FromCurrencyID { get; set; }

        /// <summary>
        /// Gets or sets ToCurrencyID.
        /// </summary>
        public int? ToCurrencyID { get; set; }

        /// <summary>
        /// Gets or sets Ratio.
        /// </summary>
        public decimal? Ratio { get; set; }

        /// <summary>
        /// Gets or sets StartDate.
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or sets EndDate.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets Flags.
        /// </summary>
        public int? Flags { get; set; }

        /// <summary>
        /// Gets or sets CurrentPage.
        /// </summary>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets PageSize.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets SortBy.
        /// </summary>
        public string SortBy { get; set; }
    }
}
