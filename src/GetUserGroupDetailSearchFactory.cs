/*
 * Builds one UserGroupDetail per row of the GetUserGroupDetailSearch result.
 * UserGroupDetailRepository.GetUserGroupDetailSearch reads these rows through Find after
 * GetUserGroupDetailSearchSelectionFactory has set the filter, paging and sort parameters. Besides
 * the eight entity columns it reads RCount, so the search procedure's result set must include that
 * column as well.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;
    
    internal class GetUserGroupDetailSearchFactory : IDomainObjectFactory<UserGroupDetail>
    {
      
        public UserGroupDetail Construct(IDataReader reader) 
        {
            UserGroupDetail userGroupDetail = new UserGroupDetail();

            // RCount is the one column here that the other UserGroupDetail factories do not read.
            // GetOrdinal fails if the result set lacks it, so a search result without RCount fails
            // on every row.
            int iRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(iRCount))
            {
                userGroupDetail.RCount = reader.GetInt32(iRCount);
            }
            // The remaining columns follow the same rule as RCount: each is looked up by name and
            // skipped when DBNull, so the property keeps its starting value. Otherwise the column
            // is read with the getter for its type.
            int iUserGroupDetailID = reader.GetOrdinal("UserGroupDetailID");
            if (!reader.IsDBNull(iUserGroupDetailID))
            {
                userGroupDetail.UserGroupDetailID = reader.GetInt32(iUserGroupDetailID);
            }
            int iUserGroupID = reader.GetOrdinal("UserGroupID");
            if (!reader.IsDBNull(iUserGroupID))
            {
                userGroupDetail.UserGroupID = reader.GetInt32(iUserGroupID);
            }
            int iUserName = reader.GetOrdinal("UserName");
            if (!reader.IsDBNull(iUserName))
            {
                userGroupDetail.UserName = reader.GetString(iUserName);
            }
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                userGroupDetail.Flags = reader.GetInt32(iFlags);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                userGroupDetail.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                userGroupDetail.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                userGroupDetail.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                userGroupDetail.CreatedBy = reader.GetString(iCreatedBy);
            }
            return userGroupDetail;
        }

    }
}
