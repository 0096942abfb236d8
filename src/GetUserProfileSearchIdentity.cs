/*
 * Carries the six user profile search arguments as one object, so the repository's generic Find
 * can pass them as a single identity value. GetUserProfileSearchSelectionFactory then copies each
 * property into a stored procedure parameter, and any of them may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetUserProfileSearchIdentity
    {
        public GetUserProfileSearchIdentity(Nullable<long> nameValueSetDetailId, string userName, string optionValue, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            NameValueSetDetailId = nameValueSetDetailId;
            UserName = userName;
            OptionValue = optionValue;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Nullable<long> NameValueSetDetailId { get; set; }
        public string UserName { get; set; }
        public string OptionValue { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
