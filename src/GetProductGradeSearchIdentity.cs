/*
 * Carries the criteria, paging and sort values for a product grade search to
 * GetProductGradeSearchSelectionFactory, which turns each property into a stored procedure
 * parameter. Every criterion is nullable, so a caller can leave any of them unset, and the values
 * pass through without checks.
 */
using System;using System.Data.Common;using System.Data.SqlClient;using Microsoft.Practices.EnterpriseLibrary.Data;using System.Data;using System.Globalization;using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal class GetProductGradeSearchIdentity 
    {        
        /// <summary>
        /// Arguments are stored as given with no validation, so a negative page, a zero page size
        /// or an unknown sort column reaches the command unchanged. The properties also stay
        /// settable after construction.
        /// </summary>
        public GetProductGradeSearchIdentity(int? productGradeID, short? divisionID, int? productID, int? gradeID, short? orderNo, string uNNumber, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {            
            ProductGradeID = productGradeID;
			DivisionID = divisionID;
			ProductID = productID;
			GradeID = gradeID;
			OrderNo = orderNo;
			UNNumber = uNNumber;
			Active = active;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;        
        }

		
        public int? ProductGradeID
        {
            get;
            set;
        }
        public short? DivisionID
        {
            get;
            set;
        }
        public int? ProductID
        {
            get;
            set;
        }
        public int? GradeID
        {
            get;
            set;
        }
        public short? OrderNo
        {
            get;
            set;
        }
        public string UNNumber
        {
            get;
            set;
        }
        public bool? Active
        {
            get;
            set;
        }
        public int? Flags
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
