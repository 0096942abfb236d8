/*
 * Builds one UserGroupDetail from the current row of a data reader, for rows returned by the
 * GetAllFromUserGroupDetail procedure. UserGroupDetailRepository.GetAllFromUserGroupDetail passes
 * it to Find together with GetAllFromUserGroupDetailSelectionFactory, which creates the command.
 * The reader must already be on a row, since the method never calls Read, and all eight named
 * columns must exist in the result set.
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
    
    internal class GetAllFromUserGroupDetailFactory : IDomainObjectFactory<UserGroupDetail>
    {
      
        /// <summary>
        /// Each column is found by name with GetOrdinal and copied only when it is not DBNull, so a
        /// NULL column leaves that property as the new object has it. The typed getters need
        /// matching column types, for example an int column for GetInt32 and a string column for
        /// GetString.
        /// </summary>
        public UserGroupDetail Construct(IDataReader reader) 
        {
            UserGroupDetail userGroupDetail = new UserGroupDetail();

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
