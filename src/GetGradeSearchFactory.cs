/*
 * Holds the two pieces the grade search needs: a row-to-Grade factory for the GetGradeSearch
 * result set and an identity object that carries the nine search arguments.
 * GradeRepository.GetGradeSearch packs its arguments into GetGradeSearchIdentity.
 * GetGradeSearchSelectionFactory turns that object into stored procedure parameters. The caller
 * then gets one Grade per returned row from GetGradeSearchFactory. Every column read is guarded by
 * an IsDBNull check, so a null column leaves its property untouched.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetGradeSearchFactory : IDomainObjectFactory<Grade>
	{
		/// <summary>
		/// Reads only the reader's current row; the caller advances the reader. Each column is
		/// found by name, so a missing column makes GetOrdinal throw.
		/// </summary>
		public Grade Construct(IDataReader reader)
		{
			var item = new Grade();
            // RCount is read first and stored on each Grade; the ProcessManyGradeXML factory does
            // not read this column.
            int RCountIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(RCountIndex))
            {
                        item.RCount=
					reader.GetInt32(RCountIndex);
            }
            int GradeIDIndex = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(GradeIDIndex))
            {
            			item.GradeID=
					reader.GetInt32(GradeIDIndex);
            }
            int DivisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(DivisionIDIndex))
            {
            			// DivisionID is read as a 16-bit integer. This matches the short? used for
            			// it in the search identity and the Int16 parameters in the insert and
            			// update commands.
            			item.DivisionID=
					reader.GetInt16(DivisionIDIndex);
            }
            int GradeNameIndex = reader.GetOrdinal("GradeName");
			if (!reader.IsDBNull(GradeNameIndex))
            {
            			item.GradeName=
					reader.GetString(GradeNameIndex);
            }
            int GradeDescriptionIndex = reader.GetOrdinal("GradeDescription");
			if (!reader.IsDBNull(GradeDescriptionIndex))
            {
            			item.GradeDescription=
					reader.GetString(GradeDescriptionIndex);
            }
            int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
            {
            			item.Active=
					reader.GetBoolean(ActiveIndex);
            }
            int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
            {
            			item.Flags=
					reader.GetInt32(FlagsIndex);
            }
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
            {
            			item.CreatedOn=
					reader.GetDateTime(CreatedOnIndex);
            }
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
            {
            			item.CreatedBy=
					reader.GetString(CreatedByIndex);
            }
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
            {
            			item.LastUpdatedOn=
					reader.GetDateTime(LastUpdatedOnIndex);
            }
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
            {
            			item.LastUpdatedBy=
					reader.GetString(LastUpdatedByIndex);
            }
            // Barcode is read here but not by ProcessManyGradeXMLFactory, so the two Grade
            // factories fill different sets of properties.
            int BarcodeIndex = reader.GetOrdinal("Barcode");
			if (!reader.IsDBNull(BarcodeIndex))
            {
            			item.Barcode=
					reader.GetString(BarcodeIndex);
            }
            				
			return item;
		}
	}
	
	/// <summary>
	/// Carries the search arguments as one object, because ISelectionFactory takes a single
	/// identity value of type T.
	/// </summary>
	internal class GetGradeSearchIdentity
	{
	
	            /// <summary>
	            /// Copies each argument into the property of the same name with no checks, so a
	            /// null argument stays null.
	            /// </summary>
	            public GetGradeSearchIdentity(
	                                int? gradeID, 
	                                short? divisionID, 
	                                string gradeName, 
	                                string gradeDescription, 
	                                bool? active, 
	                                int? flags, 
	                                int? currentPage, 
	                                int? pageSize, 
	                                string sortBy)
	            {
	                        this.GradeID = gradeID;
	                        this.DivisionID = divisionID;
	                        this.GradeName = gradeName;
	                        this.GradeDescription = gradeDescription;
	                        this.Active = active;
	                        this.Flags = flags;
	                        this.CurrentPage = currentPage;
	                        this.PageSize = pageSize;
	                        this.SortBy = sortBy;
	            }
	        
	
	            public int? GradeID
	            {
	                get;
	                set;
	            }
	            public short? DivisionID
	            {
	                get;
	                set;
	            }
	            public string GradeName
	            {
	                get;
	                set;
	            }
	            public string GradeDescription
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
	            /// <summary>
	            /// CurrentPage and PageSize are not checked or adjusted here. They go to the
	            /// command unchanged, so zero or negative values reach the procedure as they are.
	            /// </summary>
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
