/*
 * Holds the nine optional criteria for the element additional unit search, copying each
 * constructor argument straight into a settable property. Null values are kept as null, and the
 * selection factory reads every property and passes it unchanged to the stored procedure.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity class to pass identity parameters to the GetElementAdditionalUnitSearch stored procedure
    /// </summary>
    internal class GetElementAdditionalUnitSearchIdentity
    {
        /// <summary>
        /// Callers that pass criteria by position must follow this order. Several neighbouring
        /// parameters share the Int32? type, so swapping them would still compile.
        /// </summary>
        public GetElementAdditionalUnitSearchIdentity(Int32? elementAdditionalUnitID, String belongsTo, Int64? recordID, Int32? unitID, Int32? flags, Boolean? active, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            this.ElementAdditionalUnitID = elementAdditionalUnitID;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.UnitID = unitID;
            this.Flags = flags;
            this.Active = active;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public Int32? ElementAdditionalUnitID { get; set; }
        public String BelongsTo { get; set; }
        public Int64? RecordID { get; set; }
        public Int32? UnitID { get; set; }
        public Int32? Flags { get; set; }
        public Boolean? Active { get; set; }
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        public String SortBy { get; set; }
    }
}
