/*
 * Holds the currency search filter and paging values, one property per stored procedure parameter,
 * for the currency search selection factory to read. The constructor copies its eight arguments in
 * order. The properties stay settable, so a caller can change a criterion after construction.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCurrencySearchIdentity
    {


       
    

    public GetCurrencySearchIdentity(int? currencyID,string currencyName,string currencySymbol,string iSOCode,bool? active,int? currentPage,int? pageSize,string sortBy)
            {
        CurrencyID = currencyID;    
            
        CurrencyName = currencyName;    
            
        CurrencySymbol = currencySymbol;    
            
        ISOCode = iSOCode;    
            
        Active = active;    
            
        CurrentPage = currentPage;    
            
        PageSize = pageSize;    
            
        SortBy = sortBy;    
            }

        #region Proactive
        public int? CurrencyID { get; set; }
       
        public string CurrencyName { get; set; }
       
        public string CurrencySymbol { get; set; }
       
        /// <summary>
        /// ISOCode keeps this spelling; the selection factory sends it under the parameter name
        /// iSOCode.
        /// </summary>
        public string ISOCode { get; set; }
       
        public bool? Active { get; set; }
       
        public int? CurrentPage { get; set; }
       
        public int? PageSize { get; set; }
       
        public string SortBy { get; set; }
       
        #endregion
    }
}
