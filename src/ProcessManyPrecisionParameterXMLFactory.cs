/*
 * Builds a PrecisionParameter from the current row of a reader, copying each named column that is
 * not NULL. The repository pairs it with the ProcessManyPrecisionParameterXML command. It reads
 * every property the insert factory sends plus an ActionRequired text column, so the result set
 * must include that column as well; a missing name makes GetOrdinal throw. The reader is not
 * advanced or closed here, so the caller makes one call per row.
 */
using System;
using System.Data.Common;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyPrecisionParameterXMLFactory
		: IDomainObjectFactory<PrecisionParameter> 
	{
		public PrecisionParameter Construct(System.Data.IDataReader reader)
		{
			PrecisionParameter precisionParameter = new PrecisionParameter();

			// Read with GetInt64, so the key column must be a 64-bit integer. A NULL key leaves
			// the property as the new object had it.
			int PrecisionParameterIDIndex = reader.GetOrdinal( "PrecisionParameterID" );
			if( !reader.IsDBNull( PrecisionParameterIDIndex ) ) {
			    precisionParameter.PrecisionParameterID = reader.GetInt64(PrecisionParameterIDIndex);
			}
			int NameIndex = reader.GetOrdinal( "Name" );
			if( !reader.IsDBNull( NameIndex ) ) {
			    precisionParameter.Name = reader.GetString(NameIndex);
			}
			int CaptionIndex = reader.GetOrdinal( "Caption" );
			if( !reader.IsDBNull( CaptionIndex ) ) {
			    precisionParameter.Caption = reader.GetString(CaptionIndex);
			}
			int FieldValueIndex = reader.GetOrdinal( "FieldValue" );
			if( !reader.IsDBNull( FieldValueIndex ) ) {
			    precisionParameter.FieldValue = reader.GetString(FieldValueIndex);
			}
			// DataType, EntryType, ListSource and Flags come back as Int32, the same type the
			// insert and update factories send.
			int DataTypeIndex = reader.GetOrdinal( "DataType" );
			if( !reader.IsDBNull( DataTypeIndex ) ) {
			    precisionParameter.DataType = reader.GetInt32(DataTypeIndex);
			}
			int EntryTypeIndex = reader.GetOrdinal( "EntryType" );
			if( !reader.IsDBNull( EntryTypeIndex ) ) {
			    precisionParameter.EntryType = reader.GetInt32(EntryTypeIndex);
			}
			int ListSourceIndex = reader.GetOrdinal( "ListSource" );
			if( !reader.IsDBNull( ListSourceIndex ) ) {
			    precisionParameter.ListSource = reader.GetInt32(ListSourceIndex);
			}
			// Sequence and DivisionID use GetInt16, matching the Int16 parameters used when
			// writing.
			int SequenceIndex = reader.GetOrdinal( "Sequence" );
			if( !reader.IsDBNull( SequenceIndex ) ) {
			    precisionParameter.Sequence = reader.GetInt16(SequenceIndex);
			}
			int BelongsToIndex = reader.GetOrdinal( "BelongsTo" );
			if( !reader.IsDBNull( BelongsToIndex ) ) {
			    precisionParameter.BelongsTo = reader.GetString(BelongsToIndex);
			}
			int RecordIDIndex = reader.GetOrdinal( "RecordID" );
			if( !reader.IsDBNull( RecordIDIndex ) ) {
			    precisionParameter.RecordID = reader.GetString(RecordIDIndex);
			}
			int FlagsIndex = reader.GetOrdinal( "Flags" );
			if( !reader.IsDBNull( FlagsIndex ) ) {
			    precisionParameter.Flags = reader.GetInt32(FlagsIndex);
			}
			// GetBoolean needs a bit column here.
			int ActiveIndex = reader.GetOrdinal( "Active" );
			if( !reader.IsDBNull( ActiveIndex ) ) {
			    precisionParameter.Active = reader.GetBoolean(ActiveIndex);
			}
			int DivisionIDIndex = reader.GetOrdinal( "DivisionID" );
			if( !reader.IsDBNull( DivisionIDIndex ) ) {
			    precisionParameter.DivisionID = reader.GetInt16(DivisionIDIndex);
			}
			int LocationIDIndex = reader.GetOrdinal( "LocationID" );
			if( !reader.IsDBNull( LocationIDIndex ) ) {
			    precisionParameter.LocationID = reader.GetInt32(LocationIDIndex);
			}
			int LastUpdatedByIndex = reader.GetOrdinal( "LastUpdatedBy" );
			if( !reader.IsDBNull( LastUpdatedByIndex ) ) {
			    precisionParameter.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}
			// Timestamps are copied as DateTime with no time-zone adjustment.
			int LastUpdatedOnIndex = reader.GetOrdinal( "LastUpdatedOn" );
			if( !reader.IsDBNull( LastUpdatedOnIndex ) ) {
			    precisionParameter.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}
			int CreatedByIndex = reader.GetOrdinal( "CreatedBy" );
			if( !reader.IsDBNull( CreatedByIndex ) ) {
			    precisionParameter.CreatedBy = reader.GetString(CreatedByIndex);
			}
			int CreatedOnIndex = reader.GetOrdinal( "CreatedOn" );
			if( !reader.IsDBNull( CreatedOnIndex ) ) {
			    precisionParameter.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}
			int ParentPrecisionParameterIDIndex = reader.GetOrdinal( "ParentPrecisionParameterID" );
			if( !reader.IsDBNull( ParentPrecisionParameterIDIndex ) ) {
			    precisionParameter.ParentPrecisionParameterID = reader.GetInt64(ParentPrecisionParameterIDIndex);
			}
			// Unlike the other locals, this one holds the ordinal under the column name itself.
			// ActionRequired is a string on the entity and has no matching parameter in the insert
			// or update commands.
			int ActionRequired = reader.GetOrdinal( "ActionRequired" );
			if( !reader.IsDBNull( ActionRequired ) ) {
			    precisionParameter.ActionRequired = reader.GetString(ActionRequired);
			}
			
			return precisionParameter;
		}

	}

}
