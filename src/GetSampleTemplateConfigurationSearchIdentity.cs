/*
 * Holds the filter, paging and sort values for a SampleTemplateConfiguration search as one object,
 * filled in a single step through its constructor.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleTemplateConfigurationSearchIdentity
    {
        #region Public Properties
        /// <summary>
        /// The ID, location and active filters are nullable so a caller can leave any of them
        /// unset.
        /// </summary>
        public Int64? SampleTemplateConfigurationID 
        {
            get; 
            set; 
        }

        public String SampleTemplateConfigurationName 
        {
            get; 
            set; 
        }

        public Int32? LocationID 
        {
            get; 
            set; 
        }

        public Boolean? Active 
        {
            get; 
            set; 
        }

        /// <summary>
        /// CurrentPage and PageSize are nullable as well, and nothing here checks that they are
        /// positive.
        /// </summary>
        public Int32? CurrentPage 
        {
            get; 
            set; 
        }

        public Int32? PageSize 
        {
            get; 
            set; 
        }

        public string SortBy 
        {
            get; 
            set; 
        }
        #endregion

        #region Constructor with Parameters
        /// <summary>
        /// Every argument is stored exactly as given, with no validation or defaulting, so argument
        /// order must follow this parameter list.
        /// </summary>
        public GetSampleTemplateConfigurationSearchIdentity(Int64? sampleTemplateConfigurationID,  String sampleTemplateConfigurationName,  Int32? locationID,  Boolean? active,  Int32? currentPage,  Int32? pageSize,  string sortBy)
        {
            SampleTemplateConfigurationID = sampleTemplateConfigurationID;
            SampleTemplateConfigurationName = sampleTemplateConfigurationName;
            LocationID = locationID;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #endregion
    }
}
