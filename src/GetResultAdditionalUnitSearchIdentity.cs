/*
 * Holds the filter values for a ResultAdditionalUnit search, together with paging and sort
 * settings. Every property is nullable or a string, so any of them can be left null. What a null
 * filter means is decided by whatever reads this object.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{	
	internal class GetResultAdditionalUnitSearchIdentity
	{
		#region Constructor
		/// <summary>
		/// Copies each argument unchanged into the property of the same name. Nothing is validated,
		/// so a zero or negative page size passes straight through.
		/// </summary>
		public GetResultAdditionalUnitSearchIdentity(
            long? resultAdditionalUnitID, 
            long? resultID, 
            decimal? entry, 
            string formatedEntry, 
            int? unitID, 
            string displayFormat, 
            string minDL, 
            string minDLDisplay, 
            string maxDL, 
            string maxDLDisplay, 
            int? flags, 
            bool? active, 
            int? currentPage, 
            int? pageSize, 
            string sortBy)   
		{	
            ResultAdditionalUnitID = resultAdditionalUnitID; 
            ResultID = resultID; 
            Entry = entry; 
            FormatedEntry = formatedEntry; 
            UnitID = unitID; 
            DisplayFormat = displayFormat; 
            MinDL = minDL; 
            MinDLDisplay = minDLDisplay; 
            MaxDL = maxDL; 
            MaxDLDisplay = maxDLDisplay; 
            Flags = flags; 
            Active = active; 
            // CurrentPage, PageSize and SortBy have no matching column among those the search
            // factory reads back.
            CurrentPage = currentPage; 
            PageSize = pageSize; 
            SortBy = sortBy; 
		}
		#endregion Constructor

		#region Instance Properties
		public long? ResultAdditionalUnitID { get; set; }
		public long? ResultID { get; set; }
		public decimal? Entry { get; set; }
		public string FormatedEntry { get; set; }
		public int? UnitID { get; set; }
		public string DisplayFormat { get; set; }
		public string MinDL { get; set; }
		public string MinDLDisplay { get; set; }
		public string MaxDL { get; set; }
		public string MaxDLDisplay { get; set; }
		public int? Flags { get; set; }
		public bool? Active { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
		#endregion Instance Properties	
	}
}
