/*
 * Carries the search criteria and paging settings for the ObjectLimit search from the repository
 * to GetObjectLimitSearchSelectionFactory. That factory binds each property to a procedure
 * parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal class GetObjectLimitSearchIdentity
    {
        /// <summary>
        /// Copies its twelve arguments into the properties in the order the repository passes them.
        /// The nullable numeric types and strings let any criterion be left as null.
        /// </summary>
        public GetObjectLimitSearchIdentity( long? objectLimitID, string belongsTo, string recordID, int? limitTypeID, string operator1, string operand1, string operator2, string operand2, int? unitID, int? currentPage, int? pageSize, string sortBy )
        {
			ObjectLimitID = objectLimitID;
	
			BelongsTo = belongsTo;
	
			RecordID = recordID;
	
			LimitTypeID = limitTypeID;
	
			Operator1 = operator1;
	
			Operand1 = operand1;
	
			Operator2 = operator2;
	
			Operand2 = operand2;
	
			UnitID = unitID;
	
			CurrentPage = currentPage;
	
			PageSize = pageSize;
	
			SortBy = sortBy;
		}

		#region Attributes

		public long? ObjectLimitID { get; set; }
		public string BelongsTo { get; set; }
		public string RecordID { get; set; }
		public int? LimitTypeID { get; set; }
		public string Operator1 { get; set; }
		public string Operand1 { get; set; }
		public string Operator2 { get; set; }
		public string Operand2 { get; set; }
		public int? UnitID { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }

        #endregion
    }
}
