/*
 * Turns the current row of a data reader into a PreformaDetailSchemeElement by finding each
 * expected column by name and copying it onto the matching property. The caller positions the
 * reader on a row before Construct runs. The method neither advances nor closes the reader, so it
 * is called once per row. A column that holds NULL is skipped, which leaves that property as the
 * new object had it.
 */
using System;
using System.Data.Common;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds no fields, so one instance can build any number of rows in turn.
	/// </summary>
	internal class GetAllFromPreformaDetailSchemeElementFactory
		: IDomainObjectFactory<PreformaDetailSchemeElement> 
	{
		/// <summary>
		/// Every column goes through the same two steps. GetOrdinal finds its position by name,
		/// then IsDBNull decides whether a typed getter runs. The result set must contain every
		/// named column, because GetOrdinal throws IndexOutOfRangeException for a missing name
		/// rather than returning a marker value.
		/// </summary>
		public PreformaDetailSchemeElement Construct(System.Data.IDataReader reader)
		{
			PreformaDetailSchemeElement preformaDetailSchemeElement = new PreformaDetailSchemeElement();

			int PreformaDetailSchemeElementIDIndex = reader.GetOrdinal( "PreformaDetailSchemeElementID" );
			// Typed getters cannot read NULL, so the check has to come first. A NULL ID leaves the
			// property unset instead of failing the whole row.
			if( !reader.IsDBNull( PreformaDetailSchemeElementIDIndex ) ) {
			    // GetInt32 reads the key as a 32-bit integer, unlike the precision parameter row
			    // factory, which reads its key with GetInt64.
			    preformaDetailSchemeElement.PreformaDetailSchemeElementID = reader.GetInt32(PreformaDetailSchemeElementIDIndex);
			}
			int SchemeIDIndex = reader.GetOrdinal( "SchemeID" );
			if( !reader.IsDBNull( SchemeIDIndex ) ) {
			    preformaDetailSchemeElement.SchemeID = reader.GetInt32(SchemeIDIndex);
			}
			int PreformedheaderIDIndex = reader.GetOrdinal( "PreformedheaderID" );
			if( !reader.IsDBNull( PreformedheaderIDIndex ) ) {
			    preformaDetailSchemeElement.PreformedheaderID = reader.GetInt32(PreformedheaderIDIndex);
			}
			// SpecType and ElementSymbol are copied as text exactly as stored, with no trimming or
			// case change.
			int SpecTypeIndex = reader.GetOrdinal( "SpecType" );
			if( !reader.IsDBNull( SpecTypeIndex ) ) {
			    preformaDetailSchemeElement.SpecType = reader.GetString(SpecTypeIndex);
			}
			int ElementSymbolIndex = reader.GetOrdinal( "ElementSymbol" );
			if( !reader.IsDBNull( ElementSymbolIndex ) ) {
			    preformaDetailSchemeElement.ElementSymbol = reader.GetString(ElementSymbolIndex);
			}
			// DetectionLimit, ResultIncrement and the MinDL and MaxDL pairs are read with
			// GetString, not as numbers. The property receives the column text and nothing is
			// parsed here.
			int DetectionLimitIndex = reader.GetOrdinal( "DetectionLimit" );
			if( !reader.IsDBNull( DetectionLimitIndex ) ) {
			    preformaDetailSchemeElement.DetectionLimit = reader.GetString(DetectionLimitIndex);
			}
			int ResultIncrementIndex = reader.GetOrdinal( "ResultIncrement" );
			if( !reader.IsDBNull( ResultIncrementIndex ) ) {
			    preformaDetailSchemeElement.ResultIncrement = reader.GetString(ResultIncrementIndex);
			}
			int SignificantFigureIndex = reader.GetOrdinal( "SignificantFigure" );
			if( !reader.IsDBNull( SignificantFigureIndex ) ) {
			    // SignificantFigure is an integer count read with GetInt32, unlike the limit
			    // columns above, which are read as text.
			    preformaDetailSchemeElement.SignificantFigure = reader.GetInt32(SignificantFigureIndex);
			}
			int UnitIDIndex = reader.GetOrdinal( "UnitID" );
			if( !reader.IsDBNull( UnitIDIndex ) ) {
			    preformaDetailSchemeElement.UnitID = reader.GetInt32(UnitIDIndex);
			}
			int ReportedNameIndex = reader.GetOrdinal( "ReportedName" );
			if( !reader.IsDBNull( ReportedNameIndex ) ) {
			    preformaDetailSchemeElement.ReportedName = reader.GetString(ReportedNameIndex);
			}
			// Reported and IsRemoved go through GetBoolean, so those columns must hold bit values.
			int ReportedIndex = reader.GetOrdinal( "Reported" );
			if( !reader.IsDBNull( ReportedIndex ) ) {
			    preformaDetailSchemeElement.Reported = reader.GetBoolean(ReportedIndex);
			}
			int RepUnitIDIndex = reader.GetOrdinal( "RepUnitID" );
			if( !reader.IsDBNull( RepUnitIDIndex ) ) {
			    preformaDetailSchemeElement.RepUnitID = reader.GetInt32(RepUnitIDIndex);
			}
			int DisplayFormatIndex = reader.GetOrdinal( "DisplayFormat" );
			if( !reader.IsDBNull( DisplayFormatIndex ) ) {
			    preformaDetailSchemeElement.DisplayFormat = reader.GetString(DisplayFormatIndex);
			}
			int ReportedFormatIndex = reader.GetOrdinal( "ReportedFormat" );
			if( !reader.IsDBNull( ReportedFormatIndex ) ) {
			    preformaDetailSchemeElement.ReportedFormat = reader.GetString(ReportedFormatIndex);
			}
			int MinDLIndex = reader.GetOrdinal( "MinDL" );
			if( !reader.IsDBNull( MinDLIndex ) ) {
			    preformaDetailSchemeElement.MinDL = reader.GetString(MinDLIndex);
			}
			int MinDLDisplayIndex = reader.GetOrdinal( "MinDLDisplay" );
			if( !reader.IsDBNull( MinDLDisplayIndex ) ) {
			    preformaDetailSchemeElement.MinDLDisplay = reader.GetString(MinDLDisplayIndex);
			}
			int MaxDLIndex = reader.GetOrdinal( "MaxDL" );
			if( !reader.IsDBNull( MaxDLIndex ) ) {
			    preformaDetailSchemeElement.MaxDL = reader.GetString(MaxDLIndex);
			}
			int MaxDLDisplayIndex = reader.GetOrdinal( "MaxDLDisplay" );
			if( !reader.IsDBNull( MaxDLDisplayIndex ) ) {
			    preformaDetailSchemeElement.MaxDLDisplay = reader.GetString(MaxDLDisplayIndex);
			}
			int IsRemovedIndex = reader.GetOrdinal( "IsRemoved" );
			if( !reader.IsDBNull( IsRemovedIndex ) ) {
			    preformaDetailSchemeElement.IsRemoved = reader.GetBoolean(IsRemovedIndex);
			}
			int FlagsIndex = reader.GetOrdinal( "Flags" );
			if( !reader.IsDBNull( FlagsIndex ) ) {
			    preformaDetailSchemeElement.Flags = reader.GetInt32(FlagsIndex);
			}
			// Each audit pair is a DateTime and a string user name. Any of the four can be NULL
			// independently and is then left unset.
			int CreatedOnIndex = reader.GetOrdinal( "CreatedOn" );
			if( !reader.IsDBNull( CreatedOnIndex ) ) {
			    preformaDetailSchemeElement.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}
			int CreatedByIndex = reader.GetOrdinal( "CreatedBy" );
			if( !reader.IsDBNull( CreatedByIndex ) ) {
			    preformaDetailSchemeElement.CreatedBy = reader.GetString(CreatedByIndex);
			}
			int ModifiedOnIndex = reader.GetOrdinal( "ModifiedOn" );
			if( !reader.IsDBNull( ModifiedOnIndex ) ) {
			    preformaDetailSchemeElement.ModifiedOn = reader.GetDateTime(ModifiedOnIndex);
			}
			int ModifiedByIndex = reader.GetOrdinal( "ModifiedBy" );
			if( !reader.IsDBNull( ModifiedByIndex ) ) {
			    preformaDetailSchemeElement.ModifiedBy = reader.GetString(ModifiedByIndex);
			}
			
			// The object is returned even when every column was NULL, so it is never null itself.
			return preformaDetailSchemeElement;
		}

	}

}
