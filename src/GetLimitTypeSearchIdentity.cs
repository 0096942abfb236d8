/*
 * Carries search filters and paging values to GetLimitTypeSearchSelectionFactory. That factory
 * copies each property into a stored procedure parameter with the camel-case form of the
 * property's name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLimitTypeSearchIdentity
   {
      /// <summary>
      /// Any argument may be null; nothing is checked or defaulted here.
      /// </summary>
      public GetLimitTypeSearchIdentity(int? limitTypeID, string limitTypeName, string condition, string appliesTo, int? currentPage, int? pageSize, string sortBy)
      {
         LimitTypeID = limitTypeID;
         LimitTypeName = limitTypeName;
         Condition = condition;
         AppliesTo = appliesTo;
         CurrentPage = currentPage;
         PageSize = pageSize;
         SortBy = sortBy;
      }

      public int? LimitTypeID { get; set; }
      public string LimitTypeName { get; set; }
      public string Condition { get; set; }
      public string AppliesTo { get; set; }
      public int? CurrentPage { get; set; }
      public int? PageSize { get; set; }
      public string SortBy { get; set; }
   }
}
