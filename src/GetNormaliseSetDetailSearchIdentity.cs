/*
 * Carries the filters, flag test, paging and sort order of one detail search as a single value, so
 * they fit the single identity argument of the generic Find call.
 * GetNormaliseSetDetailSearchSelectionFactory copies each property into the parameter of the same
 * name.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess 
{
    /// <summary>
    /// GetNormaliseSetDetailSearchIdentity is a identity class for GetNormaliseSetDetailSearchIdentity data access component.
    /// </summary>	
	internal class GetNormaliseSetDetailSearchIdentity
	{
		/// <summary>
		/// Values are stored as given, with no checks, and nulls stay null. The parameter order
		/// differs from the order of the property declarations below, so positional callers must
		/// follow this signature.
		/// </summary>
		public GetNormaliseSetDetailSearchIdentity(System.Nullable<System.Boolean> include,System.Nullable<System.Int32> normaliseSetID,System.Nullable<System.Int32> flags,System.Nullable<System.Int32> flagsOperator,System.String elementSymbol,System.String equation,System.Nullable<System.Int32> currentPage,System.Nullable<System.Int32> pageSize,System.String sortBy)
		{
			Include = include;
			NormaliseSetID = normaliseSetID;
			Flags = flags;
			FlagsOperator = flagsOperator;
			ElementSymbol = elementSymbol;
			Equation = equation;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		public System.Nullable<System.Boolean> Include { get; set; }
		public System.Nullable<System.Int32> Flags { get; set; }
		public System.Nullable<System.Int32> FlagsOperator { get; set; }
		public System.Nullable<System.Int32> NormaliseSetID { get; set; }
		public System.String ElementSymbol { get; set; }
		public System.String Equation { get; set; }
		public System.Nullable<System.Int32> CurrentPage { get; set; }
		public System.Nullable<System.Int32> PageSize { get; set; }
		public System.String SortBy { get; set; }
	}
}
