/*
 * Carries the filter, paging and sort values of one settings search from the repository to the
 * search selection factory, which copies each property into a stored-procedure parameter. Nothing
 * is validated or defaulted here: a null argument stays null, and every property can still be set
 * after construction.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPrecisionParameterSettingSearchIdentity
    {
        /// <summary>
        /// Takes its arguments in the same order as the repository's
        /// GetPrecisionParameterSettingSearch, which passes them straight through. Adding a search
        /// value therefore means changing both signatures and the selection factory together.
        /// </summary>
        public GetPrecisionParameterSettingSearchIdentity(
            long? precisionParameterSettingID,
            string type,
            string storeIn,
            string condition,
            string expression,
            int? unitID,
            string displayFormat,
            string belongsTo,
            string recordID,
            bool? active,
            short? divisionID,
            int? locationID,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            PrecisionParameterSettingID = precisionParameterSettingID;
            Type = type;
            StoreIn = storeIn;
            Condition = condition;
            Expression = expression;
            UnitID = unitID;
            DisplayFormat = displayFormat;
            BelongsTo = belongsTo;
            RecordID = recordID;
            Active = active;
            DivisionID = divisionID;
            LocationID = locationID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public long? PrecisionParameterSettingID { get; set; }

        public string Type { get; set; }

        public string StoreIn { get; set; }

        public string Condition { get; set; }

        public string Expression { get; set; }

        public int? UnitID { get; set; }

        public string DisplayFormat { get; set; }

        public string BelongsTo { get; set; }

        public string RecordID { get; set; }

        public bool? Active { get; set; }

        public short? DivisionID { get; set; }

        public int? LocationID { get; set; }

        /// <summary>
        /// CurrentPage, PageSize and SortBy have no counterpart in the entity mapping; they become
        /// the last three procedure parameters.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
