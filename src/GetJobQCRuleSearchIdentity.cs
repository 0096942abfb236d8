/*
 * Carries the search filters and the paging and sorting options from
 * JobQCRuleRepository.GetJobQCRuleSearch to GetJobQCRuleSearchSelectionFactory, which copies each
 * property into a stored-procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobQCRuleSearchIdentity
    {

        /// <summary>
        /// Every argument is stored as given, nulls included. The class sets no defaults and checks
        /// no ranges, so a null or negative page value reaches the procedure unchanged.
        /// </summary>
        public GetJobQCRuleSearchIdentity(long? jobID,
							int? qcRuleSetID,
							int? qcRuleSetDetailID,
							int? departmentID,
							int? sampleCategoryID,
							string flagColour,
							string equationPrefix,
							string equation,
							int? currentPage,
							int? pageSize,
							string sortBy)
        {
			JobID = jobID;
			QCRuleSetID = qcRuleSetID;
			QCRuleSetDetailID = qcRuleSetDetailID;
			DepartmentID = departmentID;
			SampleCategoryID = sampleCategoryID;
			FlagColour = flagColour;
			EquationPrefix = equationPrefix;
			Equation = equation;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }
        
		public long? JobID
		{
			get;
			set;
		}
		 	
		public int? QCRuleSetID
		{
			get;
			set;
		}
		 	
		public int? QCRuleSetDetailID
		{
			get;
			set;
		}
		 	
		public int? DepartmentID
		{
			get;
			set;
		}
		 	
		public int? SampleCategoryID
		{
			get;
			set;
		}
		 	
		public string FlagColour
		{
			get;
			set;
		}
		 	
		public string EquationPrefix
		{
			get;
			set;
		}
		 	
		public string Equation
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
