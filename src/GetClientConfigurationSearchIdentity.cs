/*
 * Carries the five optional search arguments from the repository to
 * GetClientConfigurationSearchSelectionFactory, which sends each one as a stored-procedure
 * parameter. The constructor copies the values unchanged, so nulls stay null.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetClientConfigurationSearchIdentity
  {
     #region Constructors
    public GetClientConfigurationSearchIdentity(int? clientID, int? clientConfigType, int? currentPage, int? pageSize, string sortBy)
    {
      this.ClientID = clientID;
      this.ClientConfigType = clientConfigType;
      this.CurrentPage = currentPage;
      this.PageSize = pageSize;
      this.SortBy = sortBy;
    }

    #endregion

    #region Properties

    public int? ClientID
    {
      get;set;
    }
    public int? ClientConfigType
    {
      get;set;
    }
    public int? CurrentPage
    {
      get;set;
    }
    public int? PageSize
    {
      get;set;
    }
    public string SortBy
    {
      get;set;
    }

    #endregion
  }
}
