namespace BraveNor.LIMS.DAL.DataAccess
{    
    using System;
    
    /// <summary>
    /// This class provides identity for SubContractTestDetail search. 
    /// </summary>
    internal class GetSubContractTestDetailSearchIdentity
    {       
        /// <summary>
        /// Initializes a new instance of the GetSubContractTestDetailSearchIdentity class.
        /// </summary>
        /// <param name="subContractTestDetailID">The identity of the entity used to retrieve data from the database</param>
        /// <param name="subContractSampleDetailID">The identity of the entity used to retrieve data from the database</param>
        /// <param name="subContractID">The identity of the entity used to retrieve data from the database</param>
        /// <param name="sourceTestID">The identity of the entity used to retrieve data from the database</param>
        /// <param name="subContractTestID">The identity of the entity used to retrieve data from the database</param>
        /// <param name="currentPage">The page of results to retrieve</param>
        /// <param name="pageSize">The number of results per page</param>
        /// <param name="sortBy">The sort expression</param>
        public GetSubContractTestDetailSearchIdentity(Nullable<long> subContractTestDetailID,Nullable<long> subContractSampleDetailID,Nullable<long> subContractID,Nullable<long> sourceTestID,Nullable<long> subContractTestID ,Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            // Values are stored as given, without validation; null filters, a null page or size,
            // and an empty or null sort string all pass through to the query.
            SubContractTestDetailID = subContractTestDetailID;
            SubContractSampleDetailID = subContractSampleDetailID;
            SubContractID = subContractID;
            SourceTestID = sourceTestID;
            SubContractTestID = subContractTestID;
            // The constructor does not check CurrentPage and PageSize, so zero or negative values
            // reach the stored procedure unchanged.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is passed on as a string; any checking of its contents is left to the stored
            // procedure.
            SortBy = sortBy;            
        }

        #region Properties
            
        /// <summary>
        /// Gets or sets ID of the SubContractTestDetail
        /// </summary>
        public Nullable<long> SubContractTestDetailID
        {
            get ;
            set;
        } 
        
        /// <summary>
        /// Gets or sets ID of the SubContractSampleDetail
        /// </summary>
        public Nullable<long> SubContractSampleDetailID
        {
            get ;
            set;
        } 
        
        /// <summary>
        /// Gets or sets ID of the SubContract
        /// </summary>
        public Nullable<long> SubContractID
        {
            get ;
            set;
        } 
        
        /// <summary>
        /// Gets or sets ID of the SourceTest
        /// </summary>
        public Nullable<long> SourceTestID
        {
            get ;
            set;
        } 
        
        /// <summary>
        /// Gets or sets the ID of the SubContractTest
        /// </summary>
        public Nullable<long> SubContractTestID
        {
            get ;
            set;
        }
        /// <summary>
        /// CurrentPage
        /// </summary>
        public Nullable<int> CurrentPage
        {
            // When null, the page number is sent to the search procedure without a value.
            get;
            set;
        }
        
        /// <summary>
        /// PageSize
        /// </summary>
        public Nullable<int> PageSize
        {
            // When null, the page size is sent without a value; the procedure decides what that
            // means.
            get;
            set;
        }
        
        /// <summary>
        /// SortBy
        /// </summary>
        public String SortBy
        {
            get;
            set;
        }
        
        #endregion
     }
}
