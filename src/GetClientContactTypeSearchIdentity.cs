/*
 * Bundles the eight arguments of ClientContactTypeRepository.GetClientContactTypeSearch into one
 * object, so Find can pass them as a single key to GetClientContactTypeSearchSelectionFactory. The
 * value members are nullable and the two strings may be null, so any criterion or paging value can
 * be left unset.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetClientContactTypeSearchIdentity
    {
        public GetClientContactTypeSearchIdentity(Int32? clientContactTypeID,Int16? divisionID,string clientContactTypeName,Boolean? active,Int32? flags,Int32? currentPage,Int32? pageSize,string sortBy)
        {
        
            ClientContactTypeID = clientContactTypeID;
            DivisionID = divisionID;
            ClientContactTypeName = clientContactTypeName;
            Active = active;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public Int32? ClientContactTypeID{get;set;}
        public Int16? DivisionID{get;set;}
        public string ClientContactTypeName{get;set;}
        public Boolean? Active{get;set;}
        public Int32? Flags{get;set;}
        public Int32? CurrentPage{get;set;}
        public Int32? PageSize{get;set;}
        public string SortBy{get;set;}
    }
}
