/*
 * Carries the search criteria, paging and sort key for the WorkflowNodeAnalysisConfiguration
 * search. GetWorkflowNodeAnalysisConfigurationSearchSelectionFactory reads each property and
 * passes it as a stored-procedure parameter of the same name in camel case. The class holds the
 * values and nothing else: it does no checks and gives no defaults.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetWorkflowNodeAnalysisConfigurationSearchIdentity.
    /// </summary>
    internal class GetWorkflowNodeAnalysisConfigurationSearchIdentity
    {
        /// <summary>
        /// The constructor only copies its nine arguments into the properties. A null argument
        /// stays null, and no argument is checked or given a default.
        /// </summary>
        public GetWorkflowNodeAnalysisConfigurationSearchIdentity(Int32? workflowNodeAnalysisConfigurationID,Int32? workflowNodeAnalysisID,String configurationName,Int32? flags,Int32? flagsOperator,Int32? locationID,Int32? currentPage,Int32? pageSize,String sortBy)
        {
            
			WorkflowNodeAnalysisConfigurationID = workflowNodeAnalysisConfigurationID;
            
			WorkflowNodeAnalysisID = workflowNodeAnalysisID;
            
			ConfigurationName = configurationName;
            
			Flags = flags;
            
			FlagsOperator = flagsOperator;
            
			LocationID = locationID;
            
			CurrentPage = currentPage;
            
			PageSize = pageSize;
            
			SortBy = sortBy;
              
    }

        /// <summary>
        /// Every integer criterion is nullable, so the caller can leave any of them as null.
        /// </summary>
        public Int32? WorkflowNodeAnalysisConfigurationID
        {
            get;
            set;
        }
        
        public Int32? WorkflowNodeAnalysisID
        {
            get;
            set;
        }
        
        public String ConfigurationName
        {
            get;
            set;
        }
        
        public Int32? Flags
        {
            get;
            set;
        }
        
        /// <summary>
        /// FlagsOperator is passed along as an Int32 next to Flags. How it is applied is not set in
        /// this class.
        /// </summary>
        public Int32? FlagsOperator
        {
            get;
            set;
        }
        
        public Int32? LocationID
        {
            get;
            set;
        }
        
        /// <summary>
        /// CurrentPage and PageSize are passed through unchanged. This class enforces no range for
        /// them, so zero or negative values reach the stored procedure as given.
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
        
        /// <summary>
        /// SortBy is sent as a string parameter exactly as given, including when it is null.
        /// </summary>
        public String SortBy
        {
            get;
            set;
        }
             
    }
}
