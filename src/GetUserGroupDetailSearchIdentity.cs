/*
 * Carries the eight arguments of a user group detail search from
 * UserGroupDetailRepository.GetUserGroupDetailSearch to GetUserGroupDetailSearchSelectionFactory,
 * which sends each property as one procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal class GetUserGroupDetailSearchIdentity
    {		
        /// <summary>
        /// Values are stored unchanged and nulls are kept. No check is made on paging or sort
        /// values, so a zero or negative page size reaches the procedure as given.
        /// </summary>
        public GetUserGroupDetailSearchIdentity(int? userGroupID, string userName, int? flags, DateTime? lastUpdatedOn, DateTime? createdOn, int? currentPage, int? pageSize, string sortBy)
        {
            this.UserGroupID = userGroupID;
            this.UserName = userName;
            this.Flags = flags;
            this.LastUpdatedOn = lastUpdatedOn;
            this.CreatedOn = createdOn;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

	    public int? UserGroupID
        {
		    get; 
		    set; 
	    }

	    public string UserName
        {
		    get; 
		    set; 
	    }

	    public int? Flags
        {
		    get; 
		    set; 
	    }

	    public DateTime? LastUpdatedOn
        {
		    get; 
		    set; 
	    }

	    public DateTime? CreatedOn
        {
		    get; 
		    set; 
	    }

	    public int? CurrentPage
        {
		    get; 
		    set; 
	    }

	    public int? PageSize
        {
		    get; 
		    set; 
	    }

	    public string SortBy
        {
		    get; 
		    set; 
	    }

    }
}
