/*
 * Carries the optional filters, paging and sort inputs of a QCRuleSet search as one object. This
 * lets them be passed as the single identity argument of the search selection factory.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetQCRuleSetSearchIdentity
    {
        public GetQCRuleSetSearchIdentity( int? locationID
				,int? departmentID
				,string qcRuleSetName
				,string qcRuleSetDescription
				,int? flags
				,int? flagsOperator
				,bool? active
                ,int? currentPage
                ,int? pageSize
                ,string sortBy)
        {
            LocationID = locationID;
            DepartmentID = departmentID;
            QCRuleSetName = qcRuleSetName;
            QCRuleSetDescription = qcRuleSetDescription;
            Active = active;
            Flags = flags;
            FlagsOperator = flagsOperator;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }


        public int? LocationID { set; get; }
		public int? DepartmentID { set; get; }
		public string QCRuleSetName { set; get; }
		public string QCRuleSetDescription { set; get; }
		/// <summary>
		/// The constructor neither takes nor sets this property, so it stays null unless assigned
		/// after construction.
		/// </summary>
		public string Equation { set; get; }
		public int? Flags { set; get; }
		public int? FlagsOperator { set; get; }
		public bool? Active { set; get; }
        /// <summary>
        /// Paging and sort values are not checked here; the search factory sends them exactly as
        /// they were given.
        /// </summary>
        public int? CurrentPage { set; get; }
        public int? PageSize { set; get; }
        public string SortBy { set; get; }
    }
}
