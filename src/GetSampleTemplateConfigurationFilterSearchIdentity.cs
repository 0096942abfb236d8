/*
 * Holds the nine search criteria passed to the search selection factory, each of them nullable so
 * that any can be left unset. The constructor copies its arguments in order into properties of the
 * same name, and the public setters let a caller change a criterion afterwards. Operator, Value,
 * Sequence, AndOr and Flags have no criterion here.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleTemplateConfigurationFilterSearchIdentity
    {
        public GetSampleTemplateConfigurationFilterSearchIdentity(Int32? sampleTemplateConfigurationFilterID, Int64? sampleTemplateConfigurationID, String category, String field, Int32? locationID, Boolean? active, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            SampleTemplateConfigurationFilterID = sampleTemplateConfigurationFilterID;
            SampleTemplateConfigurationID = sampleTemplateConfigurationID;
            Category = category;
            Field = field;
            LocationID = locationID;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public Int32? SampleTemplateConfigurationFilterID { get; set; }
        public Int64? SampleTemplateConfigurationID { get; set; }
        public String Category { get; set; }
        public String Field { get; set; }
        public Int32? LocationID { get; set; }
        public Boolean? Active { get; set; }
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        public String SortBy { get; set; }
    }
}
