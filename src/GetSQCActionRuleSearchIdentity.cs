/*
 * Holds the search criteria and paging settings for a SQCActionRule search in one object, so a
 * selection factory can receive them as a single argument. Every value type is nullable, and Name
 * and SortBy are reference types, so each criterion can be left null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSQCActionRuleSearchIdentity
    {
        /// <summary>
        /// The constructor copies each argument into the property of the same meaning without
        /// validating it. For example, a null pageSize stays null.
        /// </summary>
        public GetSQCActionRuleSearchIdentity(
			System.Nullable<System.Int32> sQCActionRuleID, 
			System.Nullable<System.Int32> stageID, 
			System.String name, 
			System.Nullable<System.Int16> divisionID, 
			System.Nullable<System.Int32> locationID, 
			System.Nullable<System.Boolean> active, 
			System.Nullable<System.Int32> flags, 
			System.Nullable<System.Int32> currentPage, 
			System.Nullable<System.Int32> pageSize, 
			System.String sortBy)
        {
			SQCActionRuleID = sQCActionRuleID;
			StageID = stageID;
			Name = name;
			DivisionID = divisionID;
			LocationID = locationID;
			Active = active;
			Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;			
        }
	
		/// <summary>
		/// The setters are public, so criteria can still be changed after construction and before
		/// the command is built.
		/// </summary>
		public System.Nullable<System.Int32> SQCActionRuleID { get; set; }
		public System.Nullable<System.Int32> StageID { get; set; }
		public System.String Name { get; set; }
		public System.Nullable<System.Int16> DivisionID { get; set; }
		public System.Nullable<System.Int32> LocationID { get; set; }
		public System.Nullable<System.Boolean> Active { get; set; }
		public System.Nullable<System.Int32> Flags { get; set; }
        public System.Nullable<System.Int32> CurrentPage { get; set; }
        public System.Nullable<System.Int32> PageSize { get; set; }
        public System.String SortBy { get; set; }	
    }
}
