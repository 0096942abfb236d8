using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class to provide identity information for the stored procedure GetBatchObjectsSearch
    /// </summary> 
    internal class GetBatchObjectsSearchIdentity
    {
        /// <summary>
        /// All criteria are nullable; a null is passed straight through as a parameter value, and
        /// how the procedure treats it is up to the procedure.
        /// </summary>
        public GetBatchObjectsSearchIdentity(Int64? batchObjectsID,Int64? batchID,Int64? objectID,String objectType,Int64? sampleID,Int32? flag,Int32? flagOperator,Int32? currentPage,Int32? pageSize,String sortBy)
        {
            BatchObjectsID = batchObjectsID;
		    BatchID = batchID;
		    ObjectID = objectID;
		    ObjectType = objectType;
		    SampleID = sampleID;
		    Flag = flag;
		    // FlagOperator travels alongside Flag as a separate integer; its meaning is defined by
		    // the procedure.
		    FlagOperator = flagOperator;
		    // CurrentPage and PageSize are stored as given, with no check for zero, negative or
		    // missing values.
		    CurrentPage = currentPage;
		    PageSize = pageSize;
		    // SortBy is copied unchanged into a string parameter.
		    SortBy = sortBy;
        }
		
		/// <summary>
		/// Gets or sets the batchObjectsID.
		/// </summary>
		/// <value>The batchObjectsID.</value>
		public Int64? BatchObjectsID { get; set; }

		/// <summary>
		/// Gets or sets the batchID.
		/// </summary>
		/// <value>The batchID.</value>
		public Int64? BatchID { get; set; }

		/// <summary>
		/// Gets or sets the objectID.
		/// </summary>
		/// <value>The objectID.</value>
		public Int64? ObjectID { get; set; }

		/// <summary>
		/// Gets or sets the objectType.
		/// </summary>
		/// <value>The objectType.</value>
		public String ObjectType { get; set; }

		/// <summary>
		/// Gets or sets the sampleID.
		/// </summary>
		/// <value>The sampleID.</value>
		public Int64? SampleID { get; set; }

		/// <summary>
		/// Gets or sets the flag.
		/// </summary>
		/// <value>The flag.</value>
		public Int32? Flag { get; set; }

		/// <summary>
		/// Gets or sets the flagOperator.
		/// </summary>
		/// <value>The flagOperator.</value>
		public Int32? FlagOperator { get; set; }

		/// <summary>
		/// Gets or sets the currentPage.
		/// </summary>
		/// <value>The currentPage.</value>
		public Int32? CurrentPage { get; set; }

		/// <summary>
		/// Gets or sets the pageSize.
		/// </summary>
		/// <value>The pageSize.</value>
		public Int32? PageSize { get; set; }

		/// <summary>
		/// Gets or sets the sortBy.
		/// </summary>
		/// <value>The sortBy.</value>
		public String SortBy { get; set; }


    }
}
